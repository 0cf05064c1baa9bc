/*
 * Abstract base for wrappers over host runtime objects; it adds cloning on top of the general
 * wrapper base. Cloning copies the native object through its own Clone and then wraps the copy, so
 * the result is a new wrapper around a new native object.
 */
using Autodesk.AutoCAD.Runtime;
using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
    public abstract class RXObject : WObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RXObject()
        {
        }

        private new Autodesk.AutoCAD.Runtime.RXObject Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.Runtime.RXObject;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T Clone<T>() where T : RXObject
        {
            var nativeClone = Refrence.Clone() as Autodesk.AutoCAD.Runtime.RXObject;
            return nativeClone.ToXObject<T>();
        }

        /// <summary>
        /// Hides the base Clone with a version that returns the runtime-object wrapper type. It is
        /// Clone&lt;T&gt; with T fixed to RXObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new RXObject Clone()
        {
            return this.Clone<RXObject>();
        }
    }
}
