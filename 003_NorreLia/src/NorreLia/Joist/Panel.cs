/*
 * Lays out joists and tie beams over a floor panel outline. OffsetPolyLine shrinks or grows the
 * outline edge by edge. Design then rotates that outline by -Angle so the joists run along X, and
 * sweeps scan lines upward from the bottom of its bounding box. Each scan line is clipped to the
 * panel, sized by a Designer, and rotated back by +Angle about the origin. Tie beams are placed in
 * the same rotated frame as a side effect of that sweep. DWG reads both results, so Design has to
 * run before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using NorreLia.Application;

namespace NorreLia.Joist
{
    public class Panel : Entities
    {
        public TieBeam TieBeam { get { return _TieBeam; } }
        private TieBeam _TieBeam = null;

        public double MinimumJoistLength
        {
            get
            {
                // With no MinimumJoistLength entry the minimum is 0, so Design keeps every joist.
                if (Data.Keys.Contains("MinimumJoistLength")) return Convert.ToDouble(Data["MinimumJoistLength"]);
                else return 0;
            }
        }

        /// <summary>
        /// Read by key for MinimumJoistLength, RoundLength and TieBeamWidth, and passed whole to
        /// each Designer. Design needs it to be set first, and the RoundLength and TieBeamWidth
        /// lookups throw if those keys are absent.
        /// </summary>
        public Dictionary<string,object> Data;

        public readonly Polyline Polyline;
        /// <summary>
        /// One signed distance per non-null polyline segment, matched by index in segment order.
        /// </summary>
        private readonly double[] PolylineOffset;
        public readonly double Angle;
        private readonly double OffsetValue;
        /// <summary>
        /// Pivot for both rotations, into the joist frame (-Angle) and back (+Angle), so the two
        /// undo each other.
        /// </summary>
        private readonly Point Base = new Point(0, 0);

        public double Elevation;

        public Panel(Polyline polyLine, double[] polylineOffset, double angle, double joistOffset)
        {
            this.Polyline = polyLine;
            PolylineOffset = polylineOffset;
            this.Angle = angle;
            OffsetValue = joistOffset;
        }

        /// <summary>
        /// Moves each segment by its own distance, then rebuilds the corners by intersecting
        /// neighbouring offset lines extended to infinity. A pair that does not meet, such as two
        /// parallel lines, adds no corner.
        /// </summary>
        public Polyline OffsetPolyLine
        {
            get
            {
                var polylineState = Polyline;

                var points = Polyline.Vertices.ToArray();
                var offsets = PolylineOffset;

                var lineInPolyline = new List<Line>();

                var entities = polylineState.Segments.Where(e => e != null).ToArray();

                for (int i = 0; i < entities.Length; i++)
                {
                    var curve = entities[i] as Line;

                    // A negative polarity flips every distance, so positive values move the edges
                    // to the opposite side.
                    var sign = polylineState.Polar == Polar.Negative ? -1 : 1;
                    var offsetVal = sign * offsets[i];
                    var offsetLine = curve.Offset(offsetVal);
                    lineInPolyline.Add(offsetLine);
                }

                var crossPoints = new List<Point>();

                // For a closed outline the last-to-first corner is added first, so the new vertex
                // list starts at the corner before segment 0.
                if (polylineState.Closed)
                {
                    var last = lineInPolyline[lineInPolyline.Count - 1];
                    var first = lineInPolyline[0];

                    var cross = last.Intersect(first, IntersectType.ExtendBoth);

                    if (cross.Length > 0) crossPoints.Add(cross[0]);
                }

                for (int i = 0; i < lineInPolyline.Count; i++)
                {
                    // An open outline gets no wrap-around corner, so n segments give only n-1
                    // vertices and the free ends are dropped.
                    if (i == lineInPolyline.Count - 1) continue;

                    var line = lineInPolyline[i];
                    var nextline = lineInPolyline[i + 1];

                    var intrPoints = line.Intersect(nextline, IntersectType.ExtendBoth);
                    if (intrPoints.Length > 0) crossPoints.Add(intrPoints[0]);
                }

                var resultOffsetPolyline = new Polyline(crossPoints.ToArray(), polylineState.Closed);

                return resultOffsetPolyline;
            }
        }

        private List<Joist> _Joists = new List<Joist>();
        public List<Joist> Joists { get { return _Joists; } }

        /// <summary>
        /// Replaces the joist list with the swept joists that are at least MinimumJoistLength long.
        /// As a side effect it also sets TieBeam.
        /// </summary>
        public void Design()
        {
            var original = this.originalJoists();
            var nolmal = original.Where(p => p.Line.Length >= MinimumJoistLength);
            _Joists = nolmal.ToList();
        }

        private List<Joist> originalJoists()
        {
            var angle = this.Angle;

            // The outline is rotated as a copy, so OffsetPolyLine itself keeps the original
            // orientation.
            var state = this.OffsetPolyLine.Copy();
            state.Rotate(-angle, Base);
            var polybound = state;

            var maxX = polybound.Vertices.Max(p => p.X);
            var maxY = polybound.Vertices.Max(p => p.Y);
            var minX = polybound.Vertices.Min(p => p.X);
            var minY = polybound.Vertices.Min(p => p.Y);

            var btL = new Point(minX, minY);
            var btR = new Point(maxX, minY);

            // Bottom edge of the rotated bounding box. Every scan line is this line moved up by h.
            var baseLine = new Line(btL, btR);

            var edge = maxY - minY;

            var offset = OffsetValue;
            var h = 0.0;

            var joists = new List<Joist>();

            // Example with box height 1.0, OffsetValue 0.4 and no double joists: rows are cut at h
            // = 0.4 and h = 0.8, then offset reaches 1.2 and the loop stops.
            while (edge >= offset)
            {
                // After a row whose last added joist is double, the next row is pushed up by an
                // extra half of that joist's width. Because each row is sorted longest first, the
                // last added joist is the shortest piece of the previous row.
                var gap = (joists.Count > 0 && joists.Last().DoubleJoist) ? OffsetValue + joists.Last().Width / 2 : OffsetValue;
                h += gap;

                var cLine = baseLine.Offset(h);

                var points = polybound.Vertices.ToArray();
                var lines = linesOnPanel(polybound, cLine);

                // One row can cut the panel into several pieces, for example around a notch. They
                // are sized longest first.
                var sorted = lines.OrderByDescending(p => p.Length);

                var justforCount = new Designer(this.Data);

                foreach (var line in sorted)
                {
                    var round = Convert.ToDouble( this.Data["RoundLength"]);

                    // Rounds up to the next multiple, even when the length is already a multiple.
                    // With round 0.5, both 3.2 and 3.0 give floor(6.x)·0.5 + 0.5 = 3.5.
                    var len = round == 0 ? line.Length : (Math.Floor(line.Length / round) * round) + round;

                    justforCount.BaseJoist = justforCount.GenerateBaseJoist(len, true);
                    var designed = justforCount.Design();

                    // Once a double joist appears in a row with more than one piece, the rest of
                    // that row is sized with the temporary double-joist option. The option is
                    // cleared after the row.
                    if(sorted.Count() > 1 && designed.DoubleJoist) justforCount.TemporaryUseDoubleJoist = true;

                    designed.Panel = this;

                    // The copy is rotated back to the panel's orientation. The original stays in
                    // the rotated frame for the bound search.
                    var finalLine = line.Copy(); 
                    finalLine.Rotate(angle, Base);

                    designed.Line = finalLine;
                    designed.DisignLength = len;

                    setJoistBoundLines(ref designed, polybound, cLine);

                    joists.Add(designed);
                }

                justforCount.TemporaryUseDoubleJoist = false;

                offset += gap;
            }

            // Uses the bounding box of the rotated outline, so the tie beams cross the joists at
            // right angles.
            designTieBeam(polybound, minX, maxX, minY, maxY);

            return joists;

        }

        /// <summary>
        /// Finds the panel-clipped edge lines of a joist, rotates them back to panel orientation
        /// and adds them to designed.Bounds. A single joist gets its two faces at ±Width/2. A
        /// double joist also gets the dividing lines at ±Width/4.
        /// </summary>
        private void setJoistBoundLines(ref Joist designed, Polyline rotatedPolyline, Line offsetLine)
        {
            if (!designed.DoubleJoist)
            {
                var bounds = linesOnPanel(rotatedPolyline, offsetLine.Offset(designed.Width / 2));
                bounds.AddRange(linesOnPanel(rotatedPolyline, offsetLine.Offset(-designed.Width / 2)));

                foreach (var bou in bounds)
                {
                    var b = bou;
                    // Rotate changes the line in place, so the entry in bounds is turned back to
                    // panel orientation too.
                    b.Rotate(Angle, Base);

                    var newb = b.Copy();
                    newb.Rotate(Math.PI / 2, newb.MidPoint);

                    // A bound is kept only if the perpendicular through its midpoint, extended,
                    // meets this joist's line. This drops pieces that the same offset line cuts
                    // from other parts of the panel.
                    var cross = designed.Line.Intersect(newb, IntersectType.Extend2nd);
                    if (cross.Length != 0)
                    {
                        designed.Bounds.Add(b);
                    }
                }
            }
            else
            {
                var bounds = linesOnPanel(rotatedPolyline, offsetLine.Offset(designed.Width / 4));
                bounds.AddRange(linesOnPanel(rotatedPolyline, offsetLine.Offset(-designed.Width / 4)));
                bounds.AddRange(linesOnPanel(rotatedPolyline, offsetLine.Offset(designed.Width / 2)));
                bounds.AddRange(linesOnPanel(rotatedPolyline, offsetLine.Offset(-designed.Width / 2)));

                foreach (var bou in bounds)
                {
                    var b = bou;
                    b.Rotate(Angle, Base);

                    var newb = b.Copy();
                    newb.Rotate(Math.PI / 2, newb.MidPoint);

                    var cross = designed.Line.Intersect(newb, IntersectType.Extend2nd);
                    if (cross.Length != 0)
                    {
                        designed.Bounds.Add(b);
                    }
                }
            }
        }

        /// <summary>
        /// Intersects startLine, extended both ways, with the outline and pairs the hits as 0–1,
        /// 2–3 and so on into segments. Four hits give two segments, while three hits give one and
        /// the last hit is ignored.
        /// </summary>
        private List<Line> linesOnPanel(Polyline polyLine, Line startLine)
        {
            var itsPoints = startLine.Intersect(polyLine, IntersectType.Extend1st);

            var lines = new List<Line>();
            for (int i = 0; i < itsPoints.Length; i += 2)
            {
                if (itsPoints.Length > i + 1)
                {
                    var line = new Line(itsPoints[i], itsPoints[i + 1]);
                    lines.Add(line);
                }
            }

            return lines;
        }

        /// <summary>
        /// Sizes a joist spanning the box width l and takes its tie-beam design, with the width set
        /// from Data. It then places Number vertical lines evenly across the box, clips each to the
        /// panel and collects the clipped lines and their ±width/2 edges in panel orientation.
        /// </summary>
        private void designTieBeam(Polyline rotatedPolyline, double minX, double maxX, double minY, double maxY)
        {
            var offsetV = maxY - minY;
            var l = maxX - minX;

            var des = new Designer(this.Data);
            des.BaseJoist = des.GenerateBaseJoist(l, true);
            var designedt = des.Design();

            _TieBeam = designedt.TieBeam;

            _TieBeam.Width = Convert.ToDouble(this.Data["TieBeamWidth"]);

            // Example: l = 6 and Number = 2 give gap 2, so lines sit at minX + 2 and minX + 4.
            // When Number is 0 the loop adds nothing.
            var gap = l / (_TieBeam.Number + 1);

            for (int i = 1; i < _TieBeam.Number + 1; i++)
            {
                var startPoint = new Point((i * gap) + minX, minY);
                var endPoint = new Point((i * gap) + minX, offsetV);

                var tieBeamLine = new Line(startPoint, endPoint);

                var bounds = linesOnPanel(rotatedPolyline, tieBeamLine);

                foreach (var line in bounds)
                {
                    var c = line.Copy();
                    c.Rotate(Angle, Base);
                    _TieBeam.LinesInPanel.Add(c);

                    var width = _TieBeam.Width;

                    var linesAbove = linesOnPanel(rotatedPolyline, line.Offset(width / 2));
                    linesAbove.AddRange(linesOnPanel(rotatedPolyline, line.Offset(-width / 2)));
                    foreach (var lineAbove in linesAbove)
                    {
                        var perpendicular = lineAbove.Copy();
                        perpendicular.Rotate(Math.PI / 2, lineAbove.MidPoint);

                        // This is the same midpoint-perpendicular test used for joist bounds. It
                        // keeps only edges lying beside this tie-beam line.
                        var cross = line.Intersect(perpendicular, IntersectType.Extend2nd);

                        if (cross.Length != 0)
                        {
                            var bound = lineAbove.Copy();
                            bound.Rotate(Angle, Base);

                            _TieBeam.Bounds.Add(bound);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the drawings of every joist and then of the tie beam to this panel and returns
        /// it. TieBeam is set only by Design, and each call appends again.
        /// </summary>
        public Entities DWG()
        {
            foreach (var joist in Joists)
            {
                var joistDWGs = joist.DWG();
                base.AddRange(joistDWGs);
            }

            var tieBeam = TieBeam.DWG();
            base.AddRange(tieBeam);

            return this;
        }

    }

}
