/*
 * Wraps AutoCAD's Vector3d in a value type; each member forwards to the wrapped Refrence and turns
 * Vector3d results back into a Vector with ToVector. Operators map onto Vector3d arithmetic, with
 * * between two vectors meaning the cross product and & meaning the dot product.
 */
using Autodesk.AutoCAD.GraphicsSystem;
namespace NorreLia.Application
{
    public struct Vector
    {
        internal Autodesk.AutoCAD.Geometry.Vector3d Refrence;
        public Vector(double x, double y, double z) =>
            Refrence = new Autodesk.AutoCAD.Geometry.Vector3d(x, y, z);
        public Vector(double x, double y) : this(x, y, 0) { }
        public double X => Refrence.X;
        public double Y => Refrence.Y;
        public double Z => Refrence.Z;
        public static Vector XAxis => Autodesk.AutoCAD.Geometry.Vector3d.XAxis.ToVector();
        public static Vector YAxis => Autodesk.AutoCAD.Geometry.Vector3d.YAxis.ToVector();
        public static Vector ZAxis => Autodesk.AutoCAD.Geometry.Vector3d.ZAxis.ToVector();
        public static Vector Zero => new Vector(0, 0, 0);
        public Vector Normal => Refrence.GetNormal().ToVector();
        public double Length => Refrence.Length;

        public static Vector operator -(Vector a) => (-(a.Refrence)).ToVector();
        public static Vector operator -(Vector a, Vector b) => (a.Refrence - b.Refrence).ToVector();
        public static Vector operator +(Vector a, Vector b) => (a.Refrence + b.Refrence).ToVector();
        public static bool operator !=(Vector a, Vector b) => (a.Refrence != b.Refrence);
        public static bool operator ==(Vector a, Vector b) => (a.Refrence == b.Refrence);
        public static Vector operator *(double factor, Vector a) => (factor * (a.Refrence)).ToVector();
        public static Vector operator *(Vector a, double factor) => ((a.Refrence) * factor).ToVector();
        public static Vector operator /(Vector a, double factor) => ((a.Refrence) / factor).ToVector();
        /// <summary>
        /// Cross product, so XAxis * YAxis gives ZAxis.
        /// </summary>
        public static Vector operator *(Vector a, Vector b) => a.Refrence.CrossProduct(b.Refrence).ToVector();
        /// <summary>
        /// Dot product returned as a number rather than a vector; here &amp; is not a bitwise
        /// operation.
        /// </summary>
        public static double operator &(Vector a, Vector b) => a.Refrence.DotProduct(b.Refrence);
        /// <summary>
        /// Compares the wrapped Vector3d, matching GetHashCode below; obj is cast straight to
        /// Vector.
        /// </summary>
        public override bool Equals(object obj)
        {
            var vector = (Vector)obj;
            return Refrence.Equals(vector.Refrence);
        }
        public override int GetHashCode()
        {
            return Refrence.GetHashCode();
        }
        public double AngleOnPlane(Plane plane) => Refrence.AngleOnPlane(plane.Refrence);
        /// <summary>
        /// Angle between the two vectors in radians, from Vector3d.GetAngleTo.
        /// </summary>
        public double AngleTo(Vector vector) => Refrence.GetAngleTo(vector.Refrence);
        public bool IsCodirectionalTo(Vector vector) => Refrence.IsCodirectionalTo(vector.Refrence);
        public Vector GetPerpendicular() => Refrence.GetPerpendicularVector().ToVector();
        /// <summary>
        /// Replaces the stored value, so it changes only the variable it is called on; calling it
        /// on a copy, such as a property result, leaves the source unchanged.
        /// </summary>
        public void Rotate(double angle, Vector axis) => Refrence = Refrence.RotateBy(angle, axis.Refrence);
    }
}
