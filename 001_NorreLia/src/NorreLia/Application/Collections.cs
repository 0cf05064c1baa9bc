/*
 * Provides typed wrappers over AutoCAD tables and the document manager. BlockTable and LineTypes
 * cast their base indexer results to their own record types. BlockTable.Append schedules an
 * action, keyed by the block name, that opens the block record for writing and runs each entity
 * through its before-draw and after-draw callbacks. Entities that are still new objects are
 * appended to the native block and registered with the database. BlockRecord enumeration turns its
 * native record's contents into object ids, loads them through its database and yields the Entity
 * ones.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Options2;

namespace NorreLia.Application
{
    public sealed class BlockTable : DBTable
    {
        public BlockTable()
        {
        }

        public BlockRecord this[string name]
        {
            get { return base[name] as BlockRecord; }
            set { base[name] = value; }
        }

        public void Append(string key, IEnumerable<Entity> entities)
        {
            // The record is looked up now and captured by the scheduled action, so the action uses
            // this instance even though it runs later.
            var record = this[key];
            this.ScheduleAction(key, database => {
                record.OpenForMode(OpenMode2.OpenForWrite);

                foreach (var entity in entities)
                {
                    entity.OnBeforeDraw(database);

                    // Only entities not yet in a database are appended and registered; existing
                    // ones still get both draw callbacks.
                    if (entity.GetNativeEntity().IsNewObject)
                    {
                        record.GetBlockTableRecord().AppendEntity(entity.GetNativeEntity());
                        database.RegisterNewObject(entity);
                    }

                    entity.OnAfterDraw(database);
                }

                // Runs once after the loop, including when the sequence is empty.
                record.Touch();
            });
        }

        public void Append(IEnumerable<Entity> entities)
        {
            // Without a key, entities go to the model space block.
            this.Append(BlockRecord.ModelSpace, entities);
        }
    }

    public sealed class BlockRecord : DBRecord, IEnumerable<Entity>
    {
        internal BlockTableRecord GetBlockTableRecord()
        {
            return this.Refrence as BlockTableRecord;
        }

        public static string ModelSpace
        {
            get { return BlockTableRecord.ModelSpace; }
        }

        public static string PaperSpace
        {
            get { return BlockTableRecord.PaperSpace; }
        }

        public IEnumerator<Entity> GetEnumerator()
        {
            // The native record enumerates as object ids, so Cast only retypes each element.
            var ids = this.GetBlockTableRecord().Cast<ObjectId>();
            var objects = this.Database.GetObjects(ids);
            // OfType drops any loaded object that is not an Entity.
            return objects.OfType<Entity>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public class DocumentCollection
    {
        public DocumentCollection()
        {
        }

        private Autodesk.AutoCAD.ApplicationServices.DocumentCollection Collections
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager; }
        }

        public bool IsApplicationContext
        {
            get { return this.Collections.IsApplicationContext; }
        }
    }

    public sealed class LineTypes : DBTable
    {
        public LineTypes()
        {
        }

        public LineType this[string name]
        {
            get { return base[name] as LineType; }
            set { base[name] = value; }
        }
    }

    public sealed class LineType : DBRecord
    {
        private LinetypeTableRecord Record
        {
            get { return this.Refrence as LinetypeTableRecord; }
        }
    }
}
