/*
 * Lets a property grid edit a Color through a modal dialog and draws a swatch of the current color
 * beside the value. EditValue opens the dialog and returns its color only on OK; otherwise it
 * returns the value it was given. PaintValue fills the swatch from the value itself. When the
 * value is null, it uses GetColorByContext, which looks at the entities the grid is editing.
 */
using System.Linq;
using NorreLia.UserInterface;

namespace NorreLia.Application.Setting
{
    internal class ColorEditor : System.Drawing.Design.UITypeEditor
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ColorEditor() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) => System.Drawing.Design.UITypeEditorEditStyle.Modal;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            ColorDialog colorDialog = new ColorDialog();
            var result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                value = colorDialog.Color;
            }

            return value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
            base.PaintValue(e);
            System.Drawing.Color color = e.Value != null ? ((Color)e.Value).ColorValue : GetColorByContext(e.Context).ColorValue;
            e.Graphics.FillRectangle(new System.Drawing.Pen(color).Brush, e.Bounds);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Color GetColorByContext(System.ComponentModel.ITypeDescriptorContext context)
        {
            var instance = context.Instance;
            var entities = context.Instance as object[];
            // A single edited object is wrapped in a one-element array, so the same check serves
            // one or many selected objects.
            if (entities == null) entities = new object[] { instance };

            Color color = Color.Black;
            // The shared color is shown only when every entity's Color equals the first one's
            // under ==; for example, red, red and blue give Color.Black.
            if (entities.All(p => (p as Entity).Color == (entities[0] as Entity).Color))
            {
                color = (entities[0] as Entity).Color;
            }
            return color;
        }
    }
}
