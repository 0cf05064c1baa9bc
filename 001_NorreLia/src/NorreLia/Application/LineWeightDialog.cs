/*
 * Wraps the host's lineweight picker and maps both the dialog result and the chosen lineweight
 * onto this library's enums.
 */
using NorreLia.Data;

namespace NorreLia.Application
{
    public class LineWeightDialog
    {
        private readonly global::Autodesk.AutoCAD.Windows.LineWeightDialog dialog;
        public LineWeightDialog()
        {
            this.dialog = new global::Autodesk.AutoCAD.Windows.LineWeightDialog();
        }
        public LineWeight LineType
        {
            // The dialog's value is cast to the host lineweight enum before ConvertEnum maps it
            // onto this library's LineWeight.
            get { return ((global::Autodesk.AutoCAD.DatabaseServices.LineWeight)this.dialog.LineWeight).ConvertEnum<LineWeight>(); }
        }
        public global::NorreLia.UserInterface.DialogResult ShowDialog()
        {
            global::System.Windows.Forms.DialogResult result = this.dialog.ShowDialog();
            return result.ConvertEnum<global::NorreLia.UserInterface.DialogResult>();
        }
    }
}
