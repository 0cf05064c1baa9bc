/*
 * Abstract wrapper that narrows Refrence to AutoCAD's Surface. Planar builds on it, and its
 * protected constructor leaves creation to subclasses.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;
using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;



public abstract class Surface : Entity {

    internal new AcGeo.Surface Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.Surface;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected Surface() { }

}
