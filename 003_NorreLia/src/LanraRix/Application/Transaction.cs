/*
 * Wraps an AutoCAD transaction. Get opens database objects through it as library wrappers, Add
 * hands newly created objects to it, and Commit saves the changes. A typical order is Get, then
 * edit, then Add any new objects, then Commit.
 */
using LanraRix;
using LanraRix.Geometry;
using LanraRix.Data;
using Point = LanraRix.Geometry.Point;
using Autodesk.AutoCAD.DatabaseServices;

namespace LanraRix.Application
{
    public class Transaction : XObject
    {
        #region Protected Constructors

        protected Transaction(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.Transaction Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.Transaction>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion

        public void Commit()
        {
            Reference.Commit();
        }

        /// <summary>
        /// Both the id and the open mode are converted to their AutoCAD types, and the opened
        /// object comes back wrapped as T.
        /// </summary>
        public T Get<T>(ObjectId id, OpenMode mode) where T : DBObject
        {
            var idRef = id.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
            var modeRef = mode.As<Autodesk.AutoCAD.DatabaseServices.OpenMode>();
            var dbobjectRef = Reference.GetObject(idRef, modeRef);

            return dbobjectRef.Ref<T>();
        }

        /// <summary>
        /// Passing true tells AutoCAD the object is being added, so the transaction takes charge of
        /// it and keeps or discards it together with the rest of its changes.
        /// </summary>
        internal void Add(DBObject dbObject)
        {
            var dbObjectRef = dbObject.Ref<Autodesk.AutoCAD.DatabaseServices.DBObject>();
            Reference.AddNewlyCreatedDBObject(dbObjectRef, true);
        }
    }
}
