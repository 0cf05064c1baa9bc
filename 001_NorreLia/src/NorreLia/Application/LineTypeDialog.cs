/*
 * Shows the host's linetype picker and reports the chosen linetype by name. The name is found
 * through the wrapper of the database that owns the selected object id, with the dialog result
 * mapped onto this library's enum.
 */
using NorreLia.Data;

namespace NorreLia.Application
{
    public class LineTypeDialog
    {
        private readonly global::Autodesk.AutoCAD.Windows.LinetypeDialog dialog;
        public LineTypeDialog()
        {
            this.dialog = new global::Autodesk.AutoCAD.Windows.LinetypeDialog();
        }
        public string LineType
        {
            // Falls back to an empty string when no wrapper matches the id's database or when the
            // object fetched for the id is not a LineType.
            get
            {
                var result     = string.Empty;
                var linetypeID = this.dialog.Linetype;
                var database   = (Database)global::CadObjectExtensions.WrapperExtensions.FindMatchingDatabase(linetypeID.Database);
                if (database != null)
                {
                    if (database.GetObject2(linetypeID) is LineType linetype)
                    {
                        if (linetype != null)
                        {
                            result = linetype.Name;
                        }
                    }
                }
                return result;
            }
        }
        public global::NorreLia.UserInterface.DialogResult ShowDialog()
        {
            global::System.Windows.Forms.DialogResult result = this.dialog.ShowDialog();
            return result.ConvertEnum<global::NorreLia.UserInterface.DialogResult>();
        }
    }
}
