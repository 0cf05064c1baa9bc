/*
 * Gives a string property, such as the Style of a Text, an exclusive drop-down of the text style
 * names in the database.
 */
namespace NorreLia.Application.Setting
{
    public class TextStyleConverter : System.ComponentModel.StringConverter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextStyleConverter() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // The names are read on each call, so styles added to the drawing appear the next time
            // the list is built, and the grid accepts only names from this list.
            string[] textStyles = AutoCAD.Database.TextStyles.GetNames();
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(textStyles);
        }
    }
}
