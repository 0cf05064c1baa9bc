using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
    /// <summary>
    /// The running host as the wrappers see it: its active document and its system variables.
    /// </summary>
    public static class AutoCAD
    {
        /// <summary>
        /// The active document, wrapped.
        /// </summary>
        public static Document Document => Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.ToXObject<Document>();

        /// <summary>
        /// Sets the system variable to the value, then hands the action the id of the block that
        /// the value names in the active drawing (the host loads it when the variable is set).
        /// </summary>
        public static void DoOnSystemVariableChange(string name, string value, SystemVariableChangeAction action)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(name, value);
            var database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                var table = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                if (table.Has(value)) action(table[value].ToObjectId());
                transaction.Commit();
            }
        }
    }
}
