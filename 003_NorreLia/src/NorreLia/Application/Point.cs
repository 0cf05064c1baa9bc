/*
 * An immutable value type over a host 3D point, with its coordinates, equality and subtraction all
 * delegated to the host. GetSide classifies the point against a curve using the nearest curve
 * point, the curve's derivative there and the normal of the curve's plane.
 */
using System;

using AcadPoint3d = Autodesk.AutoCAD.Geometry.Point3d;
using AcadVector3d = Autodesk.AutoCAD.Geometry.Vector3d;
using AcadValues = Autodesk.AutoCAD.Geometry.Tolerance;
using System.Diagnostics;

namespace NorreLia.Application
{
    [DebuggerDisplay("({X},{Y},{Z})")]
    public struct Point
    {
        /// <summary>
        /// Set only in the constructors; default(Point) holds (0,0,0).
        /// </summary>
        private readonly AcadPoint3d _Refrence;

        public Point(double x, double y, double z = 0)
        {
            _Refrence = new AcadPoint3d(x, y, z);
        }
        internal Point(AcadPoint3d autocadPoint3d)
        {
            _Refrence = autocadPoint3d;
        }

        internal AcadPoint3d Refrence
        {
            get
            {
                return _Refrence;
            }
        }

        public double X { get => Refrence.X; }
        public double Y { get => Refrence.Y; }
        public double Z { get => Refrence.Z; }

        /// <summary>
        /// Any non-zero Z, however small, makes the point three-dimensional; only exactly 0 keeps
        /// it two-dimensional.
        /// </summary>
        public PointType Type { get => Z != 0 ? PointType.ThreeDimensional : PointType.TwoDimensional; }

        public static Point Origin { get => new Point(0, 0, 0); }

        /// <summary>
        /// The vector runs from b to a: (3,4,0) - (1,1,0) gives (2,3,0).
        /// </summary>
        public static Vector operator -(Point a, Point b)
        {
            var result = a.Refrence - b.Refrence;
            return result.ToVector();
        }
        public static bool operator ==(Point a, Point b)
        {
            return a.Refrence == b.Refrence;
        }
        public static bool operator !=(Point a, Point b)
        {
            return !(a == b);
        }
        public override bool Equals(object obj)
        {
            // A null or non-Point argument makes this unboxing cast throw.
            var _obj = (Point)obj;

            return this == _obj;
        }

        public override int GetHashCode()
        {
            return Refrence.GetHashCode();
        }

        public Side GetSide(Curve curve)
        {
            var target = this;
            var resalt = Side.NotDetected;

            // If the point equals its nearest curve point, the result is On. Otherwise the offset
            // from that nearest point is combined with the curve's derivative there through
            // Vector's `*` operator.
            var point = curve.Nearest(target);

            if (point == target)
                return Side.On;

            var vector = (target.GetVector() - point.GetVector());
            
            var direction = curve.Derivative(point);

            var crossProduct = direction * vector;

            // A zero-length product gives Ray. Otherwise the product is compared with the curve
            // plane's normal: if they are codirectional the result is -1 cast to Side, and if not
            // it is 1.
            if (crossProduct.Length == 0)
            {
                resalt = Side.Ray;
            }
            else
            {
                var plane = curve.GetPlane();
                var planeVector = plane.Normal;

                resalt = (Side)(crossProduct.IsCodirectionalTo(planeVector) ? -1 : 1);

                // GetPlane hands back a plane this method owns, so it is disposed once its normal
                // has been read.
                plane.Dispose();
            }

            return resalt;
        }

        public Vector GetVector()
        {
            // This is the position vector from the origin, so the point (2,5,1) becomes the vector
            // (2,5,1).
            var result = Refrence.GetAsVector();
            return result.ToVector();
        }
    }
}
