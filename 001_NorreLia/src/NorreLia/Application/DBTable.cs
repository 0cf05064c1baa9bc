/*
 * Wraps a symbol table so its records can be found, listed and added by name. The getter checks
 * Has, then resolves the table's id through Database.GetObject2; enumeration resolves every id in
 * one GetObjects call. The setter does its work through ScheduleAction, which uses
 * Database.RunInTransaction to open the table for read, run the action, then call Touch; the
 * action upgrades the table to write before naming, adding and registering the record.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Callbacks;

namespace NorreLia.Application
{
    public abstract class DBTable : DBObject, IEnumerable<DBRecord>
    {
        #region Indexer

        public DBRecord this[string key]
        {
            get
            {
                // Checking Has first makes a missing key return null rather than indexing the
                // table.
                if (Has(key))
                {
                    var recId = GetSymbolTable()[key];
                    var val = Database.GetObject2(recId) as DBRecord;
                    return val;
                }
                else
                    return null;
            }
            set
            {
                ScheduleAction(key, db =>
                {
                    // An existing key makes the assignment a no-op; the new record is not added or
                    // renamed.
                    if (!Has(key))
                    {
                        ((Autodesk.AutoCAD.DatabaseServices.DBObject)Refrence).UpgradeOpen();
                        value.Name = key;
                        Add(value);
                        db.RegisterNewObject(value);
                    }
                });
            }
        }

        #endregion

        internal void ScheduleAction(string key, DatabaseHandler action)
        {
            var database = Database;
            database.RunInTransaction(() =>
            {
                OpenForMode(Options2.OpenMode2.ForRead);
                action(database);
                Touch();
            });
        }

        public bool Has(string key)
        {
            return GetSymbolTable().Has(key);
        }

        private void Add(DBRecord dbRecord)
        {
            GetSymbolTable().Add(dbRecord.GetSymbolTableRecord());
        }

        internal SymbolTable GetSymbolTable()
        {
            return Refrence as SymbolTable;
        }

        public string[] GetNames()
        {
            var names = from d in this.Cast<DBRecord>()
                        orderby d.Name ascending
                        select d.Name;
            return names.ToArray();
        }

        public IEnumerator<DBRecord> GetEnumerator()
        {
            var recIds = from ObjectId d in GetSymbolTable()
                         select d;
            var recs = Database.GetObjects(recIds);
            // OfType drops any resolved object that is not a DBRecord, so GetNames and enumeration
            // skip them.
            return recs.OfType<DBRecord>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
