/*
 * Wraps an AutoCAD database, either the one behind a document or one loaded from a DWG file, and
 * gives typed access to its model-space entities, symbol tables and named objects dictionary.
 * Object reads run inside RunInTransaction, which starts a transaction on whichever database
 * ActiveDatabase returns and locks the document when there is one. Each table accessor looks its
 * table up on first use and then reuses the cached wrapper. Read loads a second drawing, clones
 * its model-space entities into this database's current space, wraps the clones, then erases them
 * from this database.
 */
using Autodesk.AutoCAD.DatabaseServices;
using CadObjectExtensions;
using System;
using System.Collections.Generic;
using System.Linq;

using Oid = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using System.IO;

namespace NorreLia.Application
{
    public class Database
    {
        private readonly Document document;
        private readonly AcDb.Database database;

        internal Database(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Builds a database with no default drawing and no document, then fills it from the given
        /// DWG opened with read sharing; the document field stays null, so ActiveDatabase and
        /// RunInTransaction use this database directly.
        /// </summary>
        private Database(string filename)
        {
            AcDb.Database database = null;

            database = new AcDb.Database(false, true);

            database.ReadDwgFile(filename, FileShare.Read, true, string.Empty);

            this.database = database;
        }

        internal AcDb.Database ActiveDatabase()
        {
            // A non-null database field means this instance was made from a file; otherwise the
            // document's own database is used.
            return this.database == null ? this.document.nativeDocument.Database : this.database;
        }

        internal AcDb.Transaction TopTransaction()
        {
            return ActiveDatabase().TransactionManager.TopTransaction;
        }

        internal AcDb.TransactionManager TransactionManager()
        {
            return ActiveDatabase().TransactionManager;
        }

        internal void RegisterNewObject(DBObject dbObject)
        {
            // Needs a transaction already open on the active database, such as inside
            // RunInTransaction, since TopTransaction is otherwise null.
            TopTransaction().AddNewlyCreatedDBObject(dbObject.Refrence, true);
        }

        internal DBObject[] GetObjects(IEnumerable<ObjectId> objectIds)
        {
            List<DBObject> dBObjects = new List<DBObject>();
            List<AcDb.DBObject> aDBObjects = new List<AcDb.DBObject>();

            RunInTransaction(() =>
            {
                // Null ids are skipped, so the result can be shorter than the input.
                objectIds.ToList().ForEach(objectId =>
                {
                    if (!objectId.IsNull)
                    {
                        AcDb.DBObject nativeObject;

                        nativeObject = objectId.GetObject(OpenMode.ForRead);

                        aDBObjects.Add(nativeObject);
                    }
                });
            });

            // Wrappers are built after the transaction has been committed and disposed.
            dBObjects.AddRange(WrapperExtensions.ToDbObjects(aDBObjects));

            return dBObjects.ToArray();
        }

        internal DBObject GetObject2(ObjectId objectId)
        {
            DBObject result = default;
            ObjectId[] objectIds;
            DBObject[] dbObjects;
            bool found;

            result = null;
            dbObjects = GetObjects(objectIds = new ObjectId[] { objectId });

            // Returns the single wrapped object when exactly one came back and null in every other
            // case; a null ObjectId, for example, is skipped by GetObjects, leaving a length of 0
            // and so null.
            return (found = (dbObjects.Length == 1)) != false ? dbObjects[0] : found ? null : result;
        }

        internal void RunInTransaction(Action action)
        {
            Action run = () =>
            {
                AcDb.Transaction transaction = TransactionManager().StartTransaction();

                // If the action throws, Commit is skipped and disposing the uncommitted
                // transaction in the finally block aborts it.
                try
                {
                    action.Invoke();

                    transaction.Commit();

                    transaction.Dispose();
                }
                finally
                {
                    transaction?.Dispose();
                }
            };

            // Only a document-backed database has a document to lock; a file-loaded one runs the
            // action without a lock.
            if (document == null)
                run();
            else
                document.RunLocked(run);
        }

        public T[] Get<T>(Func<T, bool> predicate) where T : Entity
        {
            BlockRecord modelSpace = Blocks()[BlockRecord.ModelSpace];

            // A null predicate keeps every entity of type T found in model space.
            return modelSpace.OfType<T>().Where(e => predicate == null || predicate(e)).ToArray();
        }

        public T[] Get<T>() where T : Entity => Get<T>(p => p != null);
        public T Get<T>(string handle) where T : Entity => Get(handle) as T;
        public Entity[] Get() => Get<Entity>();
        public Entity[] Get(Func<Entity, bool> predicate) => Get<Entity>(predicate);

        public DBObject Get(string handle)
        {
            DBObject dbObject;
            Oid objectId;

            dbObject = null;

            try
            {
                long value;

                // The handle is parsed as hexadecimal, so "1F" becomes 31; a bad string, a null
                // handle or a handle with no object throws and is swallowed, leaving null.
                value = Convert.ToInt64(handle, 16);

                // Passing false means no id is created for a handle that is not in the database.
                dbObject = this.GetObject2(objectId = ActiveDatabase().GetObjectId(false, new AcDb.Handle(value), 0));
            }
            catch { }

            return dbObject;
        }

        internal void AppendEntities<T>(IEnumerable<T> entities) where T : Entity
        {
            this.Blocks().Append(entities.OfType<Entity>());
        }

        internal void ForEachEntity<T>(IEnumerable<T> entities, Action<T> action) where T : Entity
        {
            RunInTransaction(() =>
            {
                foreach (T entity in entities)
                {
                    // Each entity is opened for write before the action so the action can change
                    // it, and Touch is called after it.
                    entity.OpenForMode(Options2.OpenMode2.ForWrite);

                    action(entity);

                    entity.Touch();
                }
            });
        }

        internal void EraseObjects<T>(IEnumerable<T> dbObjects) where T : DBObject
        {
            RunInTransaction(() =>
            {
                foreach (T dbObject in dbObjects)
                {
                    dbObject.OpenForMode(Options2.OpenMode2.ForWrite);

                    // Passing true erases the object.
                    dbObject.Refrence.Erase(true);

                    dbObject.Touch();
                }
            });
        }

        public Entity[] Read(string filename)
        {
            Database database;
            Entity[] entities;

            database = new Database(filename);

            // The file database is the source and this instance is the target.
            entities = database.CopyEntities(this);

            // The file database is disposed right after copying; the returned wrappers refer to
            // objects in this database.
            database.Dispose();

            return entities;
        }

        private Entity[] CopyEntities(Database target)
        {
            Entity[] dBObjects, entities;
            Oid[] objectIds;
            ObjectIdCollection objectIdCollection;
            IdMapping idMapping;
            IEnumerable<Oid> objectIdsNeedingTranslation;
            DBObject[] objectsNeedingTranslation;

            entities = this.Get<Entity>();

            // Only model-space entities are gathered, because Get walks the model space block.
            objectIds = entities.Select(e => e.GetNativeEntity().ObjectId).ToArray();

            objectIdCollection = new ObjectIdCollection(objectIds);

            idMapping = new IdMapping();

            // Clones into the target's current space; Replace lets source records overwrite
            // same-named records already in the target.
            this.ActiveDatabase().WblockCloneObjects(objectIdCollection, target.ActiveDatabase().CurrentSpaceId, idMapping, DuplicateRecordCloning.Replace, false);

            // Only pairs the mapping marks as cloned are kept, and their Value is the new id in
            // the target, which can include cloned non-entity objects as well as entities.
            objectIdsNeedingTranslation = idMapping.OfType<IdPair>().Where(i => i.IsCloned).Select(i => i.Value);

            objectsNeedingTranslation = target.GetObjects(objectIdsNeedingTranslation);

            // Only the Entity wrappers are returned, but every object looked up in the step before
            // is passed to EraseObjects next.
            dBObjects = WrapperExtensions.ToDbObjectArray(objectsNeedingTranslation).OfType<Entity>().ToArray();

            target.EraseObjects(objectsNeedingTranslation);

            return dBObjects;
        }

        private T GetTable<T>() where T : DBTable
        {
            ObjectId tableId;
            Type tableType;

            tableType = typeof(T);

            // The table is chosen by the requested wrapper type; GetTable<Layers> reads
            // LayerTableId, and any type not listed, BlockTable included, falls through to the
            // block table.
            if (tableType == typeof(Layers)) tableId = ActiveDatabase().LayerTableId;
            else if (tableType == typeof(LineTypes)) tableId = ActiveDatabase().LinetypeTableId;
            else if (tableType == typeof(TextStyles)) tableId = ActiveDatabase().TextStyleTableId;
            else if (tableType == typeof(Tables.RecordTable)) tableId = ActiveDatabase().RegAppTableId;
            else tableId = ActiveDatabase().BlockTableId;

            T table = this.GetObject2(tableId) as T;

            return table;
        }

        /// <summary>
        /// Filled on the first call and reused afterwards, like the other table fields below.
        /// </summary>
        private BlockTable blockTable;
        internal BlockTable Blocks()
        {
            if (blockTable == null)
                blockTable = this.GetTable<BlockTable>();

            return blockTable;
        }

        private Layers layers;
        public Layers Layers
        {
            get
            {
                if (layers == null)
                    layers = this.GetTable<Layers>();

                return layers;
            }
        }

        private LineTypes lineTypes;
        public LineTypes LineTypes
        {
            get
            {
                if (lineTypes == null)
                    lineTypes = this.GetTable<LineTypes>();

                return lineTypes;
            }
        }

        private TextStyles textStyles;
        public TextStyles TextStyles
        {
            get
            {
                if (textStyles == null)
                    textStyles = this.GetTable<TextStyles>();

                return textStyles;
            }
        }

        private Tables.RecordTable regApps;
        internal Tables.RecordTable RegApps()
        {
            if (regApps == null)
                regApps = this.GetTable<Tables.RecordTable>();

            return regApps;
        }

        private NamedObjectsDictionary namedObjects;
        public NamedObjectsDictionary NamedObjects
        {
            get
            {
                if (namedObjects == null)
                {
                    Database database;

                    database = this;

                    // The transaction started here is the top one, which lets TopTransaction open
                    // the dictionary inside the action.
                    database.RunInTransaction(() =>
                    {
                        AcDb.DBDictionary dictionary;

                        dictionary = this.TopTransaction().GetObject(this.ActiveDatabase().NamedObjectsDictionaryId, OpenMode.ForRead) as AcDb.DBDictionary;

                        namedObjects = new NamedObjectsDictionary(dictionary);
                    });
                }

                return namedObjects;
            }
        }

        public void Dispose()
        {
            // Disposes whichever database ActiveDatabase returns; Read calls it on the instance it
            // built from a file.
            this.ActiveDatabase().Dispose();
        }
    }
}
