/*
 * Converts between name-keyed dictionaries and AutoCAD extended-data result buffers, and reads or
 * writes one application's entry on an owning object. ToTyped flattens each key into a
 * registered-application entry followed by one typed entry per value. ToCouple reverses this by
 * grouping entries under the application name that precedes them. On write, the indexer merges the
 * new value into all existing entries, rebuilds the buffer and assigns it back to the owner.
 */
using DxfCode = Autodesk.AutoCAD.DatabaseServices.DxfCode;
using LanraRix.Data;
using LanraRix.Geometry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Point = LanraRix.Geometry.Point;

namespace LanraRix.Application
{
    public class XData : Buffer
    {
        /// <summary>
        /// The object whose xdata the indexer reads and writes. It must be set before the indexer
        /// is used.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DBObject owner;

        public XData(IEnumerable<Typed> values) : base(values)
        {
            Initialize();
        }

        /// <summary>
        /// Example: { "APP": 5 } becomes a RegAppName entry "APP" followed by an Integer32 entry 5.
        /// </summary>
        public XData(IDictionary<string, object> values) : this(ToTyped(values))
        {
        }

        protected XData(object reference) : base(reference)
        {
            Initialize();
        }

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.ResultBuffer Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.ResultBuffer>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion

        public DBObject Owner
        {
            get => owner;
            set => owner = value;
        }

        #region XData Methods

        /// <summary>
        /// Keys are application names. Reading returns null when the owner holds no xdata for that
        /// name.
        /// </summary>
        public object this [string key]
        {
            get
            {
                var couple = GetXData(key);
                return couple;
            }
            set
            {
                SetXData(key, value);
            }
        }

        private object GetXData(string key)
        {
            // Asks AutoCAD for only this application's xdata, then decodes it with ToCouple and
            // picks out that key's group.
            var ownerRef = Owner.Ref<Autodesk.AutoCAD.DatabaseServices.DBObject>();
            var bufferRef = ownerRef.GetXDataForApplication(key);
            if (bufferRef == null)
                return null;

            var result = bufferRef.Ref<Buffer>();
            var resultSet = result.ToSet();
            var resultCouple = ToCouple(resultSet);

            var value = resultCouple[key];

            return value;
        }

        private void SetXData(string key, object value)
        {
            // Reads every existing application's entries first, so writing one key keeps the
            // others. An owner holding XData.Empty starts from a new dictionary.
            var couple = Owner.XData;
            var values = (couple != XData.Empty) ? couple.AsCouple() : new Couple<string, object>();

            values[key] = value;

            // The whole buffer is rebuilt and replaces the owner's xdata in a single assignment.
            Owner.XData = By(values);
        }

        /// <summary>
        /// Copies each application name and its decoded value, either a single item or a Set, into
        /// a Record.
        /// </summary>
        public Record ToRecord()
        {
            var result = new Record();
            AsCouple().ToSet().ForEach(e => result.Add(e.Key, e.Value));
            return result;
        }

        private Set<Typed> AsArray()
        {
            var result = new Set<Typed>();
            // Each AutoCAD typed value is wrapped as a library Typed so ToCouple can read its code
            // and value.
            Reference.AsArray().ToSet().ForEach(typedRef => result.Add(typedRef.Ref<Typed>()));
            return result;
        }

        private Couple<string, object> AsCouple()
        {
            var typeds = AsArray();
            var result = ToCouple(typeds);
            return result;
        }

        #endregion

        #region Factory

        /// <summary>
        /// Shared empty buffer that SetXData compares against to decide whether there is existing
        /// xdata to merge.
        /// </summary>
        public static readonly XData Empty = new XData(new Typed[0]);

        /// <summary>
        /// AutoCAD accepts xdata under an application name only after that name is in its
        /// registered-application table, so call this before writing keys through the indexer.
        /// </summary>
        public static void Register(Document document, IEnumerable<string> keys)
        {
            document.Registers.Add(keys);
        }

        public static void Register(Document document, params string[] keys)
        {
            Register(document, keys.AsEnumerable());
        }

        public static XData By(IDictionary<string, object> values)
        {
            var result = new XData(values);
            return result;
        }

        /// <summary>
        /// Picks one DXF code for a whole value. For a non-string sequence the first item's type
        /// decides, so a mixed list is coded by its first element. Int16, Int32, Double, Handle and
        /// Point get their own codes, and anything else is stored as an ASCII string. Strings are
        /// excluded from the sequence check because a string is itself enumerable.
        /// </summary>
        private static DxfCode GetXDataCode(object value)
        {
            if (!value.Is<string>() && value.Is<IEnumerable>())
                value = value.As<IEnumerable>().Cast<object>().First();
            var t = value.GetType();
            var result = DxfCode.ExtendedDataAsciiString;
            if (t == typeof(Int16)) result = DxfCode.ExtendedDataInteger16;
            if (t == typeof(Int32)) result = DxfCode.ExtendedDataInteger32;
            else if (t == typeof(Double)) result = DxfCode.ExtendedDataReal;
            else if (t == typeof(Handle)) result = DxfCode.ExtendedDataHandle;
            else if (t == typeof(Point)) result = DxfCode.ExtendedDataWorldXDir;

            return result;
        }

        /// <summary>
        /// Spreads a value into one Typed per item, all sharing the code chosen above; a scalar or
        /// a string yields a single entry. Example: new[] { 1.5, 2.0 } gives two ExtendedDataReal
        /// entries.
        /// </summary>
        private static Set<Typed> GetXDictionaryValues(object value)
        {
            var xDataType = GetXDataCode(value);
            var input = new Set<object>();

            if (!value.Is<string>() && value.Is<IEnumerable>())
                input = value.As<IEnumerable>().Cast<object>().ToSet();
            else
                input = new Set<object>(value);


            var result = new Set<Typed>();
            input.ForEach(e => result.Add(new Typed(xDataType, e)));

            return result;
        }

        private static Set<Typed> ToTyped(IDictionary<string, object> couple)
        {
            var result = new Set<Typed>();

            foreach (var item in couple)
            {
                // Each key is emitted as a RegAppName entry directly before its values, which is
                // the layout ToCouple expects.
                result.Add(new Typed(DxfCode.ExtendedDataRegAppName, item.Key));
                var entries = GetXDictionaryValues(item.Value);
                entries.ForEach(e => result.Add(e));
            }

            return result;
        }

        /// <summary>
        /// Walks the entries in order. Each RegAppName entry closes the previous group and starts a
        /// new one, and every other entry joins the current group. A group of one becomes that item
        /// itself, while larger groups stay a Set. Example: RegAppName "A", Real 1.5, RegAppName
        /// "B", Real 2.0, Real 3.0 gives A -&gt; 1.5 and B -&gt; {2.0, 3.0}.
        /// </summary>
        private static Couple<string, object> ToCouple(IEnumerable<Typed> typeds)
        {
            var result = new Couple<string, object>();
            var key = string.Empty;
            Set<object> value = null;

            foreach (var entry in typeds)
            {
                if (entry.Code == DxfCode.ExtendedDataRegAppName)
                {
                    // The empty key means no group has been opened yet, so nothing is added before
                    // the first name.
                    if (key != string.Empty)
                    {
                        var groupValue = (value.Count == 1) ? value.First() : value;
                        result.Add(key, groupValue);
                    }

                    key = entry.Value.ToString();
                    value = new Set<object>();
                }
                else
                {
                    var currentValue = entry.Value;
                    if (entry.Code == DxfCode.ExtendedDataHandle)
                    {
                        // Handles are read back as hexadecimal text, so "1F" becomes Handle(31).
                        var code = Convert.ToInt64(currentValue.As<String>(), 16);
                        currentValue = new Handle(code);
                    }
                    else if (entry.Code == DxfCode.ExtendedDataWorldXDir)
                    {
                        currentValue = (entry.Value.Ref<Point>());
                    }
                    value.Add(currentValue);
                }
            }

            // The loop flushes a group only when the next name arrives, so the final group is
            // added here.
            var lastGroupValue = (value.Count == 1) ? value.First() : value;
            result.Add(key, lastGroupValue);
            return result;
        }

        #endregion
    }
}
