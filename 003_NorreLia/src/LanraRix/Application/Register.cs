/*
 * Wraps an AutoCAD registered-application record. The public constructor builds a fresh record,
 * which can be named through TableRecord.Name and then added with Table.Add.
 */
namespace LanraRix.Application
{
    using LanraRix.Data;


    public class Register : TableRecord
    {
        #region Protected Constructors

        public Register() : this(new Autodesk.AutoCAD.DatabaseServices.RegAppTableRecord()) { }
        protected Register(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.RegAppTableRecord Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.RegAppTableRecord>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion
    }
}
