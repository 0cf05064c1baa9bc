/*
 * Adds library entities to a named block record of a drawing and lists the entities a block record
 * holds. Append opens the record for writing inside the table's Do callback. It runs each entity's
 * before-draw and after-draw hooks around insertion, then closes the record.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Dsx = Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    public sealed class BlockTable : DBTable
    {
        public BlockTable() { }
        /// <summary>
        /// Returns null when the stored record is not a BlockRecord.
        /// </summary>
        public BlockRecord this[string name] { get => base[name] as BlockRecord; set => base[name] = value; }
        public void Append(string key, IEnumerable<Entity> entities)
        {
            var record = this[key];
            Do(key, database =>
            {
                record.Open(OpenMode.Write);
                foreach (var item in entities)
                {
                    item.OnBeforeDraw(database);
                    // Only objects not yet in a database are appended and registered; existing
                    // ones still get both hooks.
                    if (item.Refrence.IsNewObject)
                    {
                        record.AutoCADBlockRecord.AppendEntity(item.Refrence);
                        database.AddNewlyCreatedDBObject(item);
                    }
                    item.OnAfterDraw(database);
                }
                record.Close();
            });
        }
        /// <summary>
        /// Targets model space.
        /// </summary>
        public void Append(IEnumerable<Entity> entities) => Append(BlockRecord.ModelSpace, entities);
    }
    public sealed class BlockRecord : DBRecord, IEnumerable<Entity>
    {
        public BlockRecord() { Refrence = new Dsx.BlockTableRecord(); }
        internal Dsx.BlockTableRecord AutoCADBlockRecord => Refrence as Dsx.BlockTableRecord;
        public static string ModelSpace => Dsx.BlockTableRecord.ModelSpace;
        public static string PaperSpace => Dsx.BlockTableRecord.PaperSpace;
        public IEnumerator<Entity> GetEnumerator()
        {
            // Object ids from the host record are turned into library objects, and anything that
            // is not an Entity is dropped.
            var ids = AutoCADBlockRecord.Cast<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
            var objects = Database.ObjectIdsToDBObjects(ids);
            return objects.OfType<Entity>().GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
