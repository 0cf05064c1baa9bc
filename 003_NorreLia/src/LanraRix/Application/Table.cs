/*
 * Base for the symbol-table wrappers. It views the underlying object as an AutoCAD SymbolTable, so
 * lookups, existence checks and additions work the same for layers, linetypes, registered
 * applications and views.
 */
namespace LanraRix.Application
{
    public class Table : DBObject
    {
        #region Protected Constructors

        protected Table(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.SymbolTable Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.SymbolTable>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion


        /// <summary>
        /// Call Has first when the name may be absent. The result wraps the id that AutoCAD stores
        /// under that name.
        /// </summary>
        public ObjectId this[string key]
        {
            get
            {
                var objectid = Reference[key];
                return objectid.Ref<ObjectId>();
            }
        }

        public bool Has(string key)
        {
            return Reference.Has(key);
        }

        /// <summary>
        /// The record is unwrapped to an AutoCAD SymbolTableRecord, so any TableRecord subclass can
        /// be added. The returned id wraps the one AutoCAD assigns to the new entry.
        /// </summary>
        public ObjectId Add(TableRecord record)
        {
            var symbolordinary = record.Ref<Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord>();
            var objectid = Reference.Add(symbolordinary);
            return objectid.Ref<LanraRix.Application.ObjectId>();
        }
    }
}
