/*
 * Abstract base for the spline-curve wrappers Nurb and Polyline. It narrows Refrence to
 * SplineEntity3d and exposes the curve degree.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;



public abstract class Spline : Curve {

    #region [. public properties .]

    /// <summary>
    /// Read from the native curve on each access. It throws if Refrence does not hold a
    /// SplineEntity3d.
    /// </summary>
    public int Degree {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Degree;
    }

    #endregion
    #region [. Hide members .]

    internal new AcGeo.SplineEntity3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.SplineEntity3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected Spline() { }

    #endregion

}
