/*
 * Extension methods that bridge the geometry wrapper types (Point, Vector, Curve, Entity, Matrix)
 * and their AutoCAD counterparts, and build small operations on top of that bridge. Conversions
 * unwrap Refrence to reach the AutoCAD value, or wrap an AutoCAD value with ToXObject. Move,
 * Rotate and Mirror turn their arguments into a Matrix factory result and pass it to a TransformBy
 * overload. For Entity that overload changes the entity in place; for Point and Vector the result
 * is returned. Show converts geometry to a drawable Application.Curve. GetBetween, GetSector and
 * GetBisector cut or derive lines from curves via Split, Intersect and Derivative.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Lanrarix.Application;
using Lanrarix.Application.Global;
using LanraRix.Data;

namespace Lanrarix.Geometry.Global
{
    public static class Extention
    {
        /// <summary>
        /// Wraps the AutoCAD point into a Point through ToXObject; ToSet and the private Point
        /// TransformBy use it to get back to wrapper types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point ToPoint(this Autodesk.AutoCAD.Geometry.Point3d source) => source.ToXObject<Point>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vector ToVector(this Autodesk.AutoCAD.Geometry.Vector3d source) => source.ToXObject<Vector>();

        /// <summary>
        /// Drops Z: a point (1, 2, 5) becomes the 2D point (1, 2).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Autodesk.AutoCAD.Geometry.Point2d ToPoint2d(this Point source) => new Autodesk.AutoCAD.Geometry.Point2d(source.X, source.Y);

        /// <summary>
        /// Enumerates source once, copying each Point's underlying Point3d out of Refrence into an
        /// array that seeds the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Autodesk.AutoCAD.Geometry.Point3dCollection ToCollection(this IEnumerable<Point> source)
        {
            var result1 = source.Select(p => p.Refrence).ToArray();
            var result2 = new Autodesk.AutoCAD.Geometry.Point3dCollection(result1);

            return result2;
        }

        /// <summary>
        /// Reads the collection by index, wraps each point with ToPoint and adds it in collection
        /// order; an empty collection gives an empty Set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Set<Point> ToSet(this Autodesk.AutoCAD.Geometry.Point3dCollection source)
        {
            var result = new Set<Point>();

            for (int i = 0; i < source.Count; i++)
            {
                var point = source[i];
                var point2 = point.ToPoint();

                result.Add(point2);
            }

            return result;
        }

        /// <summary>
        /// Materializes source into an array first, so a lazy sequence is enumerated once here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Autodesk.AutoCAD.Geometry.DoubleCollection ToCollection(this IEnumerable<double> source)
        {
            var result1 = source.ToArray();
            var result2 = new Autodesk.AutoCAD.Geometry.DoubleCollection(result1);

            return result2;
        }

        /// <summary>
        /// Routes the values through ToSet before adding them one at a time, so the knots added are
        /// whatever that set holds, in its enumeration order, not necessarily the raw input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Autodesk.AutoCAD.Geometry.KnotCollection ToKnotCollection(this IEnumerable<double> source)
        {
            var result = new Autodesk.AutoCAD.Geometry.KnotCollection();

            source.ToSet().ForEach(e => result.Add(e));

            return result;
        }

        /// <summary>
        /// Same pattern as the Point overload: each Vector's Vector3d is copied out through
        /// Refrence into an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Autodesk.AutoCAD.Geometry.Vector3dCollection ToCollection(this IEnumerable<Vector> source)
        {
            var result1 = source.Select(p => p.Refrence).ToArray();
            var result2 = new Autodesk.AutoCAD.Geometry.Vector3dCollection(result1);

            return result2;
        }

        /// <summary>
        /// Builds one box around all inputs from the per-axis maximum of every Maximum point and
        /// the per-axis minimum of every Minimum point. For example, boxes spanning (0,0,0)-(1,2,0)
        /// and (-1,1,0)-(3,1,5) give origin (-1,0,0) and size (4,2,5). An empty sequence makes Max
        /// throw InvalidOperationException. Each of the six Max/Min calls enumerates source again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bound Merge(this IEnumerable<Bound> source)
        {
            var max = source.Select(e => e.Maximum);
            var maxX = max.Max(e => e.X);
            var maxY = max.Max(e => e.Y);
            var maxZ = max.Max(e => e.Z);

            var min = source.Select(e => e.Minimum);
            var minX = min.Min(e => e.X);
            var minY = min.Min(e => e.Y);
            var minZ = min.Min(e => e.Z);

            var origion = new Point(minX, minY, minZ);
            var size = new Vector(maxX - minX, maxY - minY, maxZ - minZ);

            // The last two Bound arguments are always zero vectors; the inputs' own values for
            // them are never read.
            var angle = new Vector(0.0, 0.0, 0.0);
            var angle0 = new Vector(0.0, 0.0, 0.0);

            var result = new Bound(origion, size, angle, angle0);

            return result;
        }

        /// <summary>
        /// Builds an Xline through the segment's start and end points; the segment's extent is not
        /// carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Xline ToXline(this Line source)
        {
            var result = new Xline(source.StartPoint, source.EndPoint);

            return result;
        }
        /// <summary>
        /// Uses the ray's points at parameters 0.0 and 1.0 as the two points that define the Xline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Xline ToXline(this Ray source)
        {
            var p1 = source.PointAt(0.0);
            var p2 = source.PointAt(1.0);
            var result = new Xline(p1, p2);

            return result;
        }

        /// <summary>
        /// Hands the whole sequence to Composite.CreateFrom; the single-curve overload below wraps
        /// one curve in an array to reuse this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Composite ToComposite(this IEnumerable<Curve> source)
        {
            var result = Composite.CreateFrom(source);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Composite ToComposite(this Curve source)
        {
            var result = new Curve[] { source }.ToComposite();

            return result;
        }

        /// <summary>
        /// Converts each curve through ToCurve over a list copy of source; a failed conversion
        /// returns null, and that null is passed to Add as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Set<Application.Curve> ToCurves(this IEnumerable<Curve> source)
        {
            var result = new Set<Application.Curve>();

            source.ToList().ForEach(e => result.Add(e.ToCurve()));

            return result;
        }

        /// <summary>
        /// Builds an AutoCAD database curve from the Ge curve held in Refrence, then wraps it with
        /// ToXObject. Any exception from either step is swallowed and null is returned, so callers
        /// must check the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Application.Curve ToCurve(this Curve source)
        {
            Application.Curve result = null;

            try
            {
                var curve3d = Autodesk.AutoCAD.DatabaseServices.Curve.CreateFromGeCurve(source.Refrence);

                result = curve3d.ToXObject<Application.Curve>();
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Reverse of the overload above: asks the database curve for its Ge curve with GetGeCurve
        /// and wraps that; any exception also yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Curve ToCurve(this Application.Curve source)
        {
            Curve result = null;

            try
            {
                var curve3d = source.Refrence.GetGeCurve();

                result = curve3d.ToXObject<Curve>();
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Nothing is returned; the change is made by calling TransformBy on the object held in the
        /// entity's Refrence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransformBy(this Entity source, Matrix transform)
        {
            var matrix = transform.Refrence;

            source.Refrence.TransformBy(matrix);
        }

        /// <summary>
        /// Applies the same matrix to every entity of a list snapshot of source, in sequence order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TransformBy<T>(this IEnumerable<T> source, Matrix transform) where T : Entity
        {
            source.ToList().ForEach(e => e.TransformBy(transform));
        }

        /// <summary>
        /// Builds a translation matrix from the vector; moving by (1, 0, 0) shifts every point of
        /// the entity one unit along X.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move(this Entity source, Vector vector)
        {
            var matrix = Matrix.Displacement(vector);

            source.TransformBy(matrix);
        }
        /// <summary>
        /// Packs the three offsets into a Vector, so Move(e, 1, 2, 0) equals Move(e, new Vector(1,
        /// 2, 0)).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move(this Entity source, double x, double y, double z)
        {
            var vector = new Vector(x, y, z);

            source.Move(vector);
        }

        /// <summary>
        /// Rotates in place by angle, in radians as Matrix3d.Rotation takes it, about the axis
        /// through center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate(this Entity source, double angle, Vector axis, Point center)
        {
            var matrix = Matrix.Rotation(angle, axis, center);

            source.TransformBy(matrix);
        }

        /// <summary>
        /// Uses the Z axis, so the rotation runs in planes parallel to XY around center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate(this Entity source, double angle, Point center)
        {
            source.Rotate(angle, Vector.ZAxis, center);
        }

        /// <summary>
        /// Matrix3d.Mirroring with a point reflects through that point, so a point at center + v
        /// ends up at center - v.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Mirror(this Entity source, Point point)
        {
            var matrix = Matrix.Mirroring(point);

            source.TransformBy(matrix);
        }

        /// <summary>
        /// Mirrors each entity through the same point, one by one over a list copy of source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Mirror<T>(this IEnumerable<T> source, Point point) where T : Entity
        {
            source.ToList().ForEach(e => e.Mirror(point));
        }

        /// <summary>
        /// Unlike the Entity overload, source is left as is; Point3d.TransformBy yields a new value
        /// that is wrapped as a new Point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Point TransformBy(this Point source, Matrix transform)
        {
            var matrix = transform.Refrence;
            var result = source.Refrence.TransformBy(matrix);
            var result2 = result.ToPoint();

            return result2;
        }

        /// <summary>
        /// Returns source shifted by vector; (1,2,3) moved by (1,0,0) gives (2,2,3).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Move(this Point source, Vector vector)
        {
            var matrix = Matrix.Displacement(vector);
            var result = source.TransformBy(matrix);

            return result;
        }

        /// <summary>
        /// Builds the same displacement matrix and returns the result of Vector's TransformBy with
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Move(this Vector source, Vector vector)
        {
            var matrix = Matrix.Displacement(vector);
            var result = source.TransformBy(matrix);

            return result;
        }

        /// <summary>
        /// Builds a rotation matrix about the axis through center and returns the result of
        /// Vector's TransformBy with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Rotate(this Vector source, double angle, Vector axis, Point center)
        {
            var matrix = Matrix.Rotation(angle, axis, center);
            var result = source.TransformBy(matrix);

            return result;
        }

        /// <summary>
        /// Rotation about the Z axis through center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Rotate(this Vector source, double angle, Point center)
        {
            var result = source.Rotate(angle, Vector.ZAxis, center);

            return result;
        }

        /// <summary>
        /// Rotation about the Z axis through Point.Origin, with angle in radians.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Rotate(this Vector source, double angle)
        {
            var result = source.Rotate(angle, Vector.ZAxis, Point.Origin);

            return result;
        }

        /// <summary>
        /// Expresses a world point in the plane's coordinate system; PlaneToWorld below applies the
        /// inverse mapping, so a round trip returns the point up to rounding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point WorldToPlane(this Point source, Plane plane)
        {
            var matrix = Matrix.WorldToPlane(plane);
            var result = source.TransformBy(matrix);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point PlaneToWorld(this Point source, Plane plane)
        {
            var matrix = Matrix.PlaneToWorld(plane);
            var result = source.TransformBy(matrix);

            return result;
        }

        /// <summary>
        /// A color of 0 sets no Color, so the converted curve keeps its default; any other value is
        /// cast to short. A Polyline is first wrapped into a Composite. The result then goes
        /// through ToCurve to become a drawable Application.Curve before Draw is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Curve source, int color)
        {
            if (source is Polyline)
            {
                source = new Set<Curve>(new Curve[] { source }).ToComposite();
            }

            var curve = source.ToCurve();

            if (color != 0)
                curve.Color = new Color((short)color);

            curve.Draw();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Curve source)
        {
            source.Show(0);
        }

        /// <summary>
        /// Marks the point with a Circular built from the point, 0.05 and Vector.ZAxis, drawn
        /// through the Curve overload of Show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Point source, int color)
        {
            var curve = new Circular(source, 0.05, Vector.ZAxis);

            curve.Show(color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Point source)
        {
            source.Show(0);
        }

        /// <summary>
        /// Draws the vector as a Line from the origin to its tip; (3,4,0) becomes a segment from
        /// (0,0,0) to (3,4,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Vector source, int color)
        {
            var origin = Point.Origin;
            var curve = new Line(origin, source.ToPoint());

            curve.Show(color);
        }

        /// <summary>
        /// Takes piece 1 of the split at startPoint, then piece 0 of splitting that piece at
        /// endPoint. With pieces ordered along the curve, a curve from A to B split at S gives A-S
        /// and S-B, and S-B split at E gives S-E, which is returned. Fewer than two pieces from the
        /// first split, or none from the second, gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve GetBetween(this Curve source, Point startPoint, Point endPoint)
        {
            Curve result = null;

            var parts = source.Split(startPoint);
            var part = parts.ElementAtOrDefault(1);

            if (part != null)
            {
                parts = part.Split(endPoint);
                result = parts.ElementAtOrDefault(0);
            }

            return result;
        }

        /// <summary>
        /// Cuts at the first intersection with each cutter curve; ElementAt(0) throws
        /// ArgumentOutOfRangeException when a cutter does not meet source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve GetBetween(this Curve source, Curve startCurve, Curve endCurve)
        {
            var startPoint = source.Intersect(startCurve).ElementAt(0);
            var endPoint = source.Intersect(endCurve).ElementAt(0);

            var result = source.GetBetween(startPoint, endPoint);

            return result;
        }

        /// <summary>
        /// Same lookup as above, but builds a new Line between the two intersection points instead
        /// of splitting; the same exception arises if either curve misses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line GetBetween(this Xline source, Curve startCurve, Curve endCurve)
        {
            var startPoint = source.Intersect(startCurve).ElementAt(0);
            var endPoint = source.Intersect(endCurve).ElementAt(0);
            var result = new Line(startPoint, endPoint);

            return result;
        }

        /// <summary>
        /// The perpendicular of the derivative at point is read as a Point and shifted by point's
        /// position vector, giving point plus that vector. For point (2,0,0) and a perpendicular of
        /// (0,1,0), endPoint is (2,1,0), and the Xline passes through (2,1,0) and (2,0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Xline GetSector(this Line source, Point point)
        {
            var vector = source.Derivative(point);
            var curve = vector.GetPerpendicular();
            var direction = curve.ToPoint();
            var at = point.ToVector();
            var endPoint = direction.Move(at);
            var result = new Xline(endPoint, point);

            return result;
        }

        /// <summary>
        /// Applies GetSector at MidPoint; for a segment from (0,0,0) to (4,0,0), the Xline passes
        /// through (2,0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Xline GetBisector(this Line source)
        {
            var midPoint = source.MidPoint;
            var result = source.GetSector(midPoint);

            return result;
        }
    }
}
