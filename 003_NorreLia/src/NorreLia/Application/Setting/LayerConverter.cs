/*
 * Turns a string property into a drop-down of the layer names in the database. Both standard-value
 * flags return true, so the grid shows the list and accepts only names from it.
 */
namespace NorreLia.Application.Setting
{
    public class LayerConverter : System.ComponentModel.StringConverter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LayerConverter() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // The names are read anew on every call, with no caching, so the list matches the
            // layers present when it is requested.
            string[] layers = AutoCAD.Database.Layers.GetNames();
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(layers);
        }
    }
}
