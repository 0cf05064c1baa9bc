/*
 * Base for the symbol-table record wrappers. It gives every record a Name that is read and written
 * directly on the underlying AutoCAD SymbolTableRecord, while subclasses view the same object as
 * their own record type.
 */
using LanraRix;
using LanraRix.Data;
using Point = LanraRix.Geometry.Point;

namespace LanraRix.Application
{


    public class TableRecord : DBObject
    {
        #region Protected Constructors

        protected TableRecord(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion

        /// <summary>
        /// Table lookups and Has match against this name, so set it before passing the record to
        /// Table.Add.
        /// </summary>
        public string Name
        {
            get
            {
                return Reference.Name;
            }
            set
            {
                Reference.Name = value;
            }
        }
    }
}
