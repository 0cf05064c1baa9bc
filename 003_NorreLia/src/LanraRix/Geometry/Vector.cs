/*
 * Wraps an AutoCAD Vector3d as a Vector, the same way Point wraps Point3d. Each member reads the
 * wrapped value through Reference, calls the matching Vector3d member or operator, and wraps any
 * Vector3d result back through Ref<Vector>. Because Vector3d is a value type, all arithmetic
 * returns a new Vector and leaves the operands unchanged. Three shared axis vectors are built once
 * in the static constructor.
 */
namespace LanraRix.Geometry
{
    public partial class Vector : Geometric
    {
        /// <summary>
        /// xAxis, yAxis and zAxis are assigned only in the static constructor and returned by the
        /// matching properties, so each property hands out one shared instance.
        /// </summary>
        static Vector xAxis;

        static Vector yAxis;
        
        static Vector zAxis;
                
        public Vector(double x, double y, double z) : this(new Autodesk.AutoCAD.Geometry.Vector3d(x, y, z)) { }
        protected Vector(object reference) : base(reference) => Initialize();

        /// <summary>
        /// Z is fixed at 0, so (1, 2) becomes (1, 2, 0).
        /// </summary>
        public Vector(double x, double y) : this(x, y, 0) { }

        private Autodesk.AutoCAD.Geometry.Vector3d Reference => this.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();

        private void Initialize()
        {

        }

        public new double this[int i] { get => Reference[i]; }

        public double X { get => Reference.X; }

        public double Y { get => Reference.Y; }

        public double Z { get => Reference.Z; }

        /// <summary>
        /// Euclidean length: (3, 4, 0) gives 5.
        /// </summary>
        public double Length { get => Reference.Length; }

        public static Vector XAxis => xAxis;

        public static Vector YAxis => yAxis;

        public static Vector ZAxis => zAxis;

        /// <summary>
        /// Unsigned angle in radians between the two vectors, from 0 to π; XAxis to YAxis gives π/2
        /// in either order.
        /// </summary>
        public double GetAngleTo(Vector vector)
        {
            var _vector3d = vector.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var result = Reference.GetAngleTo(_vector3d);
            return result;
        }

        /// <summary>
        /// Signed variant: the angle is measured around the reference vector, from 0 up to 2π.
        /// XAxis to YAxis gives π/2 around ZAxis and 3π/2 around its negation.
        /// </summary>
        public double GetAngleTo(Vector vector, Vector reference)
        {
            var _vector = vector.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var _reference = reference.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var result = Reference.GetAngleTo(_vector, _reference);
            return result;
        }

        /// <summary>
        /// Unwraps the Planar argument as a PlanarEntity and returns the angle that
        /// Vector3d.AngleOnPlane gives for this vector on it.
        /// </summary>
        public double AngleOnPlane(Space3D.Planar plane)
        {
            var result = Reference.AngleOnPlane(plane.Ref<Autodesk.AutoCAD.Geometry.PlanarEntity>());
            return result;
        }

        /// <summary>
        /// This function computes and returns the projection of the vector on to the
        /// plane normal to normal parameter and passing through the origin.  The specified normal
        /// doesn't have to have unit length.
        /// </summary>
        public Vector OrthoProjectTo(Vector normal)
        {
            var _normal = normal.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var _vector = Reference.OrthoProjectTo(_normal);
            var result = _vector.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// This function returns a normalized vector perpendicular to the instance (NOT the zero vector).
        /// </summary>
        public Vector GetPerpendicular()
        {
            var _vector = Reference.GetPerpendicularVector();
            var result = _vector.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// Unit vector in the same direction, taken from Vector3d.GetNormal; GetUnit gets a unit
        /// vector instead by dividing by Length itself.
        /// </summary>
        public Vector GetNormal()
        {
            var _vector = Reference.GetNormal();
            var result = _vector.Ref<Vector>();
            return result;
        }

        public Vector Multiply(double value)
        {
            var _vector = Reference.MultiplyBy(value);
            var result = _vector.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// The angle is in radians and turns by the right-hand rule around axis: XAxis rotated by
        /// π/2 around ZAxis gives YAxis.
        /// </summary>
        public Vector RotateBy(double angle, Vector axis)
        {
            var _axis = axis.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var _vector = Reference.RotateBy(angle, _axis);
            var result = _vector.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// This function returns the negation of the instance vector.
        /// </summary>
        public Vector Negate()
        {
            var _vector = Reference.Negate();
            var result = _vector.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// This function returns the vector divided by its length.
        /// </summary>
        public Vector GetUnit()
        {
            // Worked case: (3, 4, 0) has Length 5 and becomes (0.6, 0.8, 0).
            var result = this / Length;
            return result;
        }

        public Point ToPoint()
        {
            // Copies the three coordinates into a new Point, so the vector (1, 2, 3) becomes the
            // point (1, 2, 3).
            var result = new Point(X, Y, Z);
            return result;
        }

        public static Vector operator /(Vector a, double factor)
        {
            var _vector = a.Reference / factor;
            var result = _vector.Ref<Vector>();
            return result;
        }
        
        /// <summary>
        /// Scaling can be written either way round: v * 2 and 2 * v give the same vector, as does
        /// Multiply(2).
        /// </summary>
        public static Vector operator *(Vector a, double factor)
        {
            var _vector = a.Reference * factor;
            var result = _vector.Ref<Vector>();
            return result;
        }

        public static Vector operator *(double factor, Vector a)
        {
            var _vector = a.Reference;
            var _result = factor * _vector;
            var result = _result.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// Gives the same result as Negate, written as an operator.
        /// </summary>
        public static Vector operator -(Vector a)
        {            
            var _vector = a.Reference;
            var _result = -_vector;
            var result = _result.Ref<Vector>();
            return result;
        }

        /// <summary>
        /// Component-wise: (5, 1, 0) - (2, 1, 0) gives (3, 0, 0).
        /// </summary>
        public static Vector operator -(Vector a, Vector b)
        {
            var _a = a.Reference;
            var _b = b.Reference;
            var _result = _a - _b;
            var result = _result.Ref<Vector>();
            return result;
        }

        public static Vector operator +(Vector a, Vector b)
        {
            var _a = a.Reference;
            var _b = b.Reference;
            var _result = _a + _b;
            var result = _result.Ref<Vector>();
            return result;
        }

        static Vector()
        {
            xAxis = Autodesk.AutoCAD.Geometry.Vector3d.XAxis.Construct<Vector>();
            yAxis = Autodesk.AutoCAD.Geometry.Vector3d.YAxis.Construct<Vector>();
            zAxis = Autodesk.AutoCAD.Geometry.Vector3d.ZAxis.Construct<Vector>();
        }
    }
}
