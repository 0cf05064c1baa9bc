/*
 * Property-grid string converter that offers the text style names of the current AutoCAD database
 * as a fixed drop-down list.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
	public class TextStyleConverter : StringConverter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Returning true here limits the user to the listed names, so typed-in text that
			// matches no style is not accepted.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The names are read again on every call, so styles added to the drawing appear the
			// next time the list is requested.
			Database database = AutoCAD.Database;
			string[] items = (string[])database.TextStyles.GetNames();
			return new TypeConverter.StandardValuesCollection(items);
		}
	}
}
