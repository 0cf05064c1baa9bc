/*
 * Shows the host color picker and hands back its choice as a library Color and a library dialog
 * result.
 */
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using AutoCADColors = Autodesk.AutoCAD.Colors;

namespace NorreLia.Application
{
    public class ColorDialog
    {
        readonly Autodesk.AutoCAD.Windows.ColorDialog AutoCADColorDialog;
        public ColorDialog()
        {
            AutoCADColorDialog = new Autodesk.AutoCAD.Windows.ColorDialog();
            // Only the index color tab is shown.
            AutoCADColorDialog.SetDialogTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab);
        }
        /// <summary>
        /// Each read wraps the dialog's current color in a new instance.
        /// </summary>
        public Color Color => new Color(AutoCADColorDialog.Color);

        public UserInterface.DialogResult ShowDialog()
        {
            var result = AutoCADColorDialog.ShowDialog();
            return result.ConvertEnum<UserInterface.DialogResult>();
        }
    }
}
