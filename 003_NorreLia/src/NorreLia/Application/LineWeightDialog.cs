using AutoCADColors = Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application
{
    /// <summary>
    /// Shows the host line weight picker and returns its selection and dialog result as library
    /// enums.
    /// </summary>
    public class LineWeightDialog
    {
        readonly Autodesk.AutoCAD.Windows.LineWeightDialog AutoCADDialog;
        public LineWeightDialog()
        {
            AutoCADDialog = new Autodesk.AutoCAD.Windows.LineWeightDialog();
        }
        /// <summary>
        /// Despite its name, this property returns the selected line weight, mapped by ConvertEnum.
        /// </summary>
        public LineWeight LineType => AutoCADDialog.LineWeight.ConvertEnum<LineWeight>();

        public NorreLia.UserInterface.DialogResult ShowDialog()
        {
            var result = AutoCADDialog.ShowDialog();
            return result.ConvertEnum<NorreLia.UserInterface.DialogResult>();
        }
    }
}
