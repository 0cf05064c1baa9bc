/*
 * Holds two property-grid helpers: a modal editor that picks a line type through a dialog, and a
 * converter that shows LineWeight enum values by their string form. The converter also limits the
 * choices to the enum's members. It turns an enum value into its display string and parses that
 * string back, so both directions depend on the same string values.
 */
namespace NorreLia.Application.Setting
{
    using Autodesk.AutoCAD.Runtime;
    using NorreLia.Data;
    using global::System;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Drawing.Design;
    using global::System.Linq;

    public class LineTypeEditor : UITypeEditor
    {
        public LineTypeEditor()
        {
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            LineTypeDialog dialog1 = new LineTypeDialog();
            // On cancel, the incoming value is returned unchanged.
            bool ok = (dialog1.ShowDialog() == UserInterface.DialogResult.OK);
            if (ok)
            {
                value = dialog1.LineType;
            }
            return value;
        }
    }

    public class LineWeightConverter : StringConverter
    {
        public LineWeightConverter()
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Whatever destination type is requested, the value is cast to LineWeight and its
            // string value is returned.
            return ((LineWeight) value).GetStringValue();
        }

        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            return value.ToString().GetEnumByStringValue<LineWeight>();
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The members are sorted by their integer value, so the drop-down follows numeric
            // order rather than declaration order.
            Enum[] obj2 = Enum.GetValues(typeof(LineWeight)).Cast<Enum>().OrderBy<Enum, int>(e => e.ToInt()).ToArray();
            return new StandardValuesCollection(obj2);
        }
    }
}
