/*
 * Extension methods for the geometry layer. They cover numeric conversions of any IConvertible
 * (scaling, rounding, degrees and radians) and a polygon centroid built from signed area moments
 * for each edge. They also filter Linear collections for overlaps and intersections, build
 * perpendicular streaks through points on a line, trim curves between points or crossing curves,
 * move and rotate Entity objects in place through matrices, and convert between Space3D and
 * Drawing curves. Several methods chain into each other: GetSector relies on the Point Move,
 * GetBisector on GetSector, and the Entity Move and Rotate overloads on Matrix factories and
 * Transform.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.ApplicationServices;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using LanraRix.Data;
using LanraRix.Geometry.Space3D;

namespace LanraRix.Geometry
{
    public static class Extension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConvertToKgCm(this IConvertible source)
        {
            // Converts to double and divides by 10 000, so 25000 gives 2.5.
            var result = source.To<Double>() / 10000;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(this IConvertible source)
        {
            // Rounds to two decimals using Math.Round's default to-even midpoint rule, so 0.125
            // gives 0.12, not 0.13.
            var result = Math.Round(source.To<Double>(), 2);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToRadian(this IConvertible source)
        {
            // Degrees to radians: 180 gives π, and 90 gives about 1.5708.
            var result = (source).To<Double>() * Math.PI / 180;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDegree(this IConvertible source)
        {
            // Radians to degrees, the inverse of ToRadian: π/2 gives 90.
            var result = source.ToDouble() * 180 / Math.PI;
            return result;
        }

        /// <summary>
        /// Treats the points as the vertices of a closed polygon in XY and returns its area
        /// centroid. Each edge, including the closing edge from the last vertex back to the first,
        /// adds a signed area and first moment about both axes. X and Y are the summed moments
        /// divided by the summed areas, so the winding direction cancels out. A polygon with zero
        /// enclosed area divides by zero. Z is not area-weighted; it is the plain mean of the input
        /// Z values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetCentroid(this IEnumerable<Point> points)
        {
            var source = new Points(points);
            var momentAboutX = 0d;
            var areaToXAxis = 0d;
            var momentAboutY = 0d;
            var areaToYAxis = 0d;
            var n = source.Count; for (var i = 0; i < n; i++)
            {
                // Wraps to index 0 on the last vertex so the polygon is closed.
                var j = (i == n - 1) ? 0 : i + 1;
                var edge = new Space3D.Line(source[i], source[j]);
                Couple<Double, Double> momentAndAreaY = AreaMomentAboutYAxis(edge);
                momentAboutY += momentAndAreaY.Keys.First();
                areaToYAxis += momentAndAreaY.Values.First();
                Couple<Double, Double> momentAndAreaX = AreaMomentAboutXAxis(edge);
                momentAboutX += momentAndAreaX.Keys.First();
                areaToXAxis += momentAndAreaX.Values.First();
            }
            // Unit square (0,0),(1,0),(1,1),(0,1): about Y only edge (1,0)->(1,1) contributes,
            // with moment 0.5 and area 1, so x = 0.5. About X only edge (1,1)->(0,1) contributes,
            // with moment -0.5 and area -1, so y = 0.5.
            double x = momentAboutY / areaToYAxis;
            double y = momentAboutX / areaToXAxis;
            double z = points.Select(e => e.Z).Sum() / points.Count();
            var result = new Point(x, y, z);
            return result;
        }
        /// <summary>
        /// Splits the strip between the edge and the Y axis into a rectangle of width min(X) and a
        /// triangle of width |dX|, both with signed height dY. It returns the pair (moment about Y,
        /// signed area) as the single entry of a Couple. The rectangle's arm is half its width, and
        /// the triangle's centroid lies a third of its width past min(X). A horizontal edge gives
        /// zero for both values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Couple<Double, Double> AreaMomentAboutYAxis(Space3D.Line source)
        {
            var startPoint = source.Start; var endPoint = source.End;
            var rectangleArea = (endPoint.Y - startPoint.Y) * Math.Min(startPoint.X, endPoint.X);
            var rectangleArm = Math.Min(startPoint.X, endPoint.X) / 2;
            var triangleArea = (endPoint.Y - startPoint.Y) * (Math.Abs(endPoint.X - startPoint.X) / 2);
            var triangleArm = Math.Min(startPoint.X, endPoint.X) + Math.Abs(endPoint.X - startPoint.X) / 3;
            var moment = rectangleArea * rectangleArm + triangleArea * triangleArm;
            var area = rectangleArea + triangleArea;
            var result = new Couple<Double, Double>();
            result.Add(moment, area);
            return result;
        }
        /// <summary>
        /// Mirror of AreaMomentAboutYAxis with X and Y swapped: the strip runs from the edge to the
        /// X axis, its signed width is dX and arms are measured in Y. A vertical edge gives zero
        /// for both values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Couple<Double, Double> AreaMomentAboutXAxis(Space3D.Line source)
        {
            var startPoint = source.Start; var endPoint = source.End;
            var rectangleArea = (endPoint.X - startPoint.X) * Math.Min(startPoint.Y, endPoint.Y);
            var rectangleArm = Math.Min(startPoint.Y, endPoint.Y) / 2;
            var triangleArea = (endPoint.X - startPoint.X) * (Math.Abs(endPoint.Y - startPoint.Y) / 2);
            var triangleArm = Math.Min(startPoint.Y, endPoint.Y) + Math.Abs(endPoint.Y - startPoint.Y) / 3;
            var moment = rectangleArea * rectangleArm + triangleArea * triangleArm;
            var area = rectangleArea + triangleArea;
            var result = new Couple<Double, Double>();
            result.Add(moment, area);
            return result;
        }

        /// <summary>
        /// Keeps each candidate whose Overlap with this linear, under the 1e-3 BoundsTolerance, is
        /// non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Set<Linear> GetOverlapping(this Linear linear, IEnumerable<Linear> linears)
        {
            Set<Linear> result = new Set<Linear>();
            foreach (var item in linears)
            {
                var linearOverlap = linear.Overlap(item, Geometer.BoundsTolerance);
                if (linearOverlap != null) result.Add(item);
            }
            return result;
        }
        /// <summary>
        /// Collects the non-null intersection point of this linear with each candidate into a Set;
        /// candidates that do not intersect are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Set<Point> GetIntersectionPoints(this Linear linear, IEnumerable<Linear> linears)
        {
            Set<Point> result = new Set<Point>();
            foreach (Linear item in linears)
            {
                var pointIntersects = linear.Intersect(item);
                if (pointIntersects != null) result.Add(pointIntersects);
            }
            return result;
        }

        /// <summary>
        /// Translates a copy of the point through a displacement matrix built from the vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point Move(this Point source, Vector vector) { var matrix = Matrix.Displacement(vector); Point result = source.Transform(matrix); return result; }


        /// <summary>
        /// Returns a Streak through point, perpendicular to the line. The derivative at point is
        /// turned perpendicular, treated as a position and shifted by point's coordinates, which
        /// gives point plus the perpendicular vector as the first endpoint. For a line along X at
        /// (2,0,0) that endpoint is offset along Y from (2,0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Streak GetSector(this Line source, Point point)
        {
            var pointDerivative = source.Derivative(point).GetPerpendicular().ToPoint();
            var vector = point.ToVector();
            var pointMoved = pointDerivative.Move(vector);
            var result = new Streak(pointMoved, point);
            return result;
        }

        /// <summary>
        /// Perpendicular streak through the line's midpoint, built by GetSector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Streak GetBisector(this Space3D.Line source)
        {
            var middle = source.Middle;
            var line = source.GetSector(middle);
            var result = line;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Streak ToStreak(this Line source)
        {
            var result = new Streak(source.Start, source.End);
            return result;
        }
        /// <summary>
        /// Uses the ray's points at parameters 0 and 1 as the two defining points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Streak ToStreak(this Ray source)
        {
            var startPoint = source.PointAt(0);
            var endPoint = source.PointAt(1);
            var result = new Streak(startPoint, endPoint);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Composite ToComposite(this IEnumerable<Curve> source)
        {
            Composite result = Composite.CreateFrom(source);
            return result;
        }

        /// <summary>
        /// Wraps the single curve in a one-element array so both overloads go through
        /// Composite.CreateFrom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Composite ToComposite(this Curve source)
        {
            var result = new[] { source }.ToComposite();
            return result;
        }

        /// <summary>
        /// Cuts out the part of the curve from startPoint to endPoint: the second piece of a split
        /// at startPoint is split again at endPoint, and its first piece is returned. The result is
        /// null when the first split yields fewer than two pieces or the second yields none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve GetBetween(this Curve source, Point startPoint, Point endPoint)
        {
            Curve result = null;
            var curves = source.Split(startPoint);
            var curveBetween = curves.ElementAtOrDefault(1);
            if (curveBetween != null)
            {
                curves = curveBetween.Split(endPoint);
                result = curves.ElementAtOrDefault(0);
            }
            return result;
        }

        /// <summary>
        /// Trims between the first intersection with startCurve and the first with endCurve.
        /// ElementAt throws when either curve does not cross the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve GetBetween(this Curve source, Curve startCurve, Curve endCurve)
        {
            var startSections = source.Intersect(startCurve);
            var endSections = source.Intersect(endCurve);

            var startPoint = startSections.ElementAt(0);
            var endPoint = endSections.ElementAt(0);
            var result = source.GetBetween(startPoint, endPoint);
            return result;
        }

        /// <summary>
        /// Finds the first crossings on the streak the same way, but returns a straight Line
        /// between them instead of a split piece.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line GetBetween(this Streak source, Curve startCurve, Curve endCurve)
        {
            var startSections = ((Curve)source).Intersect(startCurve);
            var endSections = ((Curve)source).Intersect(endCurve);

            var startPoint = startSections.ElementAt(0);
            var endPoint = endSections.ElementAt(0);
            var result = new Line(startPoint, endPoint);
            return result;
        }

        /// <summary>
        /// Moves the entity in place by passing a displacement matrix to its Transform; nothing is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move(this Entity source, Vector vector)
        {
            var matrix = LanraRix.Geometry.Matrix.Displacement(vector); source.Transform(matrix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move(this Entity source, double x, double y, double z)
        {
            var vector = new Vector(x, y, z);
            source.Move(vector);
        }

        /// <summary>
        /// Rotates the entity in place by angle, in radians, about axis passing through center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate(this Entity source, double angle, Vector axis, Point center)
        {
            var matrix = LanraRix.Geometry.Matrix.Rotation(angle, axis, center); source.Transform(matrix);
        }

        /// <summary>
        /// Rotates within the XY plane, about the Z axis through center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate(this Entity source, double angle, Point center) { source.Rotate(angle, Vector.ZAxis, center); }

        /// <summary>
        /// Converts each curve with ToCurve and adds the results in input order; a curve that fails
        /// to convert is added as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Drawing.Curves ToCurves(this IEnumerable<Space3D.Curve> source)
        {
            var result = new Drawing.Curves();
            source.ToList().ForEach(e => result.Add(e.ToCurve()));
            return result;
        }

        /// <summary>
        /// Any exception from CreateFromGeCurve is caught, so a failed conversion returns null
        /// instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Drawing.Curve ToCurve(this Space3D.Curve source)
        {
            Drawing.Curve result = null;
            try
            {
                result = Drawing.Curve.CreateFromGeCurve(source);
            }
            catch (Exception ex) { }
            return result;
        }
        /// <summary>
        /// Reverse conversion with the same rule: any exception from GetGeCurve yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Space3D.Curve ToCurve(this Drawing.Curve source)
        {
            Space3D.Curve result = null;
            try
            {
                result = source.GetGeCurve();
            }
            catch (Exception ex) { }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Space3D.Curve source, int color)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Space3D.Curve source) { source.Show(default); }

        /// <summary>
        /// Represents the point as a circle of radius 0.05 centred on it in the XY plane, then
        /// passes that circle to the curve Show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Point source, int color) { var ball = new Space3D.Circular(source, Vector.ZAxis, 0.05); ball.Show(color); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Point source) { source.Show(default); }

        /// <summary>
        /// Represents the vector as a Line from the origin to its tip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(this Vector source, int color) { var line = new Line(Point.Origin, source.ToPoint()); line.Show(color); }
    }
}
