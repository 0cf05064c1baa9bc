/*
 * Wraps an AutoCAD database: either the one behind an open Document, or a side database read from
 * a DWG file. Through wrapper types it offers entity lookup, drawing, editing, erasing, symbol
 * tables and named-object dictionaries. Nearly every operation runs inside Do, which starts a
 * transaction, locks the document when there is one, and commits at the end; wrapper objects are
 * opened and closed inside that transaction. Tables and the named objects dictionary are fetched
 * on first access and cached in fields. The dictionary classes keep string values as Xrecords
 * under keys, creating their sub-dictionaries the first time they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using System.IO;

namespace NorreLia.Application
{
    /// <summary>
    /// Provides an instance of a DWG database.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Set only by the Document constructor; it stays null for a database read from a file, and
        /// Do then runs without a document lock.
        /// </summary>
        private readonly Document Document;
        /// <summary>
        /// Set only by the file constructor; when null, Refrence falls back to the database of the
        /// owning Document.
        /// </summary>
        private readonly Autodesk.AutoCAD.DatabaseServices.Database _Refrence;

        private BlockTable _BlockTable;
        private Layers _Layers;
        private LineTypes _LineTypes;
        private TextStyles _TextStyles;
        private RegApps _RegApps;
        private NamedObjectsDictionary _NamedObjectsDictionary;

        internal Database(Document document)
        {
            this.Document = document;
        }

        private Database(string filename)
        {
            // No default drawing is built, and the database is not tied to any open document, so
            // it lives only as long as this wrapper and must be released with Dispose.
            var database = new Autodesk.AutoCAD.DatabaseServices.Database(false, true);

            database.ReadDwgFile(filename, System.IO.FileShare.Read, true, string.Empty);

            _Refrence = database;
        }

        internal Autodesk.AutoCAD.DatabaseServices.Database Refrence
        {
            get
            {
                // Every table, transaction and lookup below goes through this property, so one
                // wrapper class serves both the document-backed and the file-backed case.
                return _Refrence == null ? Document.Refrence.Database : _Refrence;
            }
        }

        internal Autodesk.AutoCAD.DatabaseServices.Transaction transaction
        {
            get
            {
                // TopTransaction is the innermost open transaction, so this is only usable while
                // Do (or another caller) has one running; nested Do calls make the inner one the
                // top.
                return Refrence.TransactionManager.TopTransaction;
            }
        }

        internal Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager
        {
            get
            {
                return Refrence.TransactionManager;
            }
        }

        internal void AddNewlyCreatedDBObject(DBObject dbObject)
        {
            this.transaction.AddNewlyCreatedDBObject(dbObject.Refrence, true);
        }

        /// <summary>
        /// Null ids are skipped, so the returned array can be shorter than the input. The objects
        /// are opened for read in their own transaction, and that transaction is committed before
        /// they are wrapped.
        /// </summary>
        internal DBObject[] ObjectIdsToDBObjects(IEnumerable<Autodesk.AutoCAD.DatabaseServices.ObjectId> objectIds)
        {
            List<DBObject> result = new List<DBObject>();

            List<Autodesk.AutoCAD.DatabaseServices.DBObject> autoCADDBObjects = new List<Autodesk.AutoCAD.DatabaseServices.DBObject>();

            Do(() =>
            {
                objectIds.ToList().ForEach(objectId =>
                {
                    if (!objectId.IsNull)
                    {
                        var dbObject = objectId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);

                        autoCADDBObjects.Add(dbObject);
                    }
                });
            });

            var wrappedObjects = autoCADDBObjects.ToDBObjects();

            result.AddRange(wrappedObjects);

            return result.ToArray();
        }

        /// <summary>
        /// Returns null when the id is null, because the batch call then yields zero results.
        /// </summary>
        internal DBObject ObjectIdToDBObject(Autodesk.AutoCAD.DatabaseServices.ObjectId objectId)
        {
            DBObject result = null;

            var results = this.ObjectIdsToDBObjects(new Autodesk.AutoCAD.DatabaseServices.ObjectId[] { objectId });

            if (results.Length == 1)
            {
                result = results[0];
            }

            return result;
        }

        /// <summary>
        /// Runs an action inside a transaction while the document is locked for modification.
        /// </summary>
        /// <remarks>For more information read Locking and Document Status at http://help.autodesk.com/view/ACD/2017/ENU/?guid=GUID-D08E22DA-6715-4B40-847F-26BC64E9CC7F </remarks>
        internal void Do(Action action)
        {
            // The transaction is committed only if the action returns normally; if it throws,
            // disposal without commit aborts every change made inside it.
            Action run = () =>
            {
                using (var transaction = transactionManager.StartTransaction())
                {
                    action();
                    transaction.Commit();
                    transaction.Dispose();
                }
            };

            // A side database read from a file has no document to lock, so the transaction runs
            // directly.
            if (this.Document == null) run();
            else this.Document.DoOnLockForModify(run);
        }

        /// <summary>
        /// Only model space is searched, not paper space or other blocks; a null predicate matches
        /// every entity of type T.
        /// </summary>
        public T[] Get<T>(Func<T, Boolean> predicate)
            where T : Entity
        {
            var blockTableRecord = this.BlockTable[BlockRecord.ModelSpace];
            return blockTableRecord.OfType<T>()
                .Where(p => predicate == null || predicate(p))
                .ToArray();
        }

        public T[] Get<T>()
            where T : Entity
        {
            // Delegates with a predicate that only drops null entries.
            return this.Get<T>(p => p != null);
        }

        public T Get<T>(string handle)
            where T : Entity
        {
            // Yields null both when the handle is not found and when the object found is not a T.
            return Get(handle) as T;
        }

        public Entity[] Get()
        {
            return this.Get<Entity>();
        }

        public Entity[] Get(Func<Entity, Boolean> predicate)
        {
            return this.Get<Entity>(predicate);
        }

        public DBObject Get(string handle)
        {
            DBObject result = null;

            try
            {
                // Handles are hexadecimal strings; for example "1A3" parses to 419.
                var result_Int64 = Convert.ToInt64(handle, 16);

                var result_Handle = new Autodesk.AutoCAD.DatabaseServices.Handle(result_Int64);

                // The false argument means a missing handle is not created. Any failure in parsing
                // or lookup is swallowed by the empty catch below, so callers only ever see null.
                var result_ObjectId = Refrence.GetObjectId(false, result_Handle, 0);

                result = this.ObjectIdToDBObject(result_ObjectId);
            }
            catch
            {

            }

            return result;
        }

        /// <summary>
        /// Add list of entities to the current space of the database and draw them.
        /// </summary>
        internal void Draw<T>(IEnumerable<T> entities) where T : Entity
        {
            // OfType also drops null elements before they reach the block table.
            IEnumerable<Entity> objs = entities.OfType<Entity>();

            this.BlockTable.Append(objs);
        }

        /// <summary>
        /// Edit list of entities in the database.
        /// </summary>
        internal void Edit<T>(IEnumerable<T> entities, Action<T> action) where T : Entity
        {
            // All entities share one transaction; each is opened for write only around its own
            // action, and everything is committed together at the end.
            this.Do(() =>
            {
                foreach (var entity in entities)
                {
                    entity.Open(OpenMode.Write);
                    action(entity);
                    entity.Close();
                }
            });
        }

        /// <summary>
        /// Erase list of entities in the database.
        /// </summary>
        internal void Erase<T>(IEnumerable<T> dbObjects) where T : DBObject
        {
            this.Do(() =>
            {
                foreach (var dBObject in dbObjects)
                {
                    dBObject.Open(OpenMode.Write);

                    // Erase(true) marks the object erased inside the transaction; the erase takes
                    // effect only when Do commits.
                    dBObject.Refrence.Erase(true);

                    dBObject.Close();
                }
            });
        }

        public Entity[] Read(string filename)
        {
            // The temporary file database is the source of the clone and is disposed once its
            // entities have been copied into this one.
            var database = new Database(filename);
            var result = database.WblockCloneObjects(this);
            database.Dispose();
            return result;
        }

        private Entity[] WblockCloneObjects(Database target)
        {
            Entity[] result;

            // Runs on the file-backed database, so these are the model space entities of the DWG
            // being read.
            Entity[] entities = this.Get<Entity>();

            Autodesk.AutoCAD.DatabaseServices.ObjectId[] selectedEntitiesObjectIds = entities.Select(p => p.Refrence.ObjectId).ToArray();

            ObjectIdCollection objectIdCollection = new ObjectIdCollection(selectedEntitiesObjectIds);

            var idMapping = new Autodesk.AutoCAD.DatabaseServices.IdMapping();

            // Replace lets same-named symbol table records from the file (layers, line types and
            // so on) overwrite those in the target; false means translation is not deferred.
            this.Refrence.WblockCloneObjects(objectIdCollection, target.Refrence.CurrentSpaceId, idMapping, DuplicateRecordCloning.Replace, false);

            // Only cloned primary pairs, the entities themselves, are kept. Value is the id of the
            // new object in the target, not the id in the source file.
            var targetObjectIds = idMapping.OfType<IdPair>().Where(i => i.IsCloned && i.IsPrimary).Select(i => i.Value);

            var dBObjects = target.ObjectIdsToDBObjects(targetObjectIds);

            // The returned entities are clones taken from the inserted objects, which are then
            // erased from the target. The target keeps no new entities, but the symbol table
            // records brought in by the clone stay.
            result = dBObjects.Clones().OfType<Entity>().ToArray();

            target.Erase(dBObjects);

            return result;
        }

        /// <summary>
        /// Any T other than the four named types, BlockTable included, resolves to the block table
        /// id. If the object found is not a T, the "as" cast returns null.
        /// </summary>
        private T getTable<T>() where T : DBTable
        {
            Autodesk.AutoCAD.DatabaseServices.ObjectId objectId;

            var type = typeof(T);

            if (type == typeof(Layers))
                objectId = this.Refrence.LayerTableId;

            else if (type == typeof(LineTypes))
                objectId = this.Refrence.LinetypeTableId;

            else if (type == typeof(TextStyles))
                objectId = this.Refrence.TextStyleTableId;

            else if (type == typeof(RegApps))
                objectId = this.Refrence.RegAppTableId;

            else
                objectId = this.Refrence.BlockTableId;

            var result = (this.ObjectIdToDBObject(objectId)) as T;

            return result;
        }

        internal BlockTable BlockTable
        {
            get
            {
                // Caches only non-null results; a null is fetched again on the next access. The
                // same pattern holds for the other table properties below.
                if (_BlockTable == null) _BlockTable = this.getTable<BlockTable>();

                return _BlockTable;
            }
        }

        public Layers Layers
        {
            get
            {
                if (_Layers == null) _Layers = this.getTable<Layers>();

                return _Layers;
            }
        }

        public LineTypes LineTypes
        {
            get
            {
                if (_LineTypes == null) _LineTypes = this.getTable<LineTypes>();

                return _LineTypes;
            }
        }

        public TextStyles TextStyles
        {
            get
            {
                if (_TextStyles == null) _TextStyles = this.getTable<TextStyles>();

                return _TextStyles;
            }
        }

        internal RegApps RegApps
        {
            get
            {
                if (_RegApps == null) _RegApps = this.getTable<RegApps>();

                return _RegApps;
            }
        }

        public NamedObjectsDictionary NOD
        {
            get
            {
                if (_NamedObjectsDictionary == null)
                {
                    // The dictionary is opened for read inside a short transaction that is
                    // committed straight away. The wrapper keeps the AutoCAD object, and its
                    // indexer reopens it for each access.
                    this.Do(() =>
                    {
                        Autodesk.AutoCAD.DatabaseServices.DBDictionary namedObjectsDictionary = transaction.GetObject(
                            this.Refrence.NamedObjectsDictionaryId,
                            Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.DBDictionary;

                        _NamedObjectsDictionary = new NamedObjectsDictionary(namedObjectsDictionary);
                    });
                }

                return _NamedObjectsDictionary;
            }
        }

        public void Dispose()
        {
            if (_Refrence != null) _Refrence.Dispose();
        }
    }

    /// <summary>
    /// Dictionary of database objects.
    /// </summary>
    /// <remarks>https://through-the-interface.typepad.com/through_the_interface/2012/08/how-to-programmatically-create-a-new-named-object-dictionary-and-add-new-records-to-the-nod-in-a-net-autocad-.html</remarks>
    public class DBDictionary : DBObject
    {
        /// <summary>
        /// Implements a dictionary.
        /// </summary>
        public DBDictionary()
        {
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.DBDictionary();
        }

        /// <summary>
        /// Get or set a DBObject.
        /// </summary>
        /// <param name="key">The search key of this element in the dictionary.</param>
        /// <returns></returns>
        protected DBObject this[string key]
        {
            // A missing key gives null, not an exception.
            get
            {
                DBObject result = null;

                this.Do(key, database =>
                {
                    if (this.AutoCADDBDictionary.Contains(key))
                    {
                        result = database.ObjectIdToDBObject(this.AutoCADDBDictionary.GetAt(key));
                    }
                });

                return result;
            }
            set
            {
                this.Do(key, database =>
                {
                    // The private Do opens the dictionary for read, so it must be upgraded before
                    // SetAt can write to it.
                    this.Refrence.UpgradeOpen();

                    this.SetAt(key, value);

                    // Registers the value in the transaction that Do started, so the value must be
                    // a new object not yet in any database. SetAt replaces any entry already under
                    // that key.
                    database.AddNewlyCreatedDBObject(value);
                });
            }
        }

        internal Autodesk.AutoCAD.DatabaseServices.DBDictionary AutoCADDBDictionary => this.Refrence as Autodesk.AutoCAD.DatabaseServices.DBDictionary;

        /// <summary>
        /// Wraps one dictionary access in its own transaction on the owning database, opening this
        /// wrapper for read around the action.
        /// </summary>
        private void Do(string key, DBAction action)
        {
            var database = this.Database;

            database.Do(() =>
            {
                this.Open(OpenMode.Read);
                action(database);
                this.Close();
            });
        }

        private void SetAt(string key, DBObject dbObject)
        {
            this.AutoCADDBDictionary.SetAt(key, dbObject.Refrence);
        }
    }

    /// <summary>
    /// Named Objects Dictionary.
    /// </summary>
    public sealed class NamedObjectsDictionary : DBDictionary // https://www.keanw.com/category/database
    {
        private ParametersDictionary _Parameters;
        private CheckDictionary _Check;

        internal NamedObjectsDictionary(Autodesk.AutoCAD.DatabaseServices.DBDictionary refrence)
        {
            this.Refrence = refrence;
        }

        /// <summary>
        /// Entries under the key that are not dictionaries come back as null.
        /// </summary>
        public new DBDictionary this[string key]
        {
            get
            {
                DBObject result = base[key];
                return result as DBDictionary;
            }
            set
            {
                base[key] = value;
            }
        }

        public ParametersDictionary Parameters
        {
            get
            {
                if (_Parameters == null)
                {
                    // The key is built from Valdanex.NorreLia plus a fixed suffix; the
                    // sub-dictionary is created on first use and then cached in _Parameters.
                    var key = Valdanex.NorreLia + "_Parameters";

                    // This reads the key up to three times; each read runs its own transaction
                    // through the base indexer.
                    if (this[key] == null) this[key] = new DBDictionary();

                    var refrence = this[key].Refrence as Autodesk.AutoCAD.DatabaseServices.DBDictionary;

                    _Parameters = new ParametersDictionary(refrence);
                }

                return _Parameters;
            }
        }

        public CheckDictionary Check
        {
            get
            {
                if (_Check == null)
                {
                    // A fixed key, unlike Parameters; it is likewise created on first use and
                    // cached in _Check.
                    var key = "Lanrarix_Check";

                    if (this[key] == null) this[key] = new DBDictionary();

                    var refrence = this[key].Refrence as Autodesk.AutoCAD.DatabaseServices.DBDictionary;

                    _Check = new CheckDictionary(refrence);
                }

                return _Check;
            }
        }
    }

    /// <summary>
    /// Parameters Dictionary.
    /// </summary>
    public sealed class ParametersDictionary : DBDictionary
    {
        internal ParametersDictionary(Autodesk.AutoCAD.DatabaseServices.DBDictionary refrence)
        {
            this.Refrence = refrence;
        }

        public new string this[string key]
        {
            get
            {
                string result = null;
                // Only the first value of the Xrecord is returned, as text from ToString. A
                // missing key or an entry that is not an Xrecord gives null.
                var xrecord = base[key] as Xrecord;
                if (xrecord != null)
                {
                    result = xrecord.Data[0].ToString();
                }
                return result;
            }
            set
            {
                // Each write stores a fresh single-value Xrecord, which replaces whatever was
                // under the key before.
                base[key] = new Xrecord(value);
            }
        }
    }

    /// <summary>
    /// Check Dictionary.
    /// </summary>
    public sealed class CheckDictionary : DBDictionary
    {
        internal CheckDictionary(Autodesk.AutoCAD.DatabaseServices.DBDictionary refrence)
        {
            this.Refrence = refrence;
        }

        public new string this[string key]
        {
            get
            {
                string result = null;
                var xrecord = base[key] as Xrecord;
                if (xrecord != null)
                {
                    result = xrecord.Data[0].ToString();
                }
                return result;
            }
            set
            {
                base[key] = new Xrecord(value);
            }
        }

        /// <summary>
        /// Each key is read back through the indexer, so each entry costs its own transaction. Keys
        /// in an AutoCAD dictionary are unique, so Add does not hit a duplicate.
        /// </summary>
        public Dictionary<string, string> ToDictionary()
        {
            var result = new Dictionary<string, string>();

            var enumerator = this.AutoCADDBDictionary.GetEnumerator();

            while (enumerator.MoveNext())
            {
                var key = enumerator.Key;

                result.Add(key, this[key]);
            }

            return result;
        }
    }

    /// <summary>
    /// Extended data record.
    /// </summary>
    public class Xrecord : DBObject
    {
        /// <summary>
        /// The params array is converted into a result buffer by the Data setter.
        /// </summary>
        public Xrecord(params object[] data)
        {
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.Xrecord();
            this.Data = data;
        }

        /// <summary>
        /// Passing null reaches the Data setter, which ignores it, so the record starts with no
        /// data.
        /// </summary>
        public Xrecord() : this(null) { }

        internal Autodesk.AutoCAD.DatabaseServices.Xrecord AutoCADDBXrecord => this.Refrence as Autodesk.AutoCAD.DatabaseServices.Xrecord;

        public object[] Data
        {
            get
            {
                // Each read converts the whole result buffer back into an array.
                object[] result = this.AutoCADDBXrecord.Data.ResultBufferToArray();
                return result;
            }
            set
            {
                if (value != null)
                {
                    ResultBuffer resultBuffer = value.ObjectsToResultBufferDXFCode();
                    this.AutoCADDBXrecord.Data = resultBuffer;
                }
            }
        }
    }
}
