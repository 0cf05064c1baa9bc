/*
 * Exposes the extended data of an AutoCAD DBObject as a store keyed by name. The indexer is the
 * single path to the data: reads go through XDataExtention.ReadXDataValues and writes through
 * XDataExtention.WriteXData, each receiving this wrapper and the key. Get and GetArray both build
 * on the indexer's read.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data.JSON;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application {
    public class XData {
        /// <summary>
        /// The object whose extended data is read and written. It is set once at construction.
        /// </summary>
        internal readonly DBObject entity;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal XData(DBObject dbObject) {
            entity = dbObject;
        }

        public object this[string key] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object ret = XDataExtention.ReadXDataValues(this, key);
                return ret;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                XDataExtention.WriteXData(this, key, value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T Get<T>(string name) {
            // Reads the raw value through the indexer, then converts it to T with
            // NorreLia.Data.Extension.To.
            var _0 = this[name];
            var _1 = NorreLia.Data.Extension.To<T>(_0);
            return _1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T[] GetArray<T>(string name) {
            List<T> result = new List<T>();
            // A stored value that is not an object[] yields an empty array rather than null.
            // OfType also drops elements that are not of type T, so { 1, "a", 2 } read as int
            // gives { 1, 2 }.
            object[] array = this[name] as object[];
            if (array != null)
                result = System.Linq.Enumerable.OfType<T>(array).ToList();
            return result.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() {
            // Collects the entries with XDataExtention.ToDictionary and serializes that dictionary
            // as JSON.
            return NorreLia.Data.JSON.JSONSerializer.Serialize(XDataExtention.ToDictionary(this));
        }
    }

    public class XDataRecord {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public XDataRecord() {

        }
    }
}
