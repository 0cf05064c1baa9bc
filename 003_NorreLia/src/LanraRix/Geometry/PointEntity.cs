/*
 * Abstract wrapper that narrows Refrence to AutoCAD's PointEntity3d. Its protected constructor
 * leaves creating the native object to subclasses.
 */
using AG = Autodesk.AutoCAD.Geometry;



using System.Runtime.CompilerServices;



namespace Lanrarix.Geometry;



public abstract class PointEntity : Entity {

    #region [. Hide members .]

    internal new AG.PointEntity3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AG.PointEntity3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected PointEntity() { }

    #endregion

}
