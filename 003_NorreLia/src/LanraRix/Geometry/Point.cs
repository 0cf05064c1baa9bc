/*
 * Wraps an AutoCAD Point3d as a Point. Each query or operation reads the wrapped value through the
 * private Reference accessor and calls the matching Point3d member. Any Point3d or Vector3d result
 * is turned back into a Point or Vector through Ref<T>, and Vector, Plane or Matrix arguments are
 * unwrapped the same way before the call. Because Point3d is a value type, Add, Subtract,
 * Transform and the projections return new points and leave the instance as it was. One shared
 * Origin is built once in the static constructor.
 */
namespace LanraRix.Geometry
{
    public partial class Point : Geometric
    {     
        /// <summary>
        /// Set only by the static constructor and returned unchanged by Origin, so every caller
        /// gets the same instance.
        /// </summary>
        static Point origin;
     
        /// <summary>
        /// Builds a Point3d from the coordinates and passes it to the protected constructor, which
        /// hands it to the base class.
        /// </summary>
        public Point(double x, double y, double z) : this(new Autodesk.AutoCAD.Geometry.Point3d(x, y, z)) { }
        protected Point(object reference) : base(reference) => Initialize();

        /// <summary>
        /// Z is fixed at 0, so (2, 5) becomes (2, 5, 0).
        /// </summary>
        public Point(double x, double y) : this(x, y, 0) { }

        private Autodesk.AutoCAD.Geometry.Point3d Reference => this.Ref<Autodesk.AutoCAD.Geometry.Point3d>();

        private void Initialize()
        {

        }

        /// <summary>
        /// Hides the inherited indexer; index 0, 1 and 2 read X, Y and Z of the wrapped Point3d.
        /// </summary>
        public new double this[int i] { get => Reference[i]; }

        public static Point Origin => origin;

        public double X { get => Reference.X; }

        public double Y { get => Reference.Y; }

        public double Z { get => Reference.Z; }

        public Point Add(Vector vector)
        {
            var _vector = vector.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var _point = Reference.Add(_vector);
            var result = _point.Ref<Point>();
            return result;
        }
      
        public Point Subtract(Vector vector)
        {
            var _vector = vector.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var _point = Reference.Subtract(_vector);
            var result = _point.Ref<Point>();
            return result;
        }

        public Vector ToVector()
        {
            var _vector3d = Reference.GetAsVector();
            var result = _vector3d.Ref<Vector>();
            return result;
        }
     
        /// <summary>
        /// Straight-line distance: from (0, 0, 0) to (3, 4, 0) it returns 5.
        /// </summary>
        public double DistanceTo(Point point)
        {
            var _point = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var result = Reference.DistanceTo(_point);
            return result;
        }

        /// <summary>
        /// Projects a point onto a plane along a normal that is orthogonal to that plane.
        /// </summary>
        /// <param name="plane">The plane that defines the projection.</param>
        /// <returns>Returns the projected point.</returns>
		public Point OrthoProject(Space3D.Plane plane)
        {
            var _plane = plane.Ref<Autodesk.AutoCAD.Geometry.Plane>();
            var _point = Reference.OrthoProject(_plane);
            var result = _point.Ref<Point>();
            return result;
        }

        /// <summary>
        /// Projects a point onto a plane along a given projection vector.
        /// </summary>
        public Point Project(Space3D.Plane plane, Vector vector)
        {
            var _plane = plane.Ref<Autodesk.AutoCAD.Geometry.Plane>();
            var _vector = vector.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var _point = Reference.Project(_plane, _vector);
            var result = _point.Ref<Point>();
            return result;
        }

        /// <summary>
        /// Transforms the point by the specified matrix.
        /// </summary>
        /// <param name="leftSide">The transformation matrix</param>
        /// <returns>Returns the new transformed object.</returns>
        public Point Transform(Matrix leftSide)
        {
            // Point3d.TransformBy applies the whole matrix, so translations in it move the result
            // as well as rotating or scaling it.
            var _matrix3d = leftSide.Ref<Autodesk.AutoCAD.Geometry.Matrix3d>();
            var _point = Reference.TransformBy(_matrix3d);
            var result = _point.Ref<Point>();
            return result;
        }

        public static Point operator +(Point a, Vector b)
        {
            var _point = a.Reference + b.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var result = _point.Ref<Point>();
            return result;                  
        }

        /// <summary>
        /// The difference points from b to a: (3, 4, 0) - (1, 1, 0) gives the vector (2, 3, 0), and
        /// b + that vector gives a back.
        /// </summary>
        public static Vector operator -(Point a, Point b)
        {
            var _vector = a.Reference - b.Reference;
            var result = _vector.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// Uses Point3d's own equality on the wrapped values rather than comparing the wrapper
        /// objects, so two separate Points at the same coordinates compare equal.
        /// </summary>
        public static bool operator ==(Point a, Point b)
        {
            var result = a.Reference == b.Reference;
            return result;
        }

        public static bool operator !=(Point a, Point b)
        {
            var result = a.Reference != b.Reference;
            return result;
        }

        static Point()
        {
            origin = Autodesk.AutoCAD.Geometry.Point3d.Origin.Construct<Point>();
        }
    }
}
