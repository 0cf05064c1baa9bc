/*
 * Wraps an AutoCAD database circle. The constructors chain down to a unit circle at the origin
 * about the Z axis, and every property reads and writes the wrapped object through the private
 * AutoCADCircle cast.
 */
using System.Diagnostics;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
    [DebuggerDisplay("Circle({Radius},({Center.X},{Center.Y},{Center.Z}))")]
    public partial class Circle : Curve
    {
        public Circle(Point center, double radius, Vector normal)
        {
            var centerPoint = center.Refrence;
            var normalVector = normal.Refrence;
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.Circle(centerPoint, normalVector, radius);
        }

        public Circle(Point center, double radius) : this(center, radius, Vector.ZAxis) { }

        public Circle(double radius) : this(Point.Origin, radius) { }

        public Circle() : this(1)
        {
        }

        internal Circle(Autodesk.AutoCAD.DatabaseServices.Circle AutoCADCircle) 
        {
            this.Refrence = AutoCADCircle;
        }

        public Point Center
        {
            get
            {
                return AutoCADCircle.Center.ToPoint();
            }
            set { AutoCADCircle.Center = value.Refrence; }
        }

        public double Radius
        {
            get
            {
                return AutoCADCircle.Radius;
            }
            set { AutoCADCircle.Radius = value; }
        }

        public double Diameter
        {
            get
            {
                return AutoCADCircle.Diameter;
            }
            // Radius and Diameter share one stored size, so setting a diameter of 10 reads back a
            // radius of 5.
            set { AutoCADCircle.Diameter = value; }
        }

        /// <summary>
        /// Casts the base reference on each use, so all three properties follow whatever object
        /// Refrence holds at that moment.
        /// </summary>
        private Autodesk.AutoCAD.DatabaseServices.Circle AutoCADCircle { get { return Refrence as Autodesk.AutoCAD.DatabaseServices.Circle; } }
    }
}
