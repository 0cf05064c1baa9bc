/*
 * Base for wrapped AutoCAD symbol tables that can be enumerated as DBRecord wrappers. The string
 * indexer looks a name up in the wrapped SymbolTable and maps the ObjectId back to a wrapper
 * through the Database. Its setter runs inside Do, which opens the table for read; the setter then
 * upgrades it, names and adds the record, and registers it with the database. Enumeration and
 * GetNames turn every ObjectId in the table into a wrapper.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application
{
    public abstract class DBTable : DBObject,
            IEnumerable<DBRecord>
    {
        #region Members
        #endregion
        #region Instance
        #endregion
        #region Properties
        public DBRecord this[string key]
        {
            get
            {
                DBRecord r = null;
                // A missing key returns null rather than throwing.
                if (Has(key))
                {
                    var id = AutoCADTable[key];
                    r = Database.ObjectIdToDBObject(id) as DBRecord;
                }
                return r;

            }
            set
            {
                Do(key, (database) =>
                {
                    // An existing key is left untouched: the assigned value is then neither
                    // renamed nor added.
                    if (!Has(key))
                    {
                        // Do opened the table for read only, so it must be upgraded before Add can
                        // write to it.
                        Refrence.UpgradeOpen();
                        value.Name = key;
                        Add(value);
                        database.AddNewlyCreatedDBObject(value);
                    }

                });
            }
        }
        internal void Do(string key, DBAction action)
        {
            Database database = this.Database;
            database.Do(() =>
            {
                Open(OpenMode.Read);
                action(database);
                // Close runs only when the action returns normally, since there is no try/finally
                // around it.
                Close();
            });
        }
        public bool Has(string key)
        {
            return AutoCADTable.Has(key);
        }
        private void Add(DBRecord record)
        {
            AutoCADTable.Add(record.AutoCADRecord);
        }
        internal SymbolTable AutoCADTable { get => Refrence as SymbolTable; }
        #endregion
        #region Methods
        public string[] GetNames()
        {
            // Names are sorted with the default string ordering, so the result does not follow
            // table order.
            var names = this
                        .Cast<DBRecord>()
                        .Select(l => l.Name)
                        .OrderBy(e => e);
            return names.ToArray();
        }
        public IEnumerator<DBRecord> GetEnumerator()
        {
            var objectIDs = this.AutoCADTable.Cast<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
            DBObject[] _DBObjects = this.Database.ObjectIdsToDBObjects(objectIDs);
            // OfType drops any converted object that is not a DBRecord wrapper, including nulls.
            var r = _DBObjects.OfType<DBRecord>();
            return r.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        #endregion
    }
}
