/*
 * Wraps the AutoCAD layer table. Lookup by name, the Has check and adding records all come from
 * the Table base; this class adds only a typed view of the underlying object.
 */
using LanraRix;
using LanraRix.Data;


namespace LanraRix.Application
{
    public class LayerTable : Table
    {
        #region Protected Constructors

        protected LayerTable(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.LayerTable Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.LayerTable>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion
    }
}
