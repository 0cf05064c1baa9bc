/*
 * Computes the concrete volume of parallel joists laid inside a panel outline, and draws them.
 * GetOffsetPanel offsets each panel segment by its own distance and rebuilds a closed outline from
 * where neighbouring offset curves meet. CreateJoists fills that outline with lines spaced along
 * the Angle direction and trims them to its inside. Each joist adds length times Width times
 * Depth, and the joists and outline are tagged in XData and drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application.Miscellaneous.ConcreteVolume
{

    public class JoistPanel : Element
    {
        public Polyline Panel { get; set; }

        public double Angle { get; set; }

        public double Width { get; set; }

        public double Depth { get; set; }

        public double Spacing { get; set; }

        public double Step { get; set; }

        /// <summary>
        /// One offset distance per panel segment, read by segment index, so it needs at least as
        /// many entries as Panel.Segments.
        /// </summary>
        public double[] Offset { get; set; }

        public double GetJoistsVolume()
        {
            double volume = 0d;
            Polyline offsetPanel;
            List<Line> joists;


            // A null outline skips all drawing and returns zero.
            offsetPanel = this.GetOffsetPanel();

            if (offsetPanel != null)
            {
                joists = this.CreateJoists(offsetPanel).ToList();

                volume = volume + joists.Sum(s => this.CalculateVolume(s));

                joists.ForEach(l => l.XData[Core.ConcereteVolume3DXdata] = true);

                joists.Draw();

                offsetPanel.XData[Core.ConcereteVolume3DXdata] = true;

                offsetPanel.Color = Color.Cyan;

                offsetPanel.Draw();
            }

            return volume;
        }

        private Line[] CreateJoists(Polyline outline)
        {
            double minX;
            double maxX;
            double minY;
            double maxY;
            double delta_p;

            List<Line> lnTickArry;

            List<Line> lineas;

            Vector startVector;
            Point basPnt;

            // Rotating by -Angle and moving the start point to the origin lets the joists be built
            // as vertical lines; the reverse steps below put them back.
            outline.Rotate(-Angle);

            // Get outline Vector
            basPnt = outline.StartPoint;
            startVector = basPnt.GetVector();

            // Move vector to 0, 0
            outline.Move(-startVector);

            minX = outline.Vertices.Min(v => v.X);
            maxX = outline.Vertices.Max(v => v.X);

            minY = outline.Vertices.Min(v => v.Y);
            maxY = outline.Vertices.Max(v => v.Y);


            delta_p = maxX - minX;

            // With a width of 10 and Spacing 3, floor(3.33) + 2 = 5, and the loop runs i = 0..5,
            // giving six lines at x = 0 to 15; lines past maxX are removed by the trim.
            double cantidadTicks = Math.Floor(delta_p / Spacing) + 2;

            lnTickArry = new List<Line>();

            for (int i = 0; i <= cantidadTicks; i++)
            {
                var pie_p = new Point(minX + (i * Spacing), minY);

                var ceil_p = new Point(minX + (i * Spacing), maxY);

                var tick = new Line(pie_p, ceil_p);

                tick.Color = Color.Blue;

                lnTickArry.Add(tick);
            }

            lineas = new List<Line>();

            try
            {
                lineas = lnTickArry.Trim(outline, Side.In).OfType<Line>().ToList();
            }
            catch (Exception)
            {
                // On a failed trim the untrimmed ticks are only coloured red, lineas stays empty,
                // and this panel adds no volume.
                lnTickArry.ForEach(l => l.Color = Color.Red);
            }

            // The move and rotation are undone in reverse order, for the joists and the outline
            // alike.
            lineas.Move(startVector);

            lineas.Rotate(Angle);

            outline.Move(startVector);

            outline.Rotate(Angle);

            return lineas.ToArray();
        }

        private Polyline GetOffsetPanel()
        {
            Polyline Panel;
            Curve curv1, curv2;
            List<Curve> Curves;
            Curve[] segments;

            List<Point> corners;

            Panel = this.Panel;

            Curve curve;
            Point[] puntos;
            int j;

            var offsetSign = default(int);

            // The offset sign follows the panel's Polar value, so a Negative panel offsets every
            // segment by the negated distance.
            if (Panel.Polar == Polar.Negative)
            {

                offsetSign = -1;
            }
            else
            {
                offsetSign = 1;
            }

            Curves = new List<Curve>();

            segments = this.Panel.Segments.ToArray();

            for (int i = 0; i < segments.Length; i++)
            {

                curve = segments[i];

                if (curve != null)
                {
                    Curve offsetCurve = curve.Copy();

                    offsetCurve = offsetCurve.Offset(offsetSign * Offset[i]);

                    Curves.Add(offsetCurve);
                }
            }

            // The original segments are disposed once their copies have been offset.
            segments.Where(s => s != null).ToList().ForEach(v => v.Dispose());

            corners = new List<Point>();

            for (j = 0; j < Curves.Count; j++)
            {
                curv1 = Curves[j];

                if (j + 1 < Curves.Count)
                {
                    curv2 = Curves[j + 1];
                }
                else
                {
                    curv2 = Curves[0];
                }

                // Each offset curve is intersected with the next, and the last with the first,
                // with both extended; the first hit becomes a corner, and a pair that does not
                // meet adds no corner.
                puntos = curv1.Intersect(curv2, IntersectType.ExtendBoth);

                if (puntos != null && puntos.Length != 0)
                {
                    corners.Add(puntos[0]);
                }
            }

            Polyline returnValue;

            returnValue = new Polyline(corners.ToArray(), true);

            // The rebuilt outline is lifted to the panel's elevation.
            returnValue.Move(0d, 0d, this.Panel.Elevation);

            return returnValue;
        }

        private double CalculateVolume(Line joist)
        {
            // A 4 long joist with Width 0.2 and Depth 0.3 gives 4 × 0.2 × 0.3 = 0.24.
            return joist.Length * Width * Depth;
        }
    }
}
