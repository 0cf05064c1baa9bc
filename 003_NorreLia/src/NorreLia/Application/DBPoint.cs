/*
 * Wraps an AutoCAD point entity, either an existing one or a new one created at a library Point,
 * and exposes its read-only position and its thickness.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    public class DBPoint : Entity
    {
        public DBPoint()
        { }

        internal DBPoint(Autodesk.AutoCAD.DatabaseServices.DBPoint refrence)
        {
            this.Refrence = refrence;
        }

        internal DBPoint(Point point)
        {
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.DBPoint(point.Refrence);
        }

        /// <summary>
        /// Reads as null when the base reference is not an AutoCAD DBPoint, so Position and
        /// Thickness need a reference set through one of the internal constructors.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.DBPoint Refrence { get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.DBPoint; set => base.Refrence = value; }

        public Point Position
        {
            get
            {
                return Refrence.Position.ToPoint();
            }
        }

        public double Thickness
        {
            get
            {
                return Refrence.Thickness;
            }
            set
            {
                this.Refrence.Thickness = value;
            }
        }
    }
}
