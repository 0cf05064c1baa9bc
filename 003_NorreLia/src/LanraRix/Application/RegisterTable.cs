/*
 * Wraps AutoCAD's registered-application table. Name lookup and adding records come from the Table
 * base, which works on any symbol table.
 */
using LanraRix;
using LanraRix.Data;


namespace LanraRix.Application
{
    public class RegisterTable : Table
    {
        #region Protected Constructors

        protected RegisterTable(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.RegAppTable Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.RegAppTable>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion
    }
}
