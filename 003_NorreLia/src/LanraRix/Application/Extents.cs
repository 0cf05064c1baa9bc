/*
 * Gives a read-only wrapper over an AutoCAD Extents3d box that exposes its two corners as library
 * points.
 */
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
    public class Extents : XObject
    {
        private Extents() { }

        internal new Autodesk.AutoCAD.DatabaseServices.Extents3d Refrence
        {
            // Extents3d is a struct, so this is an unboxing cast that throws instead of returning
            // null.
            get => (Autodesk.AutoCAD.DatabaseServices.Extents3d)base.Refrence;
            set => base.Refrence = value;
        }

        public Geometry.Global.Point MaxPoint
        {
            get => Refrence.MaxPoint.ToPoint();
        }

        public Geometry.Global.Point MinPoint
        {
            get => Refrence.MinPoint.ToPoint();
        }
    }
}
