/*
 * Wraps an AutoCAD CircularArc3d and exposes its center, radius, orientation vectors and angles as
 * read-only values converted to Point, Vector or double.
 */
namespace LanraRix.Geometry.Space3D
{
    public class Circular : Curve
    {

        /// <summary>
        /// The center, normal and radius overload of CircularArc3d makes a full circle, so
        /// StartAngle is 0 and EndAngle is 2π.
        /// </summary>
        public Circular(Point center, Vector normal, double radius) : this(new Autodesk.AutoCAD.Geometry.CircularArc3d(center.Ref<Autodesk.AutoCAD.Geometry.Point3d>(), normal.Ref<Autodesk.AutoCAD.Geometry.Vector3d>(), radius)) { }
        protected Circular(object reference) : base(reference) => Initialize();

        private Autodesk.AutoCAD.Geometry.CircularArc3d Reference => this.Ref<Autodesk.AutoCAD.Geometry.CircularArc3d>();

        private void Initialize()
        {

        }

        public Point Center { get => Reference.Center.Ref<Point>(); }

        public double Radius { get => Reference.Radius; }

        public Vector ReferenceVector { get => Reference.ReferenceVector.Ref<Vector>(); }

        public Vector Normal { get => Reference.Normal.Ref<Vector>(); }

        /// <summary>
        /// Angles are in radians, measured from ReferenceVector around Normal.
        /// </summary>
        public double StartAngle { get => Reference.StartAngle; }

        public double EndAngle { get => Reference.EndAngle; }
    }
}
