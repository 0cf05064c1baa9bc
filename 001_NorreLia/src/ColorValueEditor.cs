/*
 * Supplies a property-grid editor for colors: clicking the value opens a modal color dialog, and
 * the preview box is filled with the color that the selected entities share. The preview reads the
 * entities from the grid context, not from the value being edited.
 */
using Autodesk.AutoCAD.Runtime;
using NorreLia.Application;
using global::System;
using global::System.ComponentModel;
using global::System.Drawing;
using global::System.Drawing.Design;
using global::System.Linq;
using global::System.Windows.Forms;

internal class ColorValueEditor : UITypeEditor
{
    public ColorValueEditor()
    {
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        NorreLia.Application.ColorDialog dialog = new NorreLia.Application.ColorDialog();
        // On cancel, the value comes back exactly as it was passed in, so the property is left
        // unchanged.
        bool ok = (dialog.ShowDialog() == NorreLia.UserInterface.DialogResult.OK);
        if (ok)
        {
            value = dialog.Color;
        }
        return value;
    }

    public override void PaintValue(PaintValueEventArgs e)
    {
        base.PaintValue(e);
        NorreLia.Application.Color color = GetSelectionColor(e.Context);
        e.Graphics.FillRectangle(new Pen(color.ColorValue).Brush, e.Bounds);
    }

    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    private NorreLia.Application.Color GetSelectionColor(ITypeDescriptorContext context)
    {
        object instance = context.Instance;
        // A selection of several objects arrives as an object array. A single object is wrapped in
        // an array so that both cases go through the same comparison.
        object[] selections = context.Instance as object[];
        if (selections == null)
        {
            selections = new object[] { instance };
        }
        // Black is the fallback when the colors differ. For example, two red entities and one blue
        // one give a black swatch.
        NorreLia.Application.Color color = NorreLia.Application.Color.Black;
        if (selections.All(p => (p as Entity).Color == (selections[0] as Entity).Color))
        {
            color = (selections[0] as Entity).Color;
        }
        return color;
    }
}
