/*
 * Wraps an AutoCAD construction line, which runs infinitely in both directions through its base
 * point. Its properties convert between the library's and the native point and vector types on
 * each access, and keep no state of their own.
 */
using Lanrarix.Geometry.Global;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Xline : Curve
    {
        public Xline(Lanrarix.Geometry.Global.Point basePoint, Point secondPoint)
        {
            // The native line is created first, because the property setters below write through
            // Refrence.
            Refrence = new DatabaseServices.Xline();
            BasePoint = basePoint;
            SecondPoint = secondPoint;
        }
        private Xline() : base() { }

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
        /// either one changes the other.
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

        protected internal new DatabaseServices.Xline Refrence
        {
            get => base.Refrence as DatabaseServices.Xline;
            set => base.Refrence = value;
        }
    }
}
