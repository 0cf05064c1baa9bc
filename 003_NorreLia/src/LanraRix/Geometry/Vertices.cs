/*
 * A read-only indexed view of a Polyline's fit points. Each read goes through the parent's current
 * native PolylineCurve3d. Nothing is copied until ToSet builds a Set of wrapped points.
 */
using AG = Autodesk.AutoCAD.Geometry;



using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;
using System.Diagnostics;
using S = Lanrarix.Geometry.Global;
using LanraRix.Data;



namespace Lanrarix.Geometry;
public class Vertices {
    #region [. private fields .]

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Polyline _Parent;

    #endregion

    #region [.ctor's]

    /// <summary>
    /// Parent is fixed here, since its setter is private.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Vertices(Polyline parent) { Parent = parent; }

    #endregion

    #region [. public properties .]

    internal AG.PolylineCurve3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Parent.Refrence;
    }



    public Polyline Parent {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _Parent;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set => _Parent = value;
    }



    /// <summary>
    /// Read from the native curve on each access, not cached.
    /// </summary>
    public int Length {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.NumberOfFitPoints;
    }



    public S.Point this[int i] {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {

            // FitPointAt checks the index against 0 to Length minus 1. No check is made here.
            var point = Refrence.FitPointAt(i);
            return point.ToPoint();

        }
    }

    #endregion
    #region [. public methods .]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Set<S.Point> ToSet() {
        
        var collection = new Set<S.Point>();
        // Length and each point are fetched afresh on every step. For n points that means n native
        // lookups and n+1 Length reads.
        for (int i = 0; i < Length; i++) { collection.Add(this[i]); }
        return collection;

    }

    #endregion

}
