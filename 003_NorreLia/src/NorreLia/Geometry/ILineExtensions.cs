/*
 * Extension helpers for 2D segments behind ILine: angles at a shared endpoint, intersections,
 * offsets, copies, rotations and bounding corners, plus comparers for removing duplicates and
 * sorting. GetIntersections sends each line through the line-to-line GetIntersection. That method
 * finds where the two infinite lines meet using the point-and-direction overload, then accepts or
 * rejects the point by where it falls on each segment and which extension flags are set. Endpoint
 * matching goes through Comparator.CompareLength, so "same point" allows a tolerance. Every
 * transform builds a new Line and leaves the source untouched.
 */
using NorreLia.Common;
using NorreLia.Common.Document;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ILine = NorreLia.Common.Geometry.ILine;
using IPoint = NorreLia.Common.Geometry.IPoint;

namespace NorreLia.Geometry
{
    public static class ILineExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEqualityComparer<TLine> GetEqualityComparer<TLine>() where TLine : Line, new()
        {
            return new EqualLinesByPosition<TLine>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IComparer<TLine> GetComparer<TLine>() where TLine : Line, new()
        {
            return new CompareLinesByPosition<TLine>();
        }

        /// <summary>
        /// The direction from basePoint to the segment's other end. basePoint must be an endpoint,
        /// or GetOtherPoint throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAngle(this ILine source, IPoint basePoint)
        {
            return (source.GetOtherPoint(basePoint).ToVector() - basePoint.ToVector()).GetAngle();
        }

        /// <summary>
        /// Both lines must have basePoint as an endpoint. The angle is measured from baseLine's
        /// direction to source's direction, each pointing away from basePoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAngleBetween(this ILine source, ILine baseLine, IPoint basePoint)
        {
            return (baseLine.GetOtherPoint(basePoint).ToVector() - basePoint.ToVector()).GetAngleBetween(source.GetOtherPoint(basePoint).ToVector() - basePoint.ToVector());
        }

        /// <summary>
        /// Meets the infinite line through source with a ray from point along direction; when
        /// bothSides is set, the full line through point is used instead of the ray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetIntersection(this ILine source, IPoint point, Vector direction, bool bothSides = false)
        {
            var dv = direction.GetUnit();
            var normal = source.GetNormal();
            // Turning the direction the same way as the normal makes this a test that the
            // direction is parallel to source, which has no single crossing.
            if (dv.Rotate(Direction.Counterclockwise).IsParallelTo(normal))
                return null;

            // Steps from point along the unit direction by the point-to-line distance divided by
            // the & product of direction and normal.
            var dpd = point.ToVector() + dv * (point.DistanceTo(source) / (dv & normal));
            if (bothSides)
                return dpd.ToPoint();
            // For a one-sided ray, keep the hit only when it lies forward along direction.
            return ((dpd - point.ToVector()) & dv) > 0d ? dpd.ToPoint() : null;
        }

        /// <summary>
        /// Two segments cross only if the point where their infinite lines meet passes the
        /// extension flags for its position on each segment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetIntersection(this ILine source, ILine line, IntersectLineExtension extension)
        {
            // Parallel lines, including collinear overlapping ones, give null.
            if (source.IsParallelTo(line))
                return null;
            var intersection = source.GetIntersection(line.StartPoint, line.ToVector(), true);
            // A point inside the segment falls through the switch and is accepted. A point at an
            // endpoint or on an extension needs at least one of the flags tested in its case.
            switch (intersection.Position(source))
            {
                case PointPositionVersusLine.OnLineStartExtension:
                    if ((extension & IntersectLineExtension.Extend1stStartPoint) == 0)
                        return null;
                    break;

                case PointPositionVersusLine.OnLineStartPoint:
                    if ((extension & (IntersectLineExtension.Extend2ndStartPoint | IntersectLineExtension.Extend2ndStartExtension)) == 0)
                        return null;
                    break;

                case PointPositionVersusLine.OnLineEndPoint:
                    if ((extension & (IntersectLineExtension.Extend2ndEndPoint | IntersectLineExtension.Extend2ndEndExtension)) == 0)
                        return null;
                    break;

                case PointPositionVersusLine.OnLineEndExtension:
                    if ((extension & IntersectLineExtension.Extend1stEndPoint) == 0)
                        return null;
                    break;
            }
            switch (intersection.Position(line))
            {
                case PointPositionVersusLine.OnLineStartExtension:
                    if ((extension & IntersectLineExtension.Extend2ndStartPoint) == 0)
                        return null;
                    break;

                case PointPositionVersusLine.OnLineStartPoint:
                    if ((extension & (IntersectLineExtension.Extend1stStartPoint | IntersectLineExtension.Extend1stStartExtension)) == 0)
                        return null;
                    break;

                case PointPositionVersusLine.OnLineEndPoint:
                    if ((extension & (IntersectLineExtension.Extend1stEndPoint | IntersectLineExtension.Extend1stEndExtension)) == 0)
                        return null;
                    break;

                case PointPositionVersusLine.OnLineEndExtension:
                    if ((extension & IntersectLineExtension.Extend2ndEndPoint) == 0)
                        return null;
                    break;
            }

            return intersection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point[] GetIntersections(this ILine source, ILine[] lines, IntersectLineExtension extension)
        {
            // Non-crossing lines give null and are dropped by OfType. Points that coincide within
            // tolerance are merged, and the rest are ordered by the point comparer built on
            // source's start point.
            var points =
                lines.Select((line => source.GetIntersection(line, extension))).OfType<Point>().Distinct<Point>(IPointExtensions.GetEqualityComparer<Point>()).ToList();
            points.Sort(IPointExtensions.GetComparer<Point>(source.StartPoint));

            return points.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsParallelTo(this ILine source, ILine line)
        {
            return source.ToVector().IsParallelTo(line.ToVector());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LineWhichPoint IsWhichPoint(this ILine source, IPoint point)
        {
            // The start is checked first, so on a zero-length line a matching point counts as
            // StartPoint.
            return Comparator.CompareLength(source.StartPoint.DistanceTo(point), 0d) == 0
                ? LineWhichPoint.StartPoint
                : (Comparator.CompareLength(source.EndPoint.DistanceTo(point), 0d) == 0 ? LineWhichPoint.EndPoint : LineWhichPoint.None);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPoint GetOtherPoint(this ILine source, IPoint point)
        {
            // Throws a plain Exception when point matches neither endpoint within tolerance.
            switch (source.IsWhichPoint(point))
            {
                case LineWhichPoint.StartPoint:
                    return source.EndPoint;

                case LineWhichPoint.EndPoint:
                    return source.StartPoint;

                default:
                    throw new Exception("نقطه پیدا نشد.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetLength(this ILine source)
        {
            return source.ToVector().Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetMidPoint(this ILine source)
        {
            // The average of the endpoints: (0,0) and (4,2) give (2,1).
            return ((source.StartPoint.ToVector() + source.EndPoint.ToVector()) / 2.0).ToPoint();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Copy(this ILine source, Vector vector)
        {
            return new Line(source.StartPoint.Copy(vector), source.EndPoint.Copy(vector));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Rotate(this ILine source, IPoint basePoint, double angle)
        {
            return new Line(source.StartPoint.Rotate(basePoint, angle), source.EndPoint.Rotate(basePoint, angle));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector GetNormal(this ILine source)
        {
            // Unit direction from start to end, rotated counterclockwise. Offset, GetSidePoint and
            // the intersection code all depend on which side this picks.
            return source.ToVector().GetUnit().Rotate(Direction.Counterclockwise);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetSidePoint(this ILine source, double toleranceFactor)
        {
            // A point just off the midpoint, toleranceFactor × 1E-06 away on the normal side. A
            // factor of 5 gives 5E-06, and a negative factor puts the point on the other side.
            return source.GetMidPoint().Copy(source.GetNormal() * toleranceFactor * 1E-06);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetTopRight(this ILine source)
        {
            // Corner of the axis-aligned box: (5,1) and (2,7) give top-right (5,7); GetBottomLeft
            // gives (2,1).
            return new Point(Math.Max(source.StartPoint.X, source.EndPoint.X), Math.Max(source.StartPoint.Y, source.EndPoint.Y));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetBottomLeft(this ILine source)
        {
            return new Point(Math.Min(source.StartPoint.X, source.EndPoint.X), Math.Min(source.StartPoint.Y, source.EndPoint.Y));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector ToVector(this ILine source)
        {
            // End minus start, the vector behind the length, parallel, normal and intersection
            // calculations.
            return source.EndPoint.ToVector() - source.StartPoint.ToVector();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector GetOffsetVector(this ILine source, ILine line, double d1, double d2)
        {
            var unit1 = source.ToVector().GetUnit();
            var unit2 = line.ToVector().GetUnit();
            // Parallel directions take the simpler branch, a shift of d1 against source's normal.
            // Otherwise the two unit directions are weighted by d2 and d1 and divided by unit1 *
            // unit2.
            return unit1.IsParallelTo(unit2) ? -source.GetNormal() * d1 : (d2 * unit1 - d1 * unit2) / (unit1 * unit2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Offset(this ILine source, double distance)
        {
            // Both endpoints move the same distance along the normal; a negative distance moves
            // them to the opposite side.
            var vector = source.GetNormal() * distance;
            return new Line((source.StartPoint.ToVector() + vector).ToPoint(),
                (source.EndPoint.ToVector() + vector).ToPoint());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Reverse(this ILine source)
        {
            // Swaps the endpoints, which flips the direction and so the side GetNormal points to.
            return new Line(source.EndPoint.ToPoint(), source.StartPoint.ToPoint());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw(this ILine source, IDrawing drawing)
        {
            drawing.AddEntity(source);
        }

        /// <summary>
        /// Lines match when their endpoints match in either order, so a reversed line equals the
        /// original.
        /// </summary>
        public class EqualLinesByPosition<TLine> : IEqualityComparer<TLine> where TLine : Line, new()
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(TLine line1, TLine line2)
            {
                IEqualityComparer<Point> equalityComparer = IPointExtensions.GetEqualityComparer<Point>();
                return (equalityComparer.Equals(line1.StartPoint, line2.StartPoint) && equalityComparer.Equals(line1.EndPoint, line2.EndPoint))
                    || (equalityComparer.Equals(line1.StartPoint, line2.EndPoint) && equalityComparer.Equals(line1.EndPoint, line2.StartPoint));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(TLine line)
            {
                // Every line gets the same hash, so hash-based collections fall back to comparing
                // pairs with Equals.
                return 0;
            }
        }

        /// <summary>
        /// Nulls sort last. Otherwise lines with the larger bottom-left X come first, and when
        /// those X values tie within tolerance, the line whose unit direction has the larger
        /// absolute X, the more horizontal one, comes first.
        /// </summary>
        private class CompareLinesByPosition<TLine> : IComparer<TLine> where TLine : Line, new()
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare(TLine line1, TLine line2)
            {
                if (null == (object)line1 && null == (object)line2)
                    return 0;
                if (null == (object)line1)
                    return 1;
                if (null == (object)line2)
                    return -1;
                // For example, bottom-left X of 5 and 2 gives d = 3, so the comparer returns -1
                // and line1 sorts ahead.
                var d = line1.GetBottomLeft().X - line2.GetBottomLeft().X;
                switch (Comparator.CompareLength(d, 0d))
                {
                    case -1:
                        return 1;

                    case 1:
                        return -1;
                    default:
                        return -Math.Abs(line1.ToVector().GetUnit().X).CompareTo(Math.Abs(line2.ToVector().GetUnit().X));
                }
            }
        }
    }
}
