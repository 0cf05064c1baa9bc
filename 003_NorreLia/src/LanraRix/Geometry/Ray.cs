/*
 * Wraps an AutoCAD Ray3d that starts at point1 and runs through point2 without end beyond it. It
 * is the one-sided form beside Line and Xline.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;


using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;



public class Ray : Linear {

    #region [.ctor's]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Ray(Global.Point point1, Global.Point point2) {

        Refrence = new AcGeo.Ray3d(point1.Refrence, point2.Refrence);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Ray() { }

    #endregion

    #region [. Hide properties .]

    /// <summary>
    /// Typed view. It yields null if the stored object is not a Ray3d.
    /// </summary>
    internal new AcGeo.Ray3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.Ray3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion

}
