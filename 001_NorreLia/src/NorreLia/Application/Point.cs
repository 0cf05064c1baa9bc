/*
 * Immutable value type around an AutoCAD Point3d whose coordinates, subtraction, equality and
 * hashing all defer to the native point. GetSide classifies the point against a curve using the
 * nearest curve point, the derivative there and the normal of the curve's plane.
 */
using Autodesk.AutoCAD.Geometry;
using CadObjectExtensions;
using System;

namespace NorreLia.Application
{
    [System.Diagnostics.DebuggerDisplay("({" + nameof(X) + "},{" + nameof(Y) + "},{" + nameof(Z) + "})")]
    public struct Point
    {
        private readonly Autodesk.AutoCAD.Geometry.Point3d _autodeskPoint3d;


        public Point(double x, double y, double z) => _autodeskPoint3d = new Autodesk.AutoCAD.Geometry.Point3d(x, y, z);

        internal Point(Autodesk.AutoCAD.Geometry.Point3d autocadPoint3d) => _autodeskPoint3d = autocadPoint3d;


        internal Autodesk.AutoCAD.Geometry.Point3d GetNativePoint() => _autodeskPoint3d;


        public double X => GetNativePoint().X;

        public double Y => GetNativePoint().Y;

        public double Z => GetNativePoint().Z;

        /// <summary>
        /// Only an exact zero Z makes a point 2D; no tolerance is applied.
        /// </summary>
        public PointType Type => Z == 0 ? PointType.Is2d : PointType.Is3d;

        public static Point Origin => new Point(0, 0, 0);


        public static Vector operator -(Point a, Point b)
        {
            var temp = a.GetNativePoint() - b.GetNativePoint();

            return WrapperExtensions.ToVector(temp);
        }

        /// <summary>
        /// Equality defers to Point3d's == operator, and Equals reuses it for boxed points.
        /// </summary>
        public static bool operator ==(Point a, Point b) => a.GetNativePoint() == b.GetNativePoint();

        public static bool operator !=(Point a, Point b) => !(a == b);

        public override bool Equals(object obj)
        {
            if (!(obj is Point))
            {
                return false;
            }

            var point = (Point)obj;

            return this == point;
        }

        public override int GetHashCode() => GetNativePoint().GetHashCode();


        public Side GetSide(Curve curve)
        {
            var self = this;

            var p = curve.Nearest(self);

            // A point on the curve is its own nearest point, so the test ends here before a zero
            // offset vector arises.
            if (p == self)
            {
                return Side.On;
            }

            var v1 = self.GetVector() - p.GetVector();

            var v2 = curve.Derivative(p);

            var crossProd = v2 * v1;

            // A zero product means the offset from the curve runs along the tangent, and this is
            // reported as Ray rather than as a side.
            if (crossProd.Length == 0)
            {
                return Side.Ray;
            }

            var plane = Extension.GetPlane(curve);

            var normal = plane.Normal;

            var isOnSameDirecion = crossProd.IsCodirectionalTo(normal);

            plane.Dispose();

            // Example: a line along +X in a plane with normal +Z and the point (0,1,0) give
            // tangent (1,0,0) and offset (0,1,0). Their cross product (0,0,1) matches the normal,
            // so the result is Left.
            return isOnSameDirecion ? Side.Left : Side.Right;
        }

        public Vector GetVector()
        {
            var vector3d = default(Autodesk.AutoCAD.Geometry.Vector3d);

            var temp = GetNativePoint();

            var point3d = temp;

            vector3d = point3d.GetAsVector();

            return WrapperExtensions.ToVector(vector3d);
        }
    }
}
