/*
 * Wraps an AutoCAD Interval built from a lower bound, an upper bound and a tolerance. Only the
 * tolerance is exposed, and it is read back from the native object.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using S = Lanrarix.Application.Global;



using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;
public class Interval : Application.WObject {

    #region [.ctor's]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Interval(double lower, double upper, double tolerance) {

        Refrence = new AcGeo.Interval(lower, upper, tolerance);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Interval() { }

    #endregion

    #region [. public properties .]

    public double Tolerance {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Tolerance;
    }

    #endregion
    #region [. Hide members .]

    /// <summary>
    /// Typed view over the base reference. It yields null if any other object type is stored there,
    /// and Tolerance would then throw.
    /// </summary>
    internal new AcGeo.Interval Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.Interval;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion

}
