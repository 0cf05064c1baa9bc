/*
 * Acts as the base for drawable wrappers: it narrows the shared reference to an AutoCAD entity,
 * converts extents, color and linetype to and from library types, and gives subclasses a hook that
 * runs on append.
 */
using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
    public abstract class Entity : DBObject
    {
        protected Entity() { }

        protected internal new Autodesk.AutoCAD.DatabaseServices.Entity Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Entity;
            set => base.Refrence = value;
        }

        public Extents Extents
        {
            get
            {
                var result = Refrence.GeometricExtents.ToXObject<Extents>();
                return result;
            }
        }

        public Color Color
        {
            get
            {
                var result = Refrence.Color.ToXObject<Color>();
                return result;
            }
            set => Refrence.Color = value.Refrence;
        }

        public string LineType
        {
            get
            {
                var result = Refrence.Linetype;
                return result;
            }
            set => Refrence.Linetype = value;
        }

        public ObjectId LineTypeId
        {
            get
            {
                var result = Refrence.LinetypeId.ToObjectId();
                return result;
            }
            set => Refrence.LinetypeId = value.Refrence;
        }

        /// <summary>
        /// The default does nothing; HatchArea and Leader override it, call base first, then append
        /// their dependent entity to the same record under the same transaction.
        /// </summary>
        internal virtual void OnAppend(Transaction transaction, BlockTableRecord record)
        { }
    }
}
