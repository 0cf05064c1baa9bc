/*
 * Abstract surface wrapper that narrows Refrence to AutoCAD's PlanarEntity. Its protected
 * constructor leaves construction to subclasses.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;



public abstract class Planar : Surface {

    #region [. Hide members .]

    internal new AcGeo.PlanarEntity Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.PlanarEntity;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    protected Planar() { }

    #endregion

}
