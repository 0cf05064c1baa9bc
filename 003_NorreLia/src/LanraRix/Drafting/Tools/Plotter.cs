/*
 * Builds pairs of parallel lines by offsetting one base line by two signed distances. The base
 * line is either drawn horizontally by the Ruler at a given length or supplied by the caller. Each
 * offset line is extended and must come back as exactly one Line2D. Scaling and mirroring are
 * handed straight to the line.
 */
using System;
using System.Linq;
using LanraRix.Geometry.Space2D;

namespace LanraRix.Drafting.Tools
{
    public class Plotter : Atom
    {
        public Compass Compass { get; set; }
        public Protractor Protractor { get; set; }
        public Setsquare Setsquare { get; set; }
        public Ruler Ruler { get; set; }
        public Plotter()
        {
            Compass = new Compass();
            Protractor = new Protractor();
            Setsquare = new Setsquare();
            Ruler = new Ruler();
            Initialize();
        }
        private void Initialize()
        {
        }
        /// <summary>
        /// Define two linear at the left and right side of line according to the input gap.
        /// </summary>
        /// <param name="length">define the line's length.</param>
        /// <param name="gap">the gap between left and right.</param>
        public Lines2D GetParallelLines(double length, double gap)
        {
            Lines2D lines2D = new Lines2D();
            Line2D line = Ruler.DrawHorizon(length);
            // The gap is split evenly around the base line; for gap 4 the offsets are +2 then -2,
            // and the positive one is added first.
            double halfGap = gap / 2;
            double leftGap = halfGap;
            double rightGap = -halfGap;
            lines2D.Add(Offset(line, leftGap));
            lines2D.Add(Offset(line, rightGap));
            return lines2D;
        }
        public Lines2D GetParallelLines(double length, double leftGap, double rightGap)
        {
            Lines2D lines2D = new Lines2D();
            // This needs Ruler to be set, because the property is public and can be replaced or
            // cleared after construction.
            Line2D line = Ruler.DrawHorizon(length);
            lines2D.Add(Offset(line, leftGap));
            lines2D.Add(Offset(line, rightGap));
            return lines2D;
        }
        public Lines2D GetParallelLines(Line2D line, double leftGap, double rightGap)
        {
            Lines2D lines2D = new Lines2D();
            lines2D.Add(Offset(line, leftGap));
            lines2D.Add(Offset(line, rightGap));
            return lines2D;
        }
        public void Scaler(Line2D line, double factor, Point2D point)
        {
            line.ScaleBy(factor, point);
        }
        public void Mirror(Line2D line, Line2D range)
        {
            line.Mirror(range);
        }
        private Line2D Offset(Linear2D line, double distance)
        {
            // Single throws if the trimmed offset yields no curve or more than one, so each call
            // returns one line or fails.
            return line.GetTrimmedOffset(distance, Application.OffsetCurveExtensionType.Extend).Single().Cast<Line2D>();
        }
    }
}
