/*
 * Wraps the host database's object id, a value type, and gives it value semantics: ==, !=, Equals
 * and GetHashCode all compare or hash the wrapped id, not the wrapper instance. Null exposes the
 * host's null id in wrapped form and builds it again on each read. Because comparison goes through
 * the wrapped value, a test such as id == ObjectId.Null works even though the two wrappers are
 * different objects.
 */
using Lanrarix.Application.Global;
using System;

namespace Lanrarix.Application
{
    public class ObjectId : XObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ObjectId()
        {
        }

        /// <summary>
        /// Internal so that other wrappers, such as SymbolTable and Transaction, can hand the
        /// native id to host calls. The getter unboxes, so it throws if nothing has been stored.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.ObjectId Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (Autodesk.AutoCAD.DatabaseServices.ObjectId)base.Refrence;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator ==(ObjectId a, ObjectId b)
        {
            // Compares wrapped ids; a null wrapper equals only another null wrapper.
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.Refrence == b.Refrence);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Relies on the native id's Equals, which matches GetHashCode below, so wrappers holding
        /// the same id behave as one key in hashed collections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as ObjectId;
            return Refrence.Equals(other.Refrence);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return Refrence.GetHashCode();
        }

        public static ObjectId Null
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                var nativeNull = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                return nativeNull.ToXObject<ObjectId>();
            }
        }
    }
}
