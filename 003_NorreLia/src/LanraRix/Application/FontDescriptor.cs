/*
 * Wraps the host's graphics-interface font descriptor, a value type, so the rest of the wrapper
 * layer can pass font settings around as a reference object. The constructor builds the native
 * descriptor once and stores it through Refrence. Each read-only property then reads one field
 * back from it. Equality, hashing and the == and != operators all defer to the wrapped value, so
 * two separate wrappers holding the same font settings compare equal.
 */
using System;

namespace Lanrarix.Application
{
    public class FontDescriptor : XObject
    {
        /// <summary>
        /// Creates the native descriptor from the five settings and keeps it as the wrapped value.
        /// The wrapper has no property setters, so these settings stay as given unless Refrence
        /// itself is reassigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FontDescriptor(string typeFace, bool bold, bool italic, int characters, int pitchAndFamily)
        {
            var e = new Autodesk.AutoCAD.GraphicsInterface.FontDescriptor(typeFace, bold, italic, characters, pitchAndFamily);
            this.Refrence = e;
        }

        /// <summary>
        /// Hides the base Refrence with the native type. The getter unboxes the stored value, so
        /// each read yields a copy, and changing that copy does not alter what this wrapper holds.
        /// </summary>
        public new Autodesk.AutoCAD.GraphicsInterface.FontDescriptor Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (Autodesk.AutoCAD.GraphicsInterface.FontDescriptor)base.Refrence;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        public bool Bold
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.Bold;
            }
        }

        public int CharacterSet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.CharacterSet;
            }
        }

        public bool Italic
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.Italic;
            }
        }

        public int PitchAndFamily
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.PitchAndFamily;
            }
        }

        public string TypeFace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.TypeFace;
            }
        }

        /// <summary>
        /// Delegates to the native descriptor's own Equals, which keeps it consistent with
        /// GetHashCode below because both work on the same wrapped value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as FontDescriptor;
            return Refrence.Equals(other.Refrence);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int GetHashCode()
        {
            return Refrence.GetHashCode();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator ==(FontDescriptor a, FontDescriptor b)
        {
            // Compares wrapped values, not wrapper references; two null operands are equal and a
            // single null operand is unequal.
            if (object.ReferenceEquals(a, b))
                return true;
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return false;
            return a.Refrence == b.Refrence;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator !=(FontDescriptor a, FontDescriptor b)
        {
            // Defined as the negation of ==, so the two operators can never disagree, including
            // for null operands.
            return !(a == b);
        }
    }
}
