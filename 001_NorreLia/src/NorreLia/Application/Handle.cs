/*
 * Wraps an AutoCAD ObjectId and exposes the native database handle behind it, fetching that handle
 * anew through GetNativeHandle on every access instead of storing it. Equality, hashing and both
 * string forms all go through that same native handle, so two distinct wrapper instances compare
 * equal when their handles match. FindByName casts its untyped arguments to Database and string,
 * fetches the object through Get and wraps its Id.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using IA = System.Runtime.CompilerServices.MethodImplAttribute;
using II = System.Runtime.CompilerServices.MethodImplOptions;

namespace NorreLia.Application
{
    public class Handle
    {
        private readonly ObjectId objectId;

        [IA(II.NoInlining)]
        internal Handle(ObjectId objectId)
        {
            this.objectId = objectId;
        }

        [IA(II.NoInlining)]
        internal Autodesk.AutoCAD.DatabaseServices.Handle GetNativeHandle() => objectId.GetNativeId().Handle;
        public ObjectId ObjectId{ [IA(II.NoInlining)]get => objectId; }

        public DBObject DBObject { [IA(II.NoInlining)]get => (DBObject)objectId.DBObject; }

        public bool IsOne { [IA(II.NoInlining)]get => GetNativeHandle().IsOne; }

        public long Value { [IA(II.NoInlining)]get => GetNativeHandle().Value; }

        [IA(II.NoInlining)]
        public override string ToString()
        {
            return GetNativeHandle().ToString();
        }

        [IA(II.NoInlining)]
        public string ToString(IFormatProvider provider)
        {
            return GetNativeHandle().ToString(provider);
        }

        [IA(II.NoInlining)]
        internal static Handle FindByName(object name, object database)
        {
            // A name that is not a string, a database that is not a Database, or a result that is
            // not a DBObject throws InvalidCastException here.
            DBObject dbObject = (DBObject)((Database)database).Get((string)name);
            return new Handle((ObjectId)dbObject.Id);
        }

        [IA(II.NoInlining)]
        public static bool operator !=(Handle a, Handle b)
        {
            return !(a == b);
        }

        [IA(II.NoInlining)]
        public static bool operator ==(Handle a, Handle b)
        {
            bool result = false;
            // Both null gives true and exactly one null gives false, so GetNativeHandle is only
            // called when both sides exist.
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
                result = true;
            }
            else if (!ReferenceEquals(a, null) && !ReferenceEquals(b, null))
            {
                result = a.GetNativeHandle() == b.GetNativeHandle();
            }
            return result;
        }

        [IA(II.NoInlining)]
        public override int GetHashCode()
        {
            // Hashes the same native handle that == compares, keeping equal wrappers in the same
            // hash bucket.
            return GetNativeHandle().GetHashCode();
        }

        [IA(II.NoInlining)]
        public override bool Equals(object obj)
        {
            Handle a = obj as Handle;
            // A non-Handle obj becomes null through as, and since this is never null the result is
            // then false.
            return this == a;
        }
    }
}
