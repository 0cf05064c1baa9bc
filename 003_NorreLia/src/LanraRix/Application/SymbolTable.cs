/*
 * Abstract base for wrappers over host symbol tables, such as the line-type and text-style tables,
 * and the shared place where records are looked up, added and listed. Every member converts ids at
 * the boundary: ids going in are unwrapped through Refrence, and ids coming back are wrapped
 * again. Callers therefore only ever handle the wrapper ObjectId.
 */
using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
    public abstract class SymbolTable : DBObject
    {
        private new Autodesk.AutoCAD.DatabaseServices.SymbolTable Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.SymbolTable;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        public ObjectId this[string key]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                var nativeId = Refrence[key];
                return nativeId.ToObjectId();
            }
        }

        /// <summary>
        /// Passes the record's native object to the native table and returns the new entry's id,
        /// wrapped. Set the record's Name first, because Has(string) and the indexer find entries
        /// by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectId Add(SymbolTableRecord record)
        {
            var nativeRecord = record.Refrence;
            var nativeId = Refrence.Add(nativeRecord);
            return nativeId.ToObjectId();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Has(ObjectId id)
        {
            var nativeId = id.Refrence;
            return Refrence.Has(nativeId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Has(string key)
        {
            return Refrence.Has(key);
        }

        /// <summary>
        /// Walks the native table's enumerator once, wrapping each native id it yields and adding
        /// it to the new set in enumeration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LanraRix.Data.Set<ObjectId> ToSet()
        {
            var set = new LanraRix.Data.Set<ObjectId>();
            var enumerator = Refrence.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var nativeId = enumerator.Current;
                var id = nativeId.ToXObject<ObjectId>();
                set.Add(id);
            }
            return set;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected SymbolTable()
        {
        }
    }
}
