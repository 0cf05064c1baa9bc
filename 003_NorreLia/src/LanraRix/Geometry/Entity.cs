/*
 * Abstract root for the geometry wrappers, holding an AutoCAD Entity3d through Refrence. Clone<T>
 * copies the native entity and wraps the copy as T. The untyped ICloneable.Clone simply calls
 * Clone<Entity>.
 */
using AG = Autodesk.AutoCAD.Geometry;



using AR = Autodesk.AutoCAD.Runtime;



using S = Lanrarix.Application.Global;



using System;
using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;



namespace Lanrarix.Geometry;
public abstract class Entity : Application.GObject, ICloneable {

    #region [. public methods .]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public T Clone<T>()
        where T : Entity {
        // Any exception is swallowed here, including a failed clone, cast or conversion. The
        // caller then gets null, because T is always a class.
        try {
            var obj = Refrence.Clone() as AG.Entity3d;
            return obj.ToXObject<T>();
        }
        catch {
            return default;
        }
    }

    #endregion
    #region [. Reflect members .]

    /// <summary>
    /// Throws NullReferenceException when Refrence is null or when the cast to DisposableWrapper
    /// yields null.
    /// </summary>
    public IntPtr UnmanagedObject {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (Refrence as AR.DisposableWrapper).UnmanagedObject;
    }

    #endregion
    #region [. Hide members .]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Clone() {
        return Clone<Entity>();
    }



    protected internal new AG.Entity3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AG.Entity3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected Entity() { }

}
