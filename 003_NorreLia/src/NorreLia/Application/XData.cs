/*
 * Gives string-keyed access to the extended data of one wrapped DBObject. The indexer reads
 * through getXDataForApplication and writes through Set, both extension methods. Get and GetArray
 * convert what the indexer returns, and ToString serializes the ToDictionary result as JSON.
 */
using NorreLia.Data;
using NorreLia.Data.JSON;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application
{
    public class XData
    {
        #region Members
        internal readonly DBObject DBObject;
        #endregion
        #region Initializer
        internal XData(DBObject dbObject)
        {
            this.DBObject = dbObject;
        }
        #endregion

        #region Properties
        public object this[string key]
        {
            get
            {
                var value = this.getXDataForApplication(key);
                return value;
            }
            set
            {
                this.Set(key, value);
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// The conversion itself is left to the To&lt;T&gt; extension.
        /// </summary>
        public T Get<T>(string name)
        {
            var value = this[name];
            return value.To<T>();
        }
        /// <summary>
        /// Returns an empty array when the stored value is not an object array. Elements that are
        /// not already of type T are dropped, not converted: for example, {1, "a", 2} read as int
        /// gives {1, 2}.
        /// </summary>
        public T[] GetArray<T>(string name)
        {
            List<T> r = new List<T>();
            if (this[name] is object[] values)
            {
                r = values.OfType<T>().ToList();
            }
            return r.ToArray();
        }
        public override string ToString()
        {
            return JSONSerializer.Serialize(this.ToDictionary());
        }

        #endregion
    }

    public class XDataRecord
    {
        #region Members
        #endregion
        #region Initializer
        public XDataRecord()
        {

        }
        #endregion
    }
}
