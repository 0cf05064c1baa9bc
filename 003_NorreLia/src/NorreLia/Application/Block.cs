/*
 * Exposes an AutoCAD block reference, wrapped through the internal constructor, and reports its
 * insertion position as a library Point.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    public class Block : Entity
    {
        public Block()
        { }

        internal Block(BlockReference refrence) 
        {
            setRefrence(refrence);
        }

        private void setRefrence(BlockReference refrence)
        {
            this.Refrence = refrence;
        }

        /// <summary>
        /// Reads as null when the base reference is not a BlockReference.
        /// </summary>
        internal new BlockReference Refrence { get => base.Refrence as BlockReference; set => base.Refrence = value; }

        public Point Position
        {
            get
            {
                return Refrence.Position.ToPoint();
            }
        }
    }
}
