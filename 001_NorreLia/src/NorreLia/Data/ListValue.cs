/*
 * Holds a display label alongside a value, and makes equality and hashing depend on Value alone.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace NorreLia.Data {
    [DataContract]
    public class ListValue {
        public string Display { get; set; }
        public object Value { get; set; }

        public override int GetHashCode() {
            return Value.GetHashCode();
        }

        public override bool Equals(object obj) {
            ListValue val = obj as ListValue;
            // Display is ignored, so items labelled differently but holding equal values compare
            // equal.
            var value = (val != null) && object.Equals(val.Value, Value);
            return value;
        }
    }
}
