/*
 * Reads the text of a StringValue attribute on an enum member, returning null when the member has
 * none.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace NorreLia.Data
{
    /// <summary>
    /// Helper class for working with 'extended' enums using <see cref="StringValue"/> attributes.
    /// </summary>
    public static class StringEnum
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(Enum value)
        {
            string output = null;
            Type type = value.GetType();
            // value must be a named member; a combined or undefined value has no matching field,
            // so fi is null and the next call throws.
            var fi = type.GetField(value.ToString());

            var attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];

            if (attrs.Length > 0)
            {
                output = attrs[0].Value;
            }

            return output;
        }
    }
}
