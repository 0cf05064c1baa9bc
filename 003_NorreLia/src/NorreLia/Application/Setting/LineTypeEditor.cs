/*
 * Gives a property a modal editor that opens the line type dialog. If the dialog closes with OK,
 * its LineType replaces the old value; on any other result the value passes back unchanged, so
 * cancelling leaves the property as it was.
 */
using NorreLia.UserInterface;

namespace NorreLia.Application.Setting
{
    public class LineTypeEditor : System.Drawing.Design.UITypeEditor
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LineTypeEditor() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) => System.Drawing.Design.UITypeEditorEditStyle.Modal;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            LineTypeDialog lineTypeDialog = new LineTypeDialog();
            var result = lineTypeDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                value = lineTypeDialog.LineType;
            }

            return value;
        }
    }
}
