/*
 * Wraps an AutoCAD block reference so a block definition can be placed in a drawing and repeated.
 * The public constructor makes a new reference to a block table record, Position moves it, and
 * Clone makes further references to the same record.
 */
using LanraRix.Application;
using LanraRix.Data;
using Autodesk.AutoCAD.DatabaseServices;
using Point = LanraRix.Geometry.Point;

namespace LanraRix.Drawing
{
    public class Block : Entity
    {

        /// <summary>
        /// New references start at the world origin; set Position afterwards to place them.
        /// </summary>
        public Block(Application.ObjectId blockTableRecordId) : this(new BlockReference(Autodesk.AutoCAD.Geometry.Point3d.Origin, blockTableRecordId.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>())) { }
        protected Block(object reference) : base(reference)
        {
            Initialize();
        }

        private BlockReference Reference { get { return Ref<BlockReference>(); } }

        private void Initialize()
        {

        }


        public Point Position { get { return Reference.Position.Ref<Point>(); } set { Reference.Position = value.Ref().As<Autodesk.AutoCAD.Geometry.Point3d>(); } }

        private Application.ObjectId BlockTableRecordId { get { return Reference.BlockTableRecord.Ref<Application.ObjectId>(); } }


        /// <summary>
        /// Every copy points at the same block definition but starts at the origin, not at this
        /// block's position; a count of zero or less returns an empty set.
        /// </summary>
        public Set<Block> Clone(int count)
        {
            var set = new Set<Block>();

            for (int i = 0; i < count; i++)
            {
                var block = new Block(BlockTableRecordId);

                set.Add(block);
            }

            return set;
        }
    }
}
