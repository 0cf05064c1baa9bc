/*
 * Abstract base for the straight wrappers Line, Ray and Xline. It adds parallelism tests that
 * delegate to the native LinearEntity3d.IsParallelTo.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;



public abstract class Linear : Curve {

    #region [. public methods .]

    /// <summary>
    /// Without a tolerance argument, the native call falls back to the library's global tolerance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsParallelTo(Linear linear) {

        return Refrence.IsParallelTo(linear.Refrence);

    }

    /// <summary>
    /// Passes the wrapper's native Tolerance value, for example Tolerance.Applicable when a looser
    /// test is wanted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsParallelTo(Linear linear, Tolerance tolerance) {

        return Refrence.IsParallelTo(linear.Refrence, tolerance.Refrence);

    }

    #endregion
    #region [. Hide members .]

    internal new AcGeo.LinearEntity3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.LinearEntity3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected Linear() { }

    #endregion

}
