/*
 * Wraps an AutoCAD Tolerance and keeps two shared instances that are built lazily. Global mirrors
 * the library's global tolerance. Applicable is a copy made 1000 times looser from Global. IsEqual
 * compares two scalars against EqualPoint.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using S = Lanrarix.Application.Global;



using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;
using S1 = System;



namespace Lanrarix.Geometry;
public class Tolerance : Application.XObject {

    #region [.ctor's]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Tolerance(double equalVector, double equalPoint) {

        Refrence = new AcGeo.Tolerance(equalVector, equalPoint);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Tolerance() { }

    #endregion



    #region [. private fields .]

    /// <summary>
    /// Static caches shared by all callers. Each stays null until its property is first read.
    /// </summary>
    private static Tolerance _Global;
    private static Tolerance _Applicable;

    #endregion

    #region [. public properties .]

    /// <summary>
    /// A direct cast is used instead of `as`, because the native Tolerance is a struct. A null or
    /// different stored value throws on read.
    /// </summary>
    public new AcGeo.Tolerance Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (AcGeo.Tolerance)base.Refrence;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    public double EqualVector {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.EqualVector;
    }



    public double EqualPoint {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.EqualPoint;
    }



    public static Tolerance Global {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {

            if (_Global is null) {
                // Wrapped once on first read. Later reads return this cached instance rather than
                // reading the native global again.
                _Global = AcGeo.Tolerance.Global.ToXObject<Tolerance>();
            }

            return _Global;

        }
    }



    public static Tolerance Applicable {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {

            if (_Applicable is null) {

                // Worked example: a Global EqualPoint of 1e-10 gives 1e-7 here. The values are
                // captured once, on the first read of Applicable.
                var vectorValue = Global.EqualVector * 1000.0;
                var pointValue = Global.EqualPoint * 1000.0;

                _Applicable = new Tolerance(vectorValue, pointValue);

            }

            return _Applicable;

        }
    }

    #endregion
    #region [. public methods .]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsEqual(double value1, double value2) {

        var value = S1.Math.Abs(value2 - value1);
        // Strict less-than. With EqualPoint 1e-10, values exactly 1e-10 apart count as different.
        // EqualVector is never used here.
        return value < EqualPoint;

    }

    #endregion

}
