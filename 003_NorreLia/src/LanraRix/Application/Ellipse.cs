/*
 * Builds an AutoCAD ellipse from the library's point and vector types and exposes its center as
 * read-only.
 */
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
    public class Ellipse : Curve
    {
        /// <summary>
        /// radiusRatio is the minor axis length over the major axis length, so 0.5 with a 10-unit
        /// major axis gives a 5-unit minor axis; the two angles bound the arc, and 0 to 2π gives a
        /// full ellipse.
        /// </summary>
        public Ellipse(Geometry.Global.Point center, Geometry.Global.Vector unitNormal, Geometry.Global.Vector majorAxis, double radiusRatio, double startAngle, double endAngle)
        {
            var _center = center.Refrence;
            var _unitNormal = unitNormal.Refrence;
            var _majorAxis = majorAxis.Refrence;
            Refrence = new Autodesk.AutoCAD.DatabaseServices.Ellipse(_center, _unitNormal, _majorAxis, radiusRatio, startAngle, endAngle);
        }

        private Ellipse() { }

        protected internal new Autodesk.AutoCAD.DatabaseServices.Ellipse Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Ellipse;
            set => base.Refrence = value;
        }

        public Geometry.Global.Point Center
        {
            get
            {
                var result = Refrence.Center.ToPoint();
                return result;
            }
        }
    }
}
