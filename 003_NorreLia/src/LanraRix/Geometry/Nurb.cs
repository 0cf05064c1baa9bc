/*
 * Wraps an AutoCAD NurbCurve3d built from a sequence of wrapper points. ToCollection turns the
 * points into the collection form that the native constructor accepts.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using S = Lanrarix.Application.Global;



using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;



namespace Lanrarix.Geometry;



public class Nurb : Spline {

    #region [.ctor's]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Nurb(IEnumerable<Global.Point> points) {

        var collection = points.ToCollection();

        // The native curve is created in one step. The point sequence is not stored, so Refrence
        // is the only state.
        Refrence = new AcGeo.NurbCurve3d(collection);

    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    private Nurb() { }

    #endregion

    #region [. Hide members .]

    /// <summary>
    /// Typed view. It yields null if the stored object is not a NurbCurve3d.
    /// </summary>
    internal new AcGeo.NurbCurve3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.NurbCurve3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion

}
