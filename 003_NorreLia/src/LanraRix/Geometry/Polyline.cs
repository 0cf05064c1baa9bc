/*
 * Wraps an AutoCAD PolylineCurve3d built from a sequence of wrapper points. Its points are exposed
 * through a lazily created Vertices view that reads from this polyline's native curve whenever it
 * is accessed.
 */
using AG = Autodesk.AutoCAD.Geometry;



using S = Lanrarix.Application.Global;



using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;



namespace Lanrarix.Geometry;



public class Polyline : Spline {

    #region [. private fields .]

    /// <summary>
    /// Cache for the view. It is null until Vertices is first read and is reused afterwards.
    /// </summary>
    private Vertices _Vertices;

    #endregion



    #region [.ctor's]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Polyline(IEnumerable<Global.Point> points) {

        var collection = points.ToCollection();

        Refrence = new AG.PolylineCurve3d(collection);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Polyline() { }
    
    #endregion

    #region [. Hide members .]

    internal new AG.PolylineCurve3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AG.PolylineCurve3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion
    
    #region [. public properties .]

    public Vertices Vertices {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            // Vertices holds only this parent and reads Refrence on every access. So one cached
            // view stays current even if Refrence is later replaced.
            if (_Vertices == null) { _Vertices = new(this); }
            return _Vertices;
        }
    }

    #endregion

}
