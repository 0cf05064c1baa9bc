/*
 * Turns a string property into a drop-down limited to the layer names in the current AutoCAD
 * database. The names are read again each time the grid asks for the standard values.
 */
namespace NorreLia.Application.Setting
{
    using Autodesk.AutoCAD.Runtime;
    using global::System;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Drawing.Design;

    public class LayerConverter : StringConverter
    {
        public LayerConverter()
        {
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true makes the grid accept only names from the list, not free text.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            Database database = AutoCAD.Database;
            string[] names = (string[]) database.Layers.GetNames();
            return new StandardValuesCollection(names);
        }
    }
}
