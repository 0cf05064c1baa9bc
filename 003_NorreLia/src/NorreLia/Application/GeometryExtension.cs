/*
 * Converts values from the Geometry namespace, and the ModelingTools Opening, into this
 * namespace's Point, Line and Polyline. Every conversion builds on ToPoint. ToLine converts its
 * two end points, and the polyline overloads convert each vertex and copy the Closed flag. The
 * array and sequence overloads apply the single-item conversion to every element. Each call builds
 * new objects and writes nothing back to the source.
 */
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application
{
    public static class GeometryExtension
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Point ToPoint(this Geometry.Point source)
        {
            // Only X and Y are passed to the new Point.
            Point point = new Point(source.X, source.Y);
            return point;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Line ToLine(this Geometry.Line source)
        {
            Point start = source.StartPoint.ToPoint();
            Point end = source.EndPoint.ToPoint();

            Line line = new Line(start, end);
            return line;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Line[] ToLine(this Geometry.Line[] source)
        {

            List<Line> lines = new List<Line>();
            // Elements are converted in order, so lines[i] comes from source[i], and an empty
            // array yields an empty array.
            source.ToList().ForEach(s => lines.Add(ToLine(s)));
            return lines.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Polyline ToPolyline(this Geometry.Polyline source)
        {
            List<Point> pointList = new List<Point>();
            source.Points.ToList().ForEach(s => pointList.Add(s.ToPoint()));
            Polyline polyline = new Polyline(pointList.ToArray());
            // Closed is copied after construction, so the result keeps the source's open or closed
            // state.
            polyline.Closed = source.Closed;
            return polyline;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Polyline ToPolyline(this NorreLia.Core.ModelingTools.Opening source)
        {
            List<Point> pointList = new List<Point>();
            // These are the same steps as the Geometry.Polyline overload, reading Points and
            // Closed from the opening instead.
            source.Points.ToList().ForEach(s => pointList.Add(s.ToPoint()));
            Polyline polyline = new Polyline(pointList.ToArray());
            polyline.Closed = source.Closed;
            return polyline;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Polyline[] ToPolyline(this Geometry.Polyline[] source)
        {
            List<Polyline> polylines = new List<Polyline>();
            source.ToList().ForEach(s => polylines.Add(s.ToPolyline()));
            return polylines.ToArray();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Polyline[] ToPolyLine(this IEnumerable<NorreLia.Core.ModelingTools.Opening> source)
        {
            List<Polyline> polylines = new List<Polyline>();
            source.ToList().ForEach(s => polylines.Add(s.ToPolyline()));
            return polylines.ToArray();
        }
    }
}
