/*
 * Extension methods give IPoint values geometric operations (conversion, distances, mirroring,
 * rotation, translation, perpendicular projection and classification against lines, polylines and
 * regions), and factory methods hand out comparers for sorting and deduplicating points. Most
 * operations turn points into Vector with ToVector, do vector arithmetic, and wrap the result in a
 * new Point, so inputs are not changed. The private comparer picks one static comparison routine
 * in its constructor and keeps it as a delegate. Compare deals with nulls and then calls that
 * delegate, passing the comparer itself so the routine can read the stored base point or
 * direction.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NorreLia.Common;
using NorreLia.Common.Geometry;

namespace NorreLia.Geometry
{

	public static class IPointExtensions
	{
        /// <summary>
        /// Two points count as equal when the distance between them compares as zero under
        /// CompareLength's tolerance, so nearly coincident points are treated as duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEqualityComparer<TPoint> GetEqualityComparer<TPoint>() where TPoint : class, IPoint
		{
            return new EqualPointsByPosition<TPoint>();
		}

        /// <summary>
        /// acceptTolerance picks tolerance-aware or exact coordinate comparison, and
        /// comparePointsBehavior picks which axis decides first or alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IComparer<TPoint> GetComparer<TPoint>(bool acceptTolerance, ComparePointsBehavior comparePointsBehavior) where TPoint : class, IPoint
		{
            return new ComparePointsByPosition<TPoint>(acceptTolerance, comparePointsBehavior);
		}

        /// <summary>
        /// Orders points by their distance from basePoint, with the distances compared under
        /// tolerance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IComparer<TPoint> GetComparer<TPoint>(IPoint basePoint) where TPoint : class, IPoint
		{
            return new ComparePointsByPosition<TPoint>(basePoint);
		}

        /// <summary>
        /// Orders points by how far along direction they lie; the direction is reduced to a unit
        /// vector once, in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IComparer<TPoint> GetComparer<TPoint>(Vector direction) where TPoint : class, IPoint
		{
            return new ComparePointsByPosition<TPoint>(direction);
		}

        private class EqualPointsByPosition<TPoint> : IEqualityComparer<TPoint> where TPoint : class, IPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(TPoint point1, TPoint point2)
            {
                return IPointExtensions.DistanceTo(point1, point2).CompareLength(0) == 0;
            }

            /// <summary>
            /// One constant for every point keeps hashing consistent with the tolerance-based
            /// Equals, because slightly different points can be equal and must hash alike; hashed
            /// collections then rely on Equals for every lookup.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(TPoint point)
            {
                return 0;
            }
        }

        private class ComparePointsByPosition<TPoint> : IComparer<TPoint> where TPoint : class, IPoint
        {
            private bool acceptTolerance;
            /// <summary>
            /// Set once by whichever constructor runs and called by Compare for every non-null
            /// pair.
            /// </summary>
            private DelCompare compareMethod;

            /// <summary>
            /// Set only by the base-point constructor.
            /// </summary>
            private IPoint compareBasePoint;
            /// <summary>
            /// Set only by the direction constructor, at unit length, so the projections it
            /// produces are comparable lengths along the direction.
            /// </summary>
            private Vector directionNormalUnit;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComparePointsByPosition(bool acceptTolerance, ComparePointsBehavior comparePointsBehavior)
            {
                if (acceptTolerance)
                {
                    this.acceptTolerance = true;

                    // Each behavior maps to a routine that first compares coordinates under
                    // tolerance before using the plain ordering.
                    switch (comparePointsBehavior)
                    {
                        case ComparePointsBehavior.TopIsLarger:
                            this.compareMethod = ComparePositionsWithToleranceTopIsLarger;
                            break;
                        case ComparePointsBehavior.RightIsLarger:
                            this.compareMethod = ComparePositionsWithToleranceRightIsLarger;
                            break;
                        case ComparePointsBehavior.CompareJustXDirection:
                            this.compareMethod = ComparePositionsWithToleranceJustX;
                            break;
                        case ComparePointsBehavior.CompareJustYDirection:
                            this.compareMethod = ComparePositionsWithToleranceJustY;
                            break;
                        // Any other ComparePointsBehavior value throws System.Exception, so
                        // construction fails instead of leaving compareMethod unset.
                        default:
                            throw new System.Exception("رفتار نامشخص برای مقایسه");
                    }
                }
                else
                {
                    // Each behavior maps to a routine that compares raw double values with no
                    // tolerance.
                    switch (comparePointsBehavior)
                    {
                        case ComparePointsBehavior.TopIsLarger:
                            this.compareMethod = CompareExactPositionsTopIsLarger;
                            break;
                        case ComparePointsBehavior.RightIsLarger:
                            this.compareMethod = CompareExactPositionsRightIsLarger;
                            break;
                        case ComparePointsBehavior.CompareJustXDirection:
                            this.compareMethod = CompareExactPositionsJustX;
                            break;
                        case ComparePointsBehavior.CompareJustYDirection:
                            this.compareMethod = CompareExactPositionsJustY;
                            break;
                        default:
                            throw new System.Exception("رفتار نامشخص برای مقایسه");
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComparePointsByPosition(IPoint basePoint)
            {
                this.compareBasePoint = basePoint;
                this.compareMethod = ComparePositionsWithBasePoint;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComparePointsByPosition(Vector direction)
            {
                this.directionNormalUnit = direction.GetUnit();
                this.compareMethod = ComparePositionsOnDirection;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare(TPoint point1, TPoint point2)
            {
                // Nulls sort after every point and two nulls are equal. For example, sorting
                // [null, p] gives [p, null].
                if (point1 == null && point2 == null)
                {
                    return 0;
                }
                else if (point1 == null)
                {
                    return 1;
                }
                else if (point2 == null)
                {
                    return -1;
                }

                return this.compareMethod(this, point1, point2);
            }

            /// <summary>
            /// Orders by X and uses Y only when X values are exactly equal: (1,5) sorts before
            /// (2,0), and (2,0) before (2,3).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int CompareExactPositionsRightIsLarger(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                if (point1.X != point2.X)
                {
                    return point1.X.CompareTo(point2.X);
                }
                else
                {
                    return point1.Y.CompareTo(point2.Y);
                }
            }

            /// <summary>
            /// Orders by Y and uses X only when Y values are exactly equal: (5,1) sorts before
            /// (0,2), and (0,2) before (3,2).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int CompareExactPositionsTopIsLarger(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                if (point1.Y != point2.Y)
                {
                    return point1.Y.CompareTo(point2.Y);
                }
                else
                {
                    return point1.X.CompareTo(point2.X);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int CompareExactPositionsJustX(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                return point1.X.CompareTo(point2.X);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int CompareExactPositionsJustY(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                return point1.Y.CompareTo(point2.Y);
            }

            /// <summary>
            /// X values that are apart beyond tolerance decide through the plain X ordering. X
            /// values within tolerance count as tied, and then Y decides under tolerance, so points
            /// close on both axes compare as 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int ComparePositionsWithToleranceRightIsLarger(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                if (point1.X.CompareLength(point2.X) != 0)
                {
                    return point1.X.CompareTo(point2.X);
                }
                else
                {
                    return point1.Y.CompareLength(point2.Y);
                }
            }

            /// <summary>
            /// Mirrors the right-is-larger routine with the axes swapped: Y decides first, and X
            /// under tolerance breaks ties.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int ComparePositionsWithToleranceTopIsLarger(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                if (point1.Y.CompareLength(point2.Y) != 0)
                {
                    return point1.Y.CompareTo(point2.Y);
                }
                else
                {
                    return point1.X.CompareLength(point2.X);
                }
            }

            /// <summary>
            /// Y is ignored, so points that share an X within tolerance compare as 0 whatever their
            /// heights.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int ComparePositionsWithToleranceJustX(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                return point1.X.CompareLength(point2.X);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int ComparePositionsWithToleranceJustY(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                return point1.Y.CompareLength(point2.Y);
            }

            /// <summary>
            /// Compares the &amp; product of the unit direction with each position vector, the same
            /// operator Perpendicular uses for a length along a line. For example, direction (0,2)
            /// becomes unit (0,1), and (5,1) sorts before (0,3).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int ComparePositionsOnDirection(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                return (comparer.directionNormalUnit & IPointExtensions.ToVector(point1)).CompareTo(comparer.directionNormalUnit & IPointExtensions.ToVector(point2));
            }

            /// <summary>
            /// Both distances are recomputed on every comparison, so points at nearly equal
            /// distances from the base point compare as 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int ComparePositionsWithBasePoint(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2)
            {
                var distance1 = IPointExtensions.DistanceTo(comparer.compareBasePoint, point1);
                var distance2 = IPointExtensions.DistanceTo(comparer.compareBasePoint, point2);

                return Comparator.CompareLength(distance1, distance2);
            }

            /// <summary>
            /// The comparer is passed in as a parameter so the static routines can reach the
            /// instance's base point or direction.
            /// </summary>
            private delegate int DelCompare(ComparePointsByPosition<TPoint> comparer, TPoint point1, TPoint point2);
        }

        /// <summary>
        /// A null source gives null; otherwise the result is a new Point with the same coordinates,
        /// separate from the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point ToPoint(this IPoint source)
        {
            return source == null ? null : new Point(source.X, source.Y);
        }

        /// <summary>
        /// Has no null check, so source must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector ToVector(this IPoint source)
        {
            return new Vector(source.X, source.Y);
        }

        /// <summary>
        /// Euclidean distance, worked out as the length of the difference vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DistanceTo(this IPoint source, IPoint point)
        {
            return (ToVector(source) - ToVector(point)).Length;
        }

        /// <summary>
        /// Multiplies the point's offset from the line start by the line's unit direction with
        /// Vector's * operator. The result can be negative: Position reads a negative value as the
        /// left side, a positive one as the right side, and zero as on the line's ray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DistanceTo(this IPoint source, ILine line)
        {
            return (ToVector(source) - ToVector(line.StartPoint)) * (ILineExtensions.ToVector(line)).GetUnit();
        }

        /// <summary>
        /// Reflects source through point: the result is 2·point − source, so (1,0) mirrored through
        /// (3,2) gives (5,4).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Mirror(this IPoint source, IPoint point)
        {
            return (2 * ToVector(point) - ToVector(source)).ToPoint();
        }

        /// <summary>
        /// Reflects the point across the infinite line by mirroring it through its perpendicular
        /// foot: (1,3) across the line from (0,0) to (4,0) has foot (1,0) and mirrors to (1,-3).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Mirror(this IPoint point, ILine source)
        {
            return Mirror(point, Perpendicular(point, source));
        }

        /// <summary>
        /// Moves basePoint to the origin, rotates the offset with Vector.Rotate, then moves it
        /// back, so the rotation turns about basePoint rather than about the origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Rotate(this IPoint source, IPoint basePoint, double angle)
        {
            var sourcePoint = ToVector(source);
            var basePointVector = ToVector(basePoint);

            return (basePointVector + (sourcePoint - basePointVector).Rotate(angle)).ToPoint();
        }

        /// <summary>
        /// Translates by vector and returns a new Point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Copy(this IPoint source, Vector vector)
        {
            return new Point(source.X + vector.X, source.Y + vector.Y);
        }


        /// <summary>
        /// Moves distance units along the direction from source toward directionPoint: source
        /// (0,0), directionPoint (0,10) and distance 3 give (0,3), and a negative distance moves
        /// away from directionPoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Copy(this IPoint source, IPoint directionPoint, double distance)
        {
            var sourceVector = ToVector(source);
            var directionUnit = (ToVector(directionPoint) - sourceVector).GetUnit();

            return (sourceVector + directionUnit * distance).ToPoint();
        }

        /// <summary>
        /// Returns the foot of the perpendicular on the infinite line through the segment, which
        /// can lie outside the segment. For example, (1,3) onto (0,0)–(4,0) has unit (1,0) and
        /// projection 1, giving (1,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Perpendicular(this IPoint source, ILine line)
        {
            var lineUnit = ILineExtensions.ToVector(line).GetUnit();
            var lineStartVector = ToVector(line.StartPoint);

            // & binds more loosely than -, so the offset from the line start is formed first, and
            // its projection length then scales lineUnit.
            return (lineStartVector + ((lineUnit & ToVector(source) - lineStartVector) * lineUnit)).ToPoint();
        }

        /// <summary>
        /// Uses a tolerance factor of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointPositionVersusLine Position(this IPoint source, ILine line)
        {
            return source.Position(line, 1);
        }

        /// <summary>
        /// Classifies the point in two ways: which side of the line it lies on (from the signed
        /// DistanceTo) and which zone its perpendicular foot falls in (an end point, the body, or
        /// the extension beyond either end).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointPositionVersusLine Position(this IPoint source, ILine line, double toleranceFactor)
        {
            // A line of near-zero length has no direction to measure against, so the point counts
            // as on the body when it sits at the midpoint and as Null otherwise.
            if (line.GetLength().CompareLength(0, toleranceFactor) == 0)
            {
                if (source.DistanceTo(line.GetMidPoint()).CompareLength(0, toleranceFactor) == 0)
                {
                    return PointPositionVersusLine.OnLineBody;
                }
                else
                {
                    return PointPositionVersusLine.Null;
                }
            }

            var distance = source.DistanceTo(line);

            var lineSidePosition =
                distance.CompareLength(0, toleranceFactor) == -1 ? PointPositionVersusLine.LeftSideOfLine
                : distance.CompareLength(0, toleranceFactor) == 1 ? PointPositionVersusLine.RightSideOfLine
                : PointPositionVersusLine.OnLineRay;

            var perpendicularPoint = Perpendicular(source, line);

            var distanceStart = DistanceTo(line.StartPoint, perpendicularPoint);
            var distanceEnd = DistanceTo(line.EndPoint, perpendicularPoint);
            var length = line.GetLength();

            // Uses the foot's distances to the two ends. On line (0,0)–(4,0), foot (-1,0) gives
            // distances 1 and 5, and 5−1−4 = 0, so it falls in StartExtensionZone; foot (2,0)
            // gives 2 and 2 and falls in BodyZone.
            var lineZonePosition =
                distanceStart.CompareLength(0, toleranceFactor) == 0 ? PointPositionVersusLine.StartPointZone
                : distanceEnd.CompareLength(0, toleranceFactor) == 0 ? PointPositionVersusLine.EndPointZone
                : (distanceEnd - distanceStart - length).CompareLength(0, toleranceFactor) == 0 ? PointPositionVersusLine.StartExtensionZone
                : (distanceStart - distanceEnd - length).CompareLength(0, toleranceFactor) == 0 ? PointPositionVersusLine.EndExtensionZone
                : PointPositionVersusLine.BodyZone;

            // Merges the side value and the zone value with the enum's & operator.
            return lineSidePosition & lineZonePosition;
        }

        /// <summary>
        /// Delegates to the polyline's GetPointPosition with a tolerance factor of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointPositionVersusPolyline Position(this IPoint source, IPolyline polyline)
        {
            return Polyline<Point, Line>.GetPointPosition(polyline, source, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointPositionVersusPolyline Position(this IPoint source, Polyline polyline, double toleranceFactor)
        {
            return Polyline<Point, Line>.GetPointPosition(polyline, source, toleranceFactor);
        }

        /// <summary>
        /// Delegates to Region.GetPointPosition with a tolerance factor of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointPositionVersusRegion Position(this IPoint source, Region region)
        {
            return Region.GetPointPosition(region, source, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointPositionVersusRegion Position(this IPoint source, Region region, double toleranceFactor)
        {
            return Region.GetPointPosition(region, source, toleranceFactor);
        }
    }
}
