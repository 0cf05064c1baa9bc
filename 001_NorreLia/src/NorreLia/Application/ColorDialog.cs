/*
 * Wraps the host's colour picker, limited to its index-colour tab, and converts both its dialog
 * result and the chosen colour into this library's own types.
 */
using NorreLia.Data;

namespace NorreLia.Application
{
    public class ColorDialog
    {
        private readonly global::Autodesk.AutoCAD.Windows.ColorDialog dialog;
        public ColorDialog()
        {
            this.dialog = new global::Autodesk.AutoCAD.Windows.ColorDialog();
            this.dialog.SetDialogTabs(global::Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab);
        }
        public Color Color
        {
            // Builds a new wrapper around the dialog's current colour on every read.
            get { return new Color(this.dialog.Color); }
        }
        public global::NorreLia.UserInterface.DialogResult ShowDialog()
        {
            global::System.Windows.Forms.DialogResult result = this.dialog.ShowDialog();
            return result.ConvertEnum<global::NorreLia.UserInterface.DialogResult>();
        }
    }
}
