/*
 * Shows the host linetype picker and reports the chosen linetype by name, with the host dialog
 * result mapped to the library enum.
 */
using AutoCADColors = Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application
{
    public class LineTypeDialog
    {
        readonly Autodesk.AutoCAD.Windows.LinetypeDialog AutoCADDialog;
        public LineTypeDialog()
        {
            AutoCADDialog = new Autodesk.AutoCAD.Windows.LinetypeDialog();
        }
        public string LineType
        {
            get
            {
                // An empty string is returned when ToDatabase yields null for the selected id's
                // database or the id does not resolve to a LineType.
                var name = string.Empty;
                var lid = AutoCADDialog.Linetype;
                var db = lid.Database.ToDatabase();
                if (db != null)
                {
                    var plt = db.ObjectIdToDBObject(lid) as LineType;
                    if (plt != null)
                        name = plt.Name;

                }
                return name;
            }
        }

        public NorreLia.UserInterface.DialogResult ShowDialog()
        {
            var result = AutoCADDialog.ShowDialog();
            return result.ConvertEnum<NorreLia.UserInterface.DialogResult>();
        }
    }
}
