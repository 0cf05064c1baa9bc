/*
 * Reads the text attached to an enum member through the StringValue attribute; GetString returns
 * that text, or null when the member carries none.
 */
using System;
using System.Reflection;

namespace NorreLia.Data {
    public static class StringEnum {
        public static string GetString(Enum value) {
            var type = value.GetType();
            var field = type.GetField(value.ToString());
            var _value = field.GetCustomAttributes(typeof(StringValue), false) as StringValue[];

            String result = null;
            // Where several could appear, only the first is read.
            if (_value.Length > 0) result = _value[0].Value;

            return result;
        }
    }



    public class StringValue : Attribute {
        public string Value { get; private set; }

        public StringValue(String value) {
            this.Value = value;
        }
    }
}
