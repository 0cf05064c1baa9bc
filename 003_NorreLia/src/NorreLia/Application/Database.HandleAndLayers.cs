/*
 * Wraps drawing objects in two kinds of types. Handle ties an ObjectId to the AutoCAD handle
 * reached through it, and Layers and Layer expose the layer table and its records through the
 * DBTable and DBRecord bases. Handle bases its equality, hashing and text on that AutoCAD handle,
 * so two instances with the same handle compare equal. Layer creates its own LayerTableRecord and
 * forwards each property to it.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
    public class Handle
    {
        private readonly ObjectId _ObjectId;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Handle(ObjectId objectId)
        {
            _ObjectId = objectId;
        }

        /// <summary>
        /// IsOne, Value, both ToString overloads, == and GetHashCode all read through this
        /// property. So they all reflect the AutoCAD handle reached from the wrapped id, not the id
        /// itself.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Handle Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ObjectId.Refrence.Handle;
        }

        public ObjectId ObjectId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ObjectId;
        }

        public DBObject DBObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ObjectId.DBObject;
        }

        public bool IsOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.IsOne;
        }

        public long Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() => Refrence.ToString();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ToString(IFormatProvider provider) => Refrence.ToString(provider);

        /// <summary>
        /// Resolves handleString through database.Get and wraps the found object's Id. handleString
        /// must name an object that database.Get finds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Handle From(string handleString, Database database)
        {
            var dBObject = database.Get(handleString);
            return new Handle(dBObject.Id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(Handle a, Handle b) => !(a == b);

        /// <summary>
        /// Null-aware: two nulls are equal, a single null is not, and otherwise the AutoCAD handles
        /// decide. The casts to object keep the null tests from calling this operator again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(Handle a, Handle b)
        {
            bool r = false;

            if ((object)a == null && (object)b == null)
                r = true;
            else if ((object)a == null || (object)b == null)
                r = false;
            else
                r = a.Refrence == b.Refrence;

            return r;
        }

        /// <summary>
        /// Hashes the same handle that == compares, so equal Handles hash alike in dictionaries and
        /// sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode() => Refrence.GetHashCode();

        /// <summary>
        /// obj must be a Handle or null. Equals(null) gives false because this is never null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            var o = (Handle)obj;
            return this == o;
        }
    }

    /// <summary>
    /// The indexer hides DBTable's with a Layer-typed one. Because of the as cast, an entry that is
    /// not a Layer reads as null.
    /// </summary>
    public sealed class Layers : DBTable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Layers()
        {

        }

        public new Layer this[string name]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base[name] as Layer;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => base[name] = value;

        }
    }

    public sealed class Layer : DBRecord
    {
        /// <summary>
        /// Each new Layer owns a fresh LayerTableRecord in Refrence, which AutoCADLayer casts back
        /// to for every property below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Layer()
        {
            Refrence = new LayerTableRecord();
        }

        private LayerTableRecord AutoCADLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence as LayerTableRecord;
        }

        /// <summary>
        /// Each read wraps the record's colour in a new Color. Assigning stores value.Refrence on
        /// the record.
        /// </summary>
        public Color Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new Color(AutoCADLayer.Color);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                AutoCADLayer.Color = value.Refrence;
            }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => AutoCADLayer.Description;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                AutoCADLayer.Description = value;
            }
        }

        public bool IsFrozen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => AutoCADLayer.IsFrozen;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                AutoCADLayer.IsFrozen = value;
            }
        }

        public bool IsHidden
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => AutoCADLayer.IsHidden;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                AutoCADLayer.IsHidden = value;
            }
        }

        public bool IsLocked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => AutoCADLayer.IsLocked;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                AutoCADLayer.IsLocked = value;
            }
        }

        public bool IsOff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => AutoCADLayer.IsOff;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                AutoCADLayer.IsOff = value;
            }
        }
    }
}
