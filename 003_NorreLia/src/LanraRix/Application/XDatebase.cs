/*
 * Wraps a host drawing database and runs each change inside its own transaction. Perform starts a
 * transaction from the host transaction manager, runs the given action, then commits. The table
 * helpers build on Perform: they open the block, registered-application, layer or linetype table
 * or the named objects dictionary, add or read records, and dispose what they opened. New objects
 * are appended to their owner and also added to the transaction. DBDictionary, DBObject and
 * Drawable wrap the host types used along the way and expose dictionary entries, extended data,
 * ids and bounds.
 */
using Autodesk.AutoCAD.Geometry;

using LanraRix.Data;
using LanraRix.Drawing;

using System;
using System.Collections.Generic;
using System.IO;


namespace LanraRix.Application
{
    public class Database : XObject
    {
        protected Database(object reference) : base(reference) { Initialize(); }
        #region property

        Autodesk.AutoCAD.DatabaseServices.Database Reference => Ref<Autodesk.AutoCAD.DatabaseServices.Database>();

        #endregion

        #region method

        void Initialize()
        {
        }

        #endregion




        Manager Manager => Reference.TransactionManager.Ref<Manager>();

        /// <summary>
        /// If act throws, Commit is skipped and the using block still disposes the transaction, so
        /// every helper built on this either finishes its whole action or stops before the commit.
        /// </summary>
        void Perform(Act<Transaction> act)
        {
            using (var transaction = Manager.Start())
            {
                act(transaction);
                transaction.Commit();
                transaction.Dispose();
            }
        }

        internal void SaveAs(String fileName)
        {
            // OriginalFileVersion makes the save write the DWG version the file was read in, not
            // the current default.
            var version = Reference.OriginalFileVersion;
            Reference.SaveAs(fileName, version);
        }
        internal void Save()
        {
            Reference.Save();
        }

        public void Load(String file)
        {
            // FileShare.Read lets other processes keep reading the file. The host reader gets no
            // code-page conversion and an empty password.
            Reference.ReadDwgFile(file, FileShare.Read, false, String.Empty);
        }


        ObjectId BlockTableId
        {
            get
            {
                var result = Reference.BlockTableId.Ref<ObjectId>();
                return result;
            }
        }


        /// <summary>
        /// Opens the block table read-only in a fresh transaction and passes both to act. A caller
        /// that adds records must UpgradeOpen the table first, as Block does.
        /// </summary>
        void OnBlockTable(Act<Transaction,BlockTable> act)
        {
            Perform(transaction => {
                var table = transaction.Get<BlockTable>(BlockTableId, OpenMode.ForRead);
                act(transaction, table);
                table.Dispose();
            });
        }

        /// <summary>
        /// Each entity is appended to model space, then added to the transaction, and only then
        /// passed to OnAppend with this database and the transaction. So OnAppend always runs on an
        /// entity that already belongs to model space.
        /// </summary>
        internal void Draw(IEnumerable<Entity> entities)
        {
            OnBlockTable((transaction, table) =>
            {
                var record = transaction.Get<BlockTableRecord>(table[BlockTable.ModelSpace], OpenMode.ForWrite);
                entities.ToSet().ForEach(e => {
                    record.Append(e);
                    transaction.Add(e);
                    e.OnAppend(this, transaction);
                });
                record.Dispose();
            });
        }

        internal void Edit<T>(IEnumerable<T> objects,Act<T> act) where T :DBObject
        {
            Perform(transaction => {
                foreach (var e in objects)
                {
                    var dBObject = transaction.Get<T>(e.Id, OpenMode.ForWrite);
                    act(dBObject); 
                }
            });
        }


        /// <summary>
        /// When entities are given, this creates a new block definition called name, upgrading the
        /// table to write before adding it, and fills it with those entities. When entities is
        /// null, it looks up the existing record by name.
        /// </summary>
        internal Block Block(String name, IEnumerable<Entity> entities)
        {
            Block result = default;
            OnBlockTable((transaction, table) =>
            {
                BlockTableRecord record = null;
                if (entities != null)
                {
                    record = new BlockTableRecord();
                    record.Name = name;
                    table.UpgradeOpen();
                    table.Add(record);
                    entities.ToSet().ForEach(e => {
                        record.Append(e);
                        transaction.Add(e);
                    });
                }
                else { 
                record = transaction.Get<BlockTableRecord>(table[name], OpenMode.ForRead);                    
                };
                // The id is read before the record is disposed and before the commit, so the
                // returned Block does not depend on the record staying open.
                result = new Block(record.Id);
                record.Dispose();
            });
            return result;
        }
        internal Block Block(String name)
        {
            // Passing null entities selects the lookup branch, so the block must already exist.
            var result = Block(name, (IEnumerable<Entity>)null);
            return result;
        }



        ObjectId RegisterTableId
        {
            get
            {
                var result = Reference.RegAppTableId.Ref<ObjectId>();
                return result;
            }
        }
        /// <summary>
        /// Keys already in the registered-application table are skipped, so calling this again with
        /// the same names adds nothing.
        /// </summary>
        internal void Register(IEnumerable<String> keys)
        {
            Perform(transaction =>
            {
                var table = transaction.Get<RegisterTable>(RegisterTableId, OpenMode.ForWrite);
                foreach (var key in keys)
                {
                    if (table.Has(key) == false)
                    {
                        Register record = new Register() { Name = key };
                        table.Add(record);
                        transaction.Add(record);
                        record.Dispose();
                    }
                }
                table.Dispose();
            });
        }



        ObjectId NamedObjectsDictionaryId
        {
            get
            {
                var result = Reference.NamedObjectsDictionaryId.Ref<ObjectId>();
                return result;
            }
        }
        /// <summary>
        /// The host SetAt replaces any entry already stored under key. The record is added to the
        /// transaction after the dictionary takes ownership of it.
        /// </summary>
        internal void SetNamedObjectDictionary(String key, XRecord record)
        {
            Perform(transaction =>
            {
                var dictionary = transaction.Get<DBDictionary>(NamedObjectsDictionaryId, OpenMode.ForWrite);
                dictionary.Append(key, record);
                transaction.Add(record);
                dictionary.Dispose();
            });
        }

        /// <summary>
        /// Only reads are made, yet the lookup still runs through Perform, which commits the
        /// read-only transaction before the copy is returned.
        /// </summary>
        internal XRecord GetNamedObjectDictionary(String key)
        {
            XRecord result = default;
            Perform(transaction =>
            {
                var dictionary = transaction.Get<DBDictionary>(NamedObjectsDictionaryId, OpenMode.ForRead);
                var ids = dictionary.Appeal(key);
                var record = transaction.Get<XRecord>(ids, OpenMode.ForRead);
                // The stored record closes when the transaction ends, so a copy that stays readable is returned.
                result = record.Clone();
                dictionary.Dispose();
            });
            return result;
        }
        ObjectId LayerTableId
        {
            get
            {
                var result = Reference.LayerTableId.Ref<ObjectId>();
                return result;
            }
        }
        /// <summary>
        /// All layers are added to the table and to one transaction, so they are committed
        /// together.
        /// </summary>
        internal void Add(IEnumerable<Layer> layers)
        {
            Perform(transaction =>
            {
                var table = transaction.Get<LayerTable>(LayerTableId, OpenMode.ForWrite);
                layers.ToSet().ForEach(e => {  table.Add(e); transaction.Add(e); });
                table.Dispose();
            });
        }


        ObjectId LineTypeTableId
        {
            get
            {
                var result = Reference.LinetypeTableId.Ref<ObjectId>();
                return result;
            }
        }
        /// <summary>
        /// Returns the id of the last linetype added, read back from the table by its name after
        /// each Add. For example, adding A then B returns B's id. With no linetypes the result
        /// stays ObjectId.Null.
        /// </summary>
        internal ObjectId Add(IEnumerable<LineType> layers)
        {
            var result = ObjectId.Null;
            Perform(transaction =>
            {
                var table = transaction.Get<LineTypeTable>(LineTypeTableId, OpenMode.ForWrite);
                layers.ToSet().ForEach(e => { table.Add(e); result = table[e.Name]; transaction.Add(e); });
                table.Dispose();
            });
            return result;
        }
    }

    /// <summary>
    /// Maps string keys to stored objects. Append stores an object under a key and returns the id
    /// the host gives back, and Appeal returns the id stored under a key.
    /// </summary>
    public class DBDictionary : DBObject
    {
        protected DBDictionary(object reference) : base(reference) { Initialize(); }

        #region property

        Autodesk.AutoCAD.DatabaseServices.DBDictionary Reference => Ref<Autodesk.AutoCAD.DatabaseServices.DBDictionary>();

        #endregion

        #region method

        void Initialize()
        {
        }

        #endregion

        public ObjectId Append(String key, DBObject dBObject)
        {
            var value = dBObject.Ref<Autodesk.AutoCAD.DatabaseServices.DBObject>();
            var result = Reference.SetAt(key, value).Ref<ObjectId>();
            return result;
        }
        public ObjectId Appeal(String key)
        {
            var result = Reference.GetAt(key).Ref<ObjectId>();
            return result;
        }
    }

    /// <summary>
    /// Adds write-upgrade and extended data access on top of Drawable.
    /// </summary>
    public class DBObject : Drawable
    {
        protected DBObject(object reference) : base(reference) { Initialize(); }

        #region property

        Autodesk.AutoCAD.DatabaseServices.DBObject Reference => Ref<Autodesk.AutoCAD.DatabaseServices.DBObject>();

        #endregion

        #region method

        void Initialize()
        {
        }

        #endregion

        internal void UpgradeOpen()
        {
            Reference.UpgradeOpen();
        }
        /// <summary>
        /// A host object with no extended data is read as XData.Empty. On every read, the result's
        /// Owner is set to this object.
        /// </summary>
        public XData XData
        {
            get
            {
                XData result = Reference.XData == null ? XData.Empty : Reference.XData.Ref<XData>();
                result.Owner = this;
                return result;
            }
            set
            {
                // Setting unwraps value to a host ResultBuffer, and the host accepts it only while
                // the object is open for write.
                Reference.XData = value.Ref<Autodesk.AutoCAD.DatabaseServices.ResultBuffer>();
            }
        }
    }

    public class Drawable : XObject
    {
        protected Drawable(object reference) : base(reference) { Initialize(); }

        #region method

        void Initialize()
        {
        }

        #endregion

        #region property

        Autodesk.AutoCAD.GraphicsInterface.Drawable Reference => Ref<Autodesk.AutoCAD.GraphicsInterface.Drawable>();
        /// <summary>
        /// Id and Bound forward to the host drawable's Id and Bounds.
        /// </summary>
        public ObjectId Id => Reference.Id.Ref<ObjectId>();
        public Extents Bound => Reference.Bounds.Ref<LanraRix.Drawing.Extents>();
        #endregion
    }
}
