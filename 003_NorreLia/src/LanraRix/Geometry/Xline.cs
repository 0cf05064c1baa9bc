/*
 * Wraps an AutoCAD Line3d, an unbounded line through point1 and point2. It contrasts with Line's
 * bounded segment and Ray's one-sided ray.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;
public class Xline : Linear {

    #region [.ctor's]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Xline(Global.Point point1, Global.Point point2) {
        Refrence = new AcGeo.Line3d(point1.Refrence, point2.Refrence);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Xline() { }

    #endregion

    #region [. Hide members .]

    /// <summary>
    /// Typed view. It yields null if the stored object is not a Line3d.
    /// </summary>
    internal new AcGeo.Line3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.Line3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion

}
