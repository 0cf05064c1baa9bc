/*
 * A closed polyline whose segments are marked top or bottom, together with a top/bottom cover.
 * RebarLimits offsets each vertex inward by the covers of the two segments meeting there and
 * caches the resulting closed polyline. Setting Cover clears that cache. GetExtensionPoints uses
 * these limits to carry the last part of a rebar on along the boundary.
 */
using System.Collections.Generic;
using System.Linq;


using NorreLia.Common.Basic;
using NorreLia.Common.Geometry;
using NorreLia.Geometry;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class RebarContainer : Polyline<Point, RebarContainerSegment>
    {
        private PairOfValuesTB<double> _cover;
        /// <summary>
        /// Cached limit polyline; null means it must be rebuilt on the next read.
        /// </summary>
        private Polyline _rebarLimits;
        public Polyline RebarLimits
        {
            get
            {
                if (_rebarLimits != null)
                {
                    return _rebarLimits;
                }

                List<Point> points = new List<Point>();
                // Starting with the last segment makes the first vertex use the closing segment as
                // its neighbour; Last throws on a container with no segments.
                var priorRLS = Segments.Last();
                foreach (var rls in this.Segments)
                {
                    // Each side's cover is chosen by its own segment's type and negated, e.g. Top
                    // cover 0.03 on this segment and Bottom cover 0.05 on the prior one give
                    // offsets -0.03 and -0.05.
                    var normal = rls.GetOffsetVector(priorRLS, (rls.RebarLimitType == LimitType.Top ? -this.Cover.Top : -this.Cover.Bottom), (priorRLS.RebarLimitType == LimitType.Top ? -this.Cover.Top : -this.Cover.Bottom));
                    points.Add(rls.StartPoint.Copy(normal));
                    priorRLS = rls;
                }
                // The result stays cached until Cover is set or RebarLimits is assigned.
                _rebarLimits = new Polyline(points.ToArray(), true, true);
                return _rebarLimits;
            }
            set
            {
                _rebarLimits = value;
            }
        }

        public PairOfValuesTB<double> Cover
        {
            get
            {
                return _cover;
            }
            set
            {
                // Clearing the cache first makes the next RebarLimits read rebuild with the new
                // cover.
                _rebarLimits = null;
                _cover = value;
            }
        }

        public RebarContainer() : base(null, true, false)
        {
            _cover = new PairOfValuesTB<double>();
        }

        public RebarContainer(Point[] points) : base(points, true, false)
        {
            _cover = new PairOfValuesTB<double>();
        }

        public static List<Point> GetExtensionPoints(RebarContainer rebarContainer, Point lastPartStartPoint, Point lastPartEndPoint)
        {
            List<Point> extensionPoints = new List<Point>();

            Line lastRebarPartOfPath = new Line(lastPartStartPoint, lastPartEndPoint);
            var intersections = lastRebarPartOfPath.GetIntersections(rebarContainer.RebarLimits.Segments.ToArray(), IntersectLineExtension.IncludeEnds);
            // With no crossing of the limits, the extension is only the part's own end point.
            if (intersections.Length == 0)
            {
                extensionPoints.Add(lastRebarPartOfPath.EndPoint);
            }
            else
            {
                // The distance from the first crossing to the part's end sets how far to follow
                // the limits.
                var dis = intersections[0].DistanceTo(lastRebarPartOfPath.EndPoint);
                var normalBrokenRLs = rebarContainer.RebarLimits.Break(intersections[0]);
                Polyline<Point, Line> carvedPolyline;
                // The polyline is broken at the crossing. The side whose first segment gives a
                // positive & with the part's direction is walked, so the extension keeps heading
                // the same way.
                if ((normalBrokenRLs.After.Segments.First().ToVector() & lastRebarPartOfPath.ToVector()) > 0)
                {
                    carvedPolyline = normalBrokenRLs.After.Take(dis);
                }
                else
                {
                    carvedPolyline = normalBrokenRLs.Before.Take(dis);
                }
                extensionPoints.AddRange(carvedPolyline.Points);
            }

            return extensionPoints;
        }
    }
}
