/*
 * Wraps an AutoCAD Vector3d in a value type so callers can do vector arithmetic without handling
 * AutoCAD geometry types directly. Each operator and method takes the Geometry field of its
 * operands, calls the matching Vector3d operation, and passes any vector result back through
 * WrapperExtensions.ToVector, while scalar results such as lengths, angles and dot products are
 * returned as they are. Rotate is the only method that changes an existing value, by replacing
 * Geometry in place; the others return new values.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using CadObjectExtensions;

namespace NorreLia.Application {
    public struct Vector {
        /// <summary>
        /// The wrapped AutoCAD vector. A default(Vector) leaves it with all components at zero, so
        /// it has the same components as Zero.
        /// </summary>
        internal Autodesk.AutoCAD.Geometry.Vector3d Geometry;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector(double x, double y, double z) {
            Geometry = new Autodesk.AutoCAD.Geometry.Vector3d(x, y, z);
        }

        public double X => Geometry.X;
        public double Y => Geometry.Y;
        public double Z => Geometry.Z;


        public static Vector XAxis => WrapperExtensions.ToVector(Autodesk.AutoCAD.Geometry.Vector3d.XAxis);
        public static Vector YAxis => WrapperExtensions.ToVector(Autodesk.AutoCAD.Geometry.Vector3d.YAxis);
        public static Vector ZAxis => WrapperExtensions.ToVector(Autodesk.AutoCAD.Geometry.Vector3d.ZAxis);
        public static Vector Zero => new Vector(0, 0, 0);
        /// <summary>
        /// Unit vector with the same direction, taken from Vector3d.GetNormal. The wrapped vector
        /// itself is left unchanged.
        /// </summary>
        public Vector Normal {
            get {
                var normal = Geometry.GetNormal();
                var result = WrapperExtensions.ToVector(normal);
                return result;
            }
        }

        public double Length => Geometry.Length;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector operator -(Vector a) {
            // Negates every component, so (1, -2, 3) becomes (-1, 2, -3).
            var _0 = a.Geometry;
            var _1 = -_0;
            var _res = WrapperExtensions.ToVector(_1);
            return _res;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector operator -(Vector a, Vector b) {
            var _0 = a.Geometry;
            var _1 = b.Geometry;
            var _2 = _0 - _1;
            var _res = WrapperExtensions.ToVector(_2);
            return _res;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector operator +(Vector a, Vector b) {
            var _0 = a.Geometry;
            var _1 = b.Geometry;
            var _2 = _0 + _1;
            var _res = WrapperExtensions.ToVector(_2);
            return _res;
        }

        /// <summary>
        /// Both equality operators defer to Vector3d's own operators on the wrapped values, so they
        /// compare exactly as Vector3d does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator !=(Vector a, Vector b) {
            var _a = a.Geometry;
            var _b = b.Geometry;
            var _res = _a != _b;
            return _res;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator ==(Vector a, Vector b) {
            var _a = a.Geometry;
            var _b = b.Geometry;
            var _res = _a == _b;
            return _res;
        }

        /// <summary>
        /// Scaling is defined for both operand orders, so 2 * v and v * 2 give the same result: (1,
        /// 2, 3) becomes (2, 4, 6).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector operator *(double factor, Vector a) {
            var _0 = a.Geometry;
            var _1 = factor * _0;
            var _res = WrapperExtensions.ToVector(_1);
            return _res;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector operator *(Vector a, double factor) {
            var _0 = a.Geometry;
            var _1 = _0 * factor;
            var _res = WrapperExtensions.ToVector(_1);
            return _res;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector operator /(Vector a, double factor) {
            var _0 = a.Geometry;
            var _1 = _0 / factor;
            var _res = WrapperExtensions.ToVector(_1);
            return _res;
        }
        /// <summary>
        /// Multiplying two vectors gives the cross product, not a componentwise product. For
        /// example, XAxis * YAxis gives ZAxis, and YAxis * XAxis gives its negation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector operator *(Vector a, Vector b) {
            var _0 = a.Geometry;
            var _1 = b.Geometry;
            var _2 = _0.CrossProduct(_1);
            var _res = WrapperExtensions.ToVector(_2);
            return _res;
        }
        /// <summary>
        /// The &amp; operator is the dot product and returns a scalar. For example, XAxis &amp;
        /// YAxis is 0, and v &amp; v equals Length squared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double operator &(Vector a, Vector b) {
            var _0 = a.Geometry;
            var _1 = b.Geometry;
            var _2 = _0.DotProduct(_1);
            return _2;
        }

        /// <summary>
        /// Unboxes obj as a Vector and compares the wrapped vectors with Vector3d.Equals.
        /// GetHashCode below hashes the same wrapped value, which keeps the two consistent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj) {
            var _0 = (Vector)obj;
            var _1 = _0.Geometry;
            var _2 = Geometry.Equals(_1);
            return _2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode() {
            return Geometry.GetHashCode();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double AngleOnPlane(Plane plane) {
            // Converts the wrapper plane to its native AutoCAD plane and lets
            // Vector3d.AngleOnPlane measure the angle against it.
            var _0 = (Autodesk.AutoCAD.Geometry.Plane)plane.GetNativePlane();
            double _1 = Geometry.AngleOnPlane(_0);
            var _res = _1;
            return _res;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double AngleTo(Vector vector) {
            var _0 = vector.Geometry;
            // Returns the angle between the two directions in radians, as computed by
            // Vector3d.GetAngleTo.
            var _1 = Geometry.GetAngleTo(_0);
            return _1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsCodirectionalTo(Vector vector) {
            var _res = Geometry.IsCodirectionalTo(vector.Geometry);
            return _res;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector GetPerpendicular() {
            var _0 = Geometry.GetPerpendicularVector();
            var _1 = WrapperExtensions.ToVector(_0);
            return _1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Rotate(double angle, Vector axis) {
            Geometry = Geometry.RotateBy(angle, axis.Geometry);
        }


    }
}
