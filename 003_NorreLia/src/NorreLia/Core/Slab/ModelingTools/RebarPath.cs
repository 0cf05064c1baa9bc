/*
 * RebarPath turns its own segments into separate Rebar objects. It walks the segments in order and
 * keeps extending one polyline while each turn is at most π. A sharper turn ends the path, and the
 * segment that caused it starts the next one. A segment whose ends share X stands on its own.
 * Paths shorter than RebarSettings.MinLength are dropped. The rest are trimmed to the container's
 * limits, given this path's container, properties and position, and cached.
 */
using System.Collections.Generic;
using System.Linq;


using NorreLia.Common.Geometry;
using NorreLia.Geometry;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class RebarPath : Rebar
    {
        private List<Rebar> _rebars;
        public List<Rebar> Rebars
        {
            get
            {
                if (_rebars != null)
                {
                    return _rebars;
                }

                // Compares points by X only; used to spot segments whose ends have equal X, such
                // as (2,0)-(2,5).
                var orderComparer = IPointExtensions.GetComparer<Point>(true, ComparePointsBehavior.CompareJustXDirection);
                var rebarPartsByEnds = new List<Polyline>();

                var correctedRebars = new List<Polyline>();

                Line priorLine = null;
                Line currentLine = null;
                Polyline currentRebarPath = null;

                var rebarSegmentsQueue = new Queue<Line>(Segments);

                // The second condition runs one more pass after the queue empties, so the segment
                // that broke the last path still starts its own path.
                while ((rebarSegmentsQueue.Count != 0) || (currentLine == null && priorLine != null))
                {
                    if (currentLine == null)
                    {
                        if (priorLine == null)
                        {
                            currentLine = rebarSegmentsQueue.Dequeue();
                        }
                        else
                        {
                            // The segment that ended the previous path becomes the first line of
                            // the new one.
                            currentLine = priorLine;
                        }
                        currentRebarPath = new Polyline(new Point[] { currentLine.StartPoint, currentLine.EndPoint }, false, false);
                        correctedRebars.Add(currentRebarPath);
                    }
                    else
                    {
                        priorLine = rebarSegmentsQueue.Dequeue();
                        // A segment with equal-X ends becomes a path of its own, and both lines
                        // are reset so the next pass dequeues a fresh segment.
                        if (orderComparer.Compare(priorLine.StartPoint, priorLine.EndPoint) == 0)
                        {
                            currentRebarPath = new Polyline(new Point[] { priorLine.StartPoint, priorLine.EndPoint }, false, false);
                            correctedRebars.Add(currentRebarPath);
                            currentLine = null;
                            priorLine = null;
                        }
                        else
                        {
                            // The angle is measured at the current line's end, where the next
                            // segment is expected to start.
                            var turnAngle = ILineExtensions.GetAngleBetween(currentLine, priorLine, currentLine.EndPoint);
                            if (turnAngle > System.Math.PI) // 180
                            {
                                //end this currentRebarPath
                                currentLine = null;
                            }
                            else
                            if (turnAngle <= System.Math.PI)
                            {
                                //this part connects rebarsegments to current path, which its start is equal to current seg start. modifying segment, while adding straigt lines too!
                                currentRebarPath.AddPoint(priorLine.EndPoint);
                                // The appended segment becomes the reference for measuring the
                                // next turn.
                                currentLine = priorLine;
                            }
                        }
                    }
                }

                var rebarLimits = this.RebarContainer.RebarLimits.Segments.ToArray();


                _rebars = new List<Rebar>();
                foreach (var rp in correctedRebars)
                {
                    // With MinLength 0.1, a 0.08 long path is discarded and never becomes a Rebar.
                    if (rp.GetLength() >= RebarSettings.MinLength)
                    {
                        // Splitting at the limit segments gives the path vertices at its
                        // crossings, where the trim below can stop.
                        rp.Split(rebarLimits);
                        // Leading vertices outside the limits are dropped, then vertices are taken
                        // up to the first outside one. A path that leaves and re-enters therefore
                        // keeps only its first inside run.
                        var pointsIntensed = rp.Points.SkipWhile(item => item.Position(this.RebarContainer.RebarLimits) == PointPositionVersusPolyline.IsOutside);
                        pointsIntensed = pointsIntensed.TakeWhile(item => item.Position(this.RebarContainer.RebarLimits) != PointPositionVersusPolyline.IsOutside);
                        var rebar = new Rebar();
                        foreach (var item in pointsIntensed)
                        {
                            rebar.AddPoint(item);
                        }
                        rebar.RebarContainer = this.RebarContainer;
                        rebar.RebarProperties = this.RebarProperties;
                        rebar.RebarPosition = this.RebarPosition;
                        _rebars.Add(rebar);
                        // Matching runs after the rebar is added and has its container set.
                        rebar.MatchWithContainer();
                    }
                }

                return _rebars;
            }
        }

        public RebarPath(Point[] points) : base(points)
        {

        }
    }
}
