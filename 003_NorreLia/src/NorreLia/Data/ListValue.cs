/*
 * Pairs a display string with an underlying value, such as a list entry shown by one text and
 * identified by another value. Equality looks only at Value, so two entries with different Display
 * text but equal values count as equal.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace NorreLia.Data
{
    [DataContract]
    public class ListValue
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string display;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListValue()
        {

        }

        public string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => display;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => display = value;
        }
        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj is ListValue listValue)
            {
                // object.Equals treats two null values as equal and otherwise calls Value's own
                // Equals, so a boxed 5 matches another boxed 5.
                return object.Equals(listValue.Value, this.Value);
            }
            return false;
        }
    }
}
