/*
 * Wraps the AutoCAD linetype table. Name lookup, the Has check and adding records come from the
 * Table base, which works on any symbol table.
 */
using LanraRix;
using LanraRix.Data;

namespace LanraRix.Application
{
    public class LineTypeTable : Table
    {
        #region Protected Constructors

        protected LineTypeTable(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.LinetypeTable Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.LinetypeTable>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion
    }
}
