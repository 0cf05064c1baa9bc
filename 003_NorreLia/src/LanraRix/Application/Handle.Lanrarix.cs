/*
 * Wraps the host database's object handle, a value type built from a 64-bit number, and exposes
 * that number again as Value. An instance comes from a number, from its hexadecimal text, or from
 * the private constructor, which leaves nothing wrapped.
 */
using Autodesk.AutoCAD.Runtime;

namespace Lanrarix.Application
{
    public class Handle : XObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Handle(long value)
        {
            // The string constructor reaches here through Convert.ToInt64 with base 16, so "1A"
            // gives the handle 26. Null text gives 0, and more than sixteen digits throw
            // OverflowException.
            Refrence = new Autodesk.AutoCAD.DatabaseServices.Handle(value);
        }

        /// <summary>
        /// A handle from its text form, the hexadecimal digits the host prints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Handle(string value) : this(System.Convert.ToInt64(value, 16))
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Handle()
        {
        }

        /// <summary>
        /// The getter unboxes the stored value, so reading it, or Value, before anything has been
        /// stored throws instead of returning an empty handle.
        /// </summary>
        public new Autodesk.AutoCAD.DatabaseServices.Handle Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (Autodesk.AutoCAD.DatabaseServices.Handle)base.Refrence;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        public long Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.Value;
            }
        }
    }
}
