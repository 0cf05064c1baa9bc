/*
 * Draws the cross-section of a joist's concrete body and its reinforcement, centred on x = 0 with
 * its bottom face at y = 0. Section calls five builders in turn, each appending circles or
 * polylines to the shared entities collection: the body rectangle, two main bars, an added bar, a
 * top bar and the stirrup. The stirrup's right half is built in stirrup and then mirrored about
 * the y axis. Every entity gets an XData key naming its role. topBarY must be set before Section
 * is called, since the top bar and the stirrup's upper hook both read it.
 */
using System.Collections.Generic;
using NorreLia.Application;

namespace NorreLia.Joist
{
    public class JoistBodySection
    {
        public double Hr;
        public double BodyHeight;
        public double Bw;
        public double Cover;

        public double MainBarDiameter;

        public double AddedBarDiameter;

        public double TopBarDiameter;

        public double StirrupBarDiameter;
        private Point basePoint;
        private Entities entities;
        /// <summary>
        /// Height of the top bar's centre; nothing in this class assigns it, so it stays 0 unless
        /// the caller sets it.
        /// </summary>
        public double topBarY;

        public JoistBodySection()
        {
            basePoint = new Point(0, 0);
            entities = new Entities();
        }

        /// <summary>
        /// Returns the instance's own entities collection, filled in the listed order.
        /// </summary>
        public Entities Section()
        {
            bodyPolyLine();
            mainBars();
            addedBar();
            topBar();
            stirrupBar();
            return entities;
        }

        private void addedBar()
        {
            var dRebar = AddedBarDiameter;
            var x1 = 0;
            // The height uses MainBarDiameter, so this bar's centre is level with the main bars
            // even when the two diameters differ.
            var y1 = Cover + (MainBarDiameter / 2);
            Point center = new Point(x1, y1);

            var rebar = new Rebar
            {
                Diameter = dRebar,
                Center = center
            };
            RebarToDraw(rebar, Color.Yellow, "VALDANEX_JOIST_SECTION_ADDBAR", entities);

        }

        private void topBar()
        {
            var x0 = 0;
            var y0 = topBarY;
            Point center = new Point(x0, y0);
            var rebar = new Rebar
            {
                Diameter = TopBarDiameter,
                Center = center
            };
            RebarToDraw(rebar, Color.Yellow, "VALDANEX_JOIST_SECTION_TOPREBAR", entities);

        }

        /// <summary>
        /// Builds the right half of the stirrup as separate polylines. Its inclined leg runs from
        /// the top bar's right edge, p1, down to the left edge of the right main bar, p4, at that
        /// bar's centre height. A hook then bends over the main bar to p6, the bar's top point, and
        /// a tail runs back left from there. Leg, hook and tail each get a parallel copy
        /// StirrupBarDiameter away, so the bar is drawn with width.
        /// </summary>
        private Entities stirrup()
        {
            var points = new List<Point>();
            var bulges = new List<double>();
            var line1 = new Polyline();
            var line2 = new Polyline();
            var line3 = new Polyline();
            var line4 = new Polyline();
            var line5 = new Polyline();
            var entities1 = new Entities();
            var y1 = topBarY;
            double x1 = TopBarDiameter / 2;
            Point p1 = new Point(x1, y1);
            y1 = MainBarDiameter / 2 + Cover;
            // Main bar centre x minus half its diameter, which is its leftmost point.
            x1 = (Bw / 2) - Cover - (MainBarDiameter);
            var p4 = new Point(x1, y1);
            var line = new Line(p1, p4);
            var offsetLine = line.Offset(-StirrupBarDiameter);
            var p5 = offsetLine.StartPoint;
            var p2 = line.EndPoint;
            // Moves half a main bar diameter right and up from p4, reaching the top of the main
            // bar circle.
            x1 = p2.X + (MainBarDiameter / 2);
            y1 = p2.Y + (MainBarDiameter / 2);
            var p6 = new Point(x1, y1);
            //---------------
            points.Add(p1);
            points.Add(p5);
            Point[] liPoints = points.ToArray();
            line2 = new Polyline(liPoints, false);
            // A bulge of magnitude 1 makes the segment a half circle, which caps the leg's two
            // edges around the top bar.
            line2.Bulges[0] = -1;
            entities1.Add(line2);
            //---------------
            points = new List<Point>();
            bulges = new List<double>();
            points.Add(p5);
            points.Add(p2);
            liPoints = points.ToArray();
            line3 = new Polyline(liPoints, false);
            entities1.Add(line3);
            var newP1 = line3.StartPoint;
            var newP2 = line3.EndPoint;
            line4 = line3.Offset(StirrupBarDiameter);
            entities1.Add(line4);
            var newP3 = line4.EndPoint;
            var newP4 = line4.StartPoint;
            points = new List<Point>();
            points.Add(newP1);
            points.Add(newP2);
            points.Add(newP3);
            points.Add(newP4);
            liPoints = points.ToArray();
            var polyLine = new Polyline(liPoints, true);
            //-------
            points = new List<Point>();
            points.Add(p2);
            points.Add(p6);
            liPoints = points.ToArray();
            line1 = new Polyline(liPoints, false);
            var pb1 = line1.StartPoint.X + MainBarDiameter / 2;
            var pb2 = line1.StartPoint.Y;
            // The main bar's centre, given to the hook segment from p4 to p6.
            Point zeroPointB = new Point(pb1, pb2);
            line1.Bulges.Set(0, zeroPointB);
            entities1.Add(line1);
            var polyLine2 = line1.Offset(StirrupBarDiameter);
            entities1.Add(polyLine2);
            points = new List<Point>();
            // Reuses y1 from the p6 calculation, so the tail stays level along the bar's top and
            // runs 1.5 main bar diameters to the left.
            x1 = p6.X - MainBarDiameter - MainBarDiameter / 2;
            Point p7 = new Point(x1, y1);
            points.Add(p6);
            points.Add(p7);
            liPoints = points.ToArray();
            line5 = new Polyline(liPoints, false);
            entities1.Add(line5);
            var polyLine3 = line5.Offset(StirrupBarDiameter);
            entities1.Add(polyLine3);
            var ptM1 = line5.EndPoint;
            var polyLine4 = line5.Offset(StirrupBarDiameter);
            Point ptM2 = polyLine4.EndPoint;
            points = new List<Point>();
            points.Add(ptM1);
            points.Add(ptM2);
            liPoints = points.ToArray();
            // Half-circle cap joining the tail's end to the end of its offset copy.
            var polyLine5 = new Polyline(liPoints, false);
            polyLine5.Bulges[0] = -1;
            entities1.Add(polyLine5);
            List<Polyline> liPoli = new List<Polyline>();
            // Every piece is recoloured green and tagged with the stirrup key.
            foreach (Entity entity in entities1)
            {
                entity.Color = Color.Green;
                liPoli.Add(entity as Polyline);
                entity.XData["VALDANEX_JOIST_SECTION_STIRRUP"] = "";
            }
            var array1 = liPoli.ToArray();
            Curve[] curves = array1;
            var poly = Polyline.From(curves);
            return entities1;
        }

        /// <summary>
        /// Adds the right half as built, then adds a copy mirrored about the y axis, which the body
        /// is centred on, to make the left half.
        /// </summary>
        private void stirrupBar()
        {
            var entities1 = stirrup(); // کل دو تا از بخشی که گرفتیم
            var entities2 = entities1.Copy();
            entities.AddRange(entities1);

            var mirrorLine = new Line(new Point(0, 0), new Point(0, 1));
            entities2.Mirror(mirrorLine);
            entities.AddRange(entities2);
        }

        /// <summary>
        /// Places the two bars so each edge sits Cover from the side and bottom faces. Example:
        /// Bw=10, diameter 1.2, Cover=2 gives centres at x = ±2.4, y = 2.6.
        /// </summary>
        private void mainBars()
        {
            var dRebar = MainBarDiameter;
            var x1 = Bw / 2 - (dRebar / 2) - Cover;
            var y1 = Cover + (MainBarDiameter / 2);
            Point center = new Point(x1, y1);

            var rebar = new Rebar
            {
                Diameter = dRebar,
                Center = center
            };
            RebarToDraw(rebar, Color.Yellow, "VALDANEX_JOIST_SECTION_MAINREBAR_CIRCLE", entities);
            x1 = -Bw / 2 + (dRebar / 2) + Cover;
            center = new Point(x1, y1);
            var rebar1 = new Rebar
            {
                Diameter = dRebar,
                Center = center
            };
            RebarToDraw(rebar1, Color.Yellow, "VALDANEX_JOIST_SECTION_MAINREBAR_CIRCLE", entities);
        }

        /// <summary>
        /// Draws the bar as a circle of radius Diameter/2 and marks it by setting the given XData
        /// key.
        /// </summary>
        private void RebarToDraw(Rebar rebar, Color color, string xdata, Entities addToEntities)
        {
            var drawRebar = new Circle(rebar.Center, rebar.Diameter / 2);
            drawRebar.Color = color;
            drawRebar.XData[xdata] = " ";
            addToEntities.Add(drawRebar);
        }

        /// <summary>
        /// Closed rectangle from x = -Bw/2 to Bw/2 and y = 0 to BodyHeight, listed anticlockwise
        /// from the bottom-left corner.
        /// </summary>
        private void bodyPolyLine()
        {
            List<Point> liPoints = new List<Point>();
            var x1 = (-Bw / 2);
            var y1 = 0.0;
            var point1 = new Point(x1, y1);
            liPoints.Add(point1);

            x1 = (Bw / 2);
            point1 = new Point(x1, y1);
            liPoints.Add(point1);

            y1 = BodyHeight;
            point1 = new Point(x1, y1);
            liPoints.Add(point1);

            x1 = x1 - Bw;
            point1 = new Point(x1, y1);
            liPoints.Add(point1);
            Point[] points = liPoints.ToArray();
            Polyline poly = new Polyline(points, true);
            poly.Color = Color.Cyan;
            poly.XData["VALDANEX_JOIST_SECTION_JOISTCONC"] = "";
            entities.Add(poly);
        }
    }

}
