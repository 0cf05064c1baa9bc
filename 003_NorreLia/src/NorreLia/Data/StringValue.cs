/*
 * Attribute that attaches one text value to a code element, fixed by the constructor; StringEnum
 * and GetStringValue read it from enum fields.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NorreLia.Data
{
    public class StringValue : Attribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string value;
        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => this.value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringValue(string value)
        {
            Value = value;
        }
    }
}
