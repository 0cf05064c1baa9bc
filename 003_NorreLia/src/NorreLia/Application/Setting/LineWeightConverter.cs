/*
 * Shows LineWeight values in a property grid by their string values and reads them back from those
 * strings. ConvertTo and ConvertFrom are the two directions of one mapping, and the standard
 * values give an exclusive drop-down of every LineWeight.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public class LineWeightConverter : StringConverter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
            => ((LineWeight)value).GetStringValue();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value.ToString().GetEnumByStringValue<LineWeight>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            var tn = typeof(LineWeight);
            // Values are sorted by their integer value through ToInt, not by declaration order, so
            // the list runs from the lowest integer up.
            IEnumerable<System.Enum> arr = System.Enum.GetValues(tn).Cast<System.Enum>().OrderBy(e => e.ToInt());
            return new StandardValuesCollection(arr.ToArray());
        }
    }
}
