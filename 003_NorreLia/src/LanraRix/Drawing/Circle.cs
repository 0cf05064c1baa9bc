/*
 * Wraps an AutoCAD database circle and converts its centre and normal into the library's Point and
 * Vector types. Radius is the only property that can be set.
 */
using LanraRix.Application;
using Point = LanraRix.Geometry.Point;
using Vector = LanraRix.Geometry.Vector;
using Autodesk.AutoCAD.DatabaseServices;

namespace LanraRix.Drawing
{
    public class Circle : Curve
    {

        /// <summary>
        /// The normal is fixed to the Z axis, so a circle built here lies parallel to the XY plane
        /// at the height of its centre.
        /// </summary>
        public Circle(Point center, double radius) : this(new Autodesk.AutoCAD.DatabaseServices.Circle(center.Ref<Autodesk.AutoCAD.Geometry.Point3d>(), Autodesk.AutoCAD.Geometry.Vector3d.ZAxis, radius)) { }
        protected Circle(object referene) : base(referene)
        {
            Initialize();
        }

        private global::Autodesk.AutoCAD.DatabaseServices.Circle Reference { get { return Ref<global::Autodesk.AutoCAD.DatabaseServices.Circle>(); } }

        private void Initialize()
        {

        }


        public Point Center { get { return Reference.Center.Ref<Point>(); } }
        public Vector Normal { get { return Reference.Normal.Ref<Geometry.Vector>(); } }

        /// <summary>
        /// Diameter and Circumference are read from the same underlying circle, so setting Radius
        /// changes what they report.
        /// </summary>
        public double Radius { get { return Reference.Radius; } set { Reference.Radius = value; } }
        public double Diameter { get { return Reference.Diameter; } }
        public double Circumference { get { return Reference.Circumference; } }
        public double Thickness { get { return Reference.Thickness; } }

    }
}
