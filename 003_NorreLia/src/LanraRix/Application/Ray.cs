/*
 * Wraps an AutoCAD ray, a half-infinite line that starts at a base point. Each property converts
 * between the library's point and vector types and the native ones on every access, and the
 * wrapper holds no state of its own.
 */
using Lanrarix.Geometry.Global;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Ray : Curve
    {
        public Ray(Lanrarix.Geometry.Global.Point basePoint, Point secondPoint)
        {
            // The native ray must exist before the setters below run, because they write through
            // Refrence.
            Refrence = new DatabaseServices.Ray();
            BasePoint = basePoint;
            SecondPoint = secondPoint;
        } 
        private Ray() : base() { }

        public Lanrarix.Geometry.Global.Point BasePoint
        {
            get
            {
                var BasePoint = Refrence.BasePoint;
                var basePoint = BasePoint.ToPoint();
                return basePoint;
            }
            set => Refrence.BasePoint = value.Refrence;
        }
        public Lanrarix.Geometry.Global.Point SecondPoint
        {
            get
            {
                var SecondPoint = Refrence.SecondPoint;
                var secondPoint = SecondPoint.ToPoint();
                return secondPoint;
            }
            set => Refrence.SecondPoint = value.Refrence;
        }
        /// <summary>
        /// AutoCAD derives the second point from the base point and this unit direction, so setting
        /// either the direction or the second point changes where the ray points.
        /// </summary>
        public Lanrarix.Geometry.Global.Vector UnitDir
        {
            get
            {
                var UnitDir = Refrence.UnitDir;
                var unitDir = UnitDir.ToVector();
                return unitDir;
            }
            set => Refrence.UnitDir = value.Refrence;
        }

        protected internal new DatabaseServices.Ray Refrence
        {
            get => base.Refrence as DatabaseServices.Ray;
            set => base.Refrence = value;
        }
    }
}
