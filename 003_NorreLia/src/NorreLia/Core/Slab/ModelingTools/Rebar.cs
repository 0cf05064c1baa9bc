/*
 * Represents a reinforcing bar as a polyline that knows its container, bar properties and
 * position. MatchWithContainer rebuilds both ends of the bar. For each end, it passes the end
 * segment's length plus the code extension length for the bar diameter to GetExtensionPoints. That
 * method clips the straight run against the container's RebarLimits, follows the limit outline
 * where the run meets it, and adds a bend where the outline lies square to the run. The old end
 * points are replaced by the returned points, and the bar is reversed if needed so it runs toward
 * larger X.
 */
using NorreLia.Common.Basic;
using NorreLia.Common.Core.Slab.ModelingTools;
using NorreLia.Common.Geometry;
using NorreLia.Core.ModelingTools;
using NorreLia.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class Rebar : Polyline<Point, Line>
    {
        public RebarContainer RebarContainer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rebarContainer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rebarContainer = value; }
        }
        public RebarProperties RebarProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rebarProperties; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rebarProperties = value; }
        }
        public RebarPosition RebarPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rebarPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rebarPosition = value; }
        }
        #region private
        private RebarContainer _rebarContainer;
        private RebarProperties _rebarProperties;
        private RebarPosition _rebarPosition;
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rebar() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Rebar(Point[] points) : base(points)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MatchWithContainer()
        {
            // RebarProperties and RebarContainer must be set first; the diameter φ sets both this
            // extension length and the bend length used in GetExtensionPoints.
            double extensionLength = UserSettings.CurrentUserSettings.Code.ExtensionLength(RebarProperties.φ);
            // Each end is measured from the neighbouring point through the end point for the end
            // segment's length plus the extension, so the computed path covers the whole end
            // segment. The bend side is the end segment's direction turned counterclockwise.
            var extention = new PairOfValuesSE<List<Point>>
            {
                Start = GetExtensionPoints(RebarProperties.φ, this.RebarContainer.RebarLimits, Points[1], Points[0],
                Segments[0].GetLength() + extensionLength, Segments.First().ToVector().Rotate(Direction.Counterclockwise)),
                End = GetExtensionPoints(RebarProperties.φ, this.RebarContainer.RebarLimits, Points[Points.Count - 2], Points[Points.Count - 1],
                Segments[Segments.Count - 1].GetLength() + extensionLength, Segments.Last().ToVector().Rotate(Direction.Counterclockwise))
            };

            // The old end points are removed because the returned points take their place beyond
            // the neighbouring points.
            this.RemovePoint(0);
            this.RemovePoint(Points.Count - 1);
            extention.Start.ForEach(item => this.AddPoint(-1, item));
            extention.End.ForEach(item => this.AddPoint(Points.Count - 1, item));

            // Reversal leaves every matched bar running from smaller to larger X, whichever way it
            // was drawn.
            if (Points.First().X > Points.Last().X)
            {
                this.Reverse();
            }
        }

        /// <summary>
        /// Returns the points that replace an end beyond rebarLastPoint for a run of
        /// extensionLength toward extentionSide within rebarLimits. If no part of the run lies
        /// outside the limits, it returns only the run's far end. If a limit side meets the run
        /// square on, it returns the meeting point plus a bend of the code bending length along
        /// bendSide. Otherwise it follows the limit outline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Point> GetExtensionPoints(double diameter, Polyline rebarLimits, Point rebarLastPoint, Point extentionSide, double extensionLength, Vector bendSide)
        {
            var extension = new Polyline();
            extension.AddPoint(rebarLastPoint);
            extension.AddPoint(rebarLastPoint.Copy(extentionSide, extensionLength));
            extension.Split(rebarLimits.Segments.ToArray());
            Point limitPoint = null;
            // The first split piece whose midpoint lies outside the limits marks where the run
            // leaves them, and that piece's start becomes the limit point.
            foreach (var item in extension.Segments)
            {
                if (item.GetMidPoint().Position(rebarLimits) == PointPositionVersusPolyline.IsOutside)
                {
                    limitPoint = item.StartPoint;
                    break;
                }
            }
            if (limitPoint == null)
            {
                return new List<Point> { extension.Points.Last() };
            }

            var splittedLimits = rebarLimits.Break(limitPoint);
            var sideOfExtentionPoint = (extentionSide.ToVector() - rebarLastPoint.ToVector()).GetUnit();
            var limitsSegmentsDirection = new PairOfValuesBA<Vector>
            {
                Before = splittedLimits.Before.Segments[0].ToVector().GetUnit(),
                After = splittedLimits.After.Segments[0].ToVector().GetUnit()
            };
            if (limitsSegmentsDirection.After.IsPerpendicularTo(sideOfExtentionPoint) ||
                limitsSegmentsDirection.Before.IsPerpendicularTo(sideOfExtentionPoint))
            {
                var endOfExtension = new List<Point> { limitPoint, limitPoint.Copy(bendSide.GetUnit() * UserSettings.CurrentUserSettings.Code.BendingLength(diameter)) };
                return endOfExtension;
            }
            // Of the two limit parts from the limit point, the one whose first segment has the
            // larger & product with the run direction is followed. It is cut to the length still
            // left after reaching the limit point.
            var limitsPartWithTheExtensionLengthOfParallelSideIsGreater = (limitsSegmentsDirection.Before & sideOfExtentionPoint) > (limitsSegmentsDirection.After & sideOfExtentionPoint) ? splittedLimits.Before : splittedLimits.After;

            var extensionPart = limitsPartWithTheExtensionLengthOfParallelSideIsGreater.Take(extensionLength - rebarLastPoint.DistanceTo(limitPoint));
            bool? AngleBetweenIs_Less_Than180Degree = null;
            // The path starts at the followed part's first point, and the distance to it is taken
            // off the remaining length.
            var result = new List<Point>() { extensionPart.Points[0] };
            extensionLength -= rebarLastPoint.DistanceTo(extensionPart.Points[0]);
            foreach (var item in extensionPart.Segments)
            {
                var itemDir = item.ToVector();
                // A segment square to the current direction ends the path with a bend of the
                // smaller of the remaining length and the code bending length.
                if (itemDir.IsPerpendicularTo(sideOfExtentionPoint))
                {
                    result.Add(item.StartPoint.Copy(itemDir.GetUnit() * Math.Min(extensionLength, UserSettings.CurrentUserSettings.Code.BendingLength(diameter))));
                    break;
                }
                // The first turn records which way the outline bends. A later turn the other way
                // drops the last point and restarts the extension straight on from the previous
                // point, with the bend side rotated by 1 or 3 according to that first turn.
                if (!sideOfExtentionPoint.IsParallelTo(itemDir))
                {
                    if (AngleBetweenIs_Less_Than180Degree == null)
                    {
                        if (sideOfExtentionPoint.GetAngleBetween(itemDir) < Math.PI)
                        {
                            AngleBetweenIs_Less_Than180Degree = true;
                        }
                        else
                        {
                            AngleBetweenIs_Less_Than180Degree = false;
                        }
                    }
                    else
                    {
                        if (sideOfExtentionPoint.GetAngleBetween(itemDir) < Math.PI ^ AngleBetweenIs_Less_Than180Degree.Value)
                        {
                            result.RemoveAt(result.Count - 1);
                            result.AddRange(GetExtensionPoints(diameter, rebarLimits, result[result.Count - 1], result[result.Count - 1].Copy(sideOfExtentionPoint), extensionLength, sideOfExtentionPoint.Rotate(AngleBetweenIs_Less_Than180Degree.Value ? 1 : 3)));
                            break;
                        }
                    }
                }
                // Each followed segment uses up its length, adds its end point and becomes the
                // direction that later segments are compared against.
                extensionLength -= item.GetLength();
                result.Add(item.EndPoint);

                sideOfExtentionPoint = item.ToVector();
            }

            return result;
        }
    }
}
