/*
 * Reads and writes entries of the wrapped AutoCAD dictionary by string key, running each access
 * inside a database transaction through InvokeInTransaction. That helper opens the object for
 * read, runs the callback, then calls Touch. On a write, the setter upgrades the object to write
 * mode, stores the entry's underlying object under the key and registers it with the database.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    /// <summary>
    /// Represents <see cref="DBDictionary"/> object that stores <see cref="Xrecord"/>s and <see cref="DBDictionary"/>s.
    /// </summary>
    public class DBDictionary : DBObject
    {
        /// <summary>
        /// Gets or sets the object with the given key. 
        /// </summary>
        protected DBObject this[string key]
        {
            get
            {
                DBObject result = null;
                
                this.InvokeInTransaction(key, database =>
                {
                    // A missing key leaves result null, so the getter returns null instead of
                    // calling GetAt for an absent entry.
                    if (this.GetAcadDictionary().Contains(key))
                        result = (DBObject)database.GetObject2(this.GetAcadDictionary().GetAt(key));
                });

                return result;
            }

            set
            {
                this.InvokeInTransaction(key, database =>
                {
                    // InvokeInTransaction opened this object only for read, so it must be upgraded
                    // before SetAt modifies the dictionary.
                    this.Refrence.UpgradeOpen();
                    this.SetEntry(key, value);
                    database.RegisterNewObject(value);
                });
            }
        }

        /// <summary>
        /// Represents the inner <see cref="Autodesk.AutoCAD.DatabaseServices.DBDictionary"/> object.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.DBDictionary GetAcadDictionary() => this.Refrence as Autodesk.AutoCAD.DatabaseServices.DBDictionary;

        private void InvokeInTransaction(string key, Callbacks.DatabaseHandler handler)
        {
            Database database = this.Database;
            database.RunInTransaction(() =>
            {
                // This runs before every handler, so both the getter and the setter start from
                // read mode.
                this.OpenForMode(Options2.OpenMode2.ForRead);
                handler(database);
                this.Touch();
            });
        }

        /// <summary>
        /// The AutoCAD object behind the wrapper is stored, not the wrapper itself.
        /// </summary>
        private void SetEntry(string key, DBObject entry) => this.GetAcadDictionary().SetAt(key, entry.Refrence);
    }
}
