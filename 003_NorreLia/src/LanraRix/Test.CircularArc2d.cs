/*
 * Each static method builds a few AutoCAD 2D geometry values (line segments, circles, circular and
 * elliptical arcs), calls one geometry member on them, and keeps the result in a local. The
 * methods share no state and take no input, so any of them can be called alone and in any order.
 * The NoInlining attribute keeps every method as its own call frame, which the JIT cannot merge
 * into a caller.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;

namespace LanraRix
{
    public partial class Test
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IsPerpendicularTo()
        {
            // The direction of this segment is (1,1) and the direction of the next one is (2,-2).
            // Their dot product is 1·2 + 1·(-2) = 0, so the two lines meet at a right angle.
            LinearEntity2d first = new LineSegment2d(new Point2d(1, 1), new Point2d(2, 2));
            LinearEntity2d second = new LineSegment2d(new Point2d(0, 2), new Point2d(2, 0));
            Tolerance tolerance = Tolerance.Global;
            bool result = first.IsPerpendicularTo(second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IsOn()
        {
            Point2d point1 = new Point2d(2, 2);
            Point2d point2 = new Point2d(6, 6);
            Point2d point3 = new Point2d(4, 4);
            LineSegment2d line = new LineSegment2d(point1, point2);
            double param = 0.0;
            // The double overload takes a curve parameter rather than a point. The value passed is
            // 1 plus 1e-11, so it sits just above 1.
            bool result = line.IsOn(1.00000000001);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineMirror()
        {
            // Reflecting across the line y = x swaps the coordinates of each point. That maps
            // (0,4) to (4,0), and (2,2), which lies on the mirror line, stays where it is.
            LineSegment2d seg = new LineSegment2d(new Point2d(0, 4), new Point2d(2, 2));
            Line2d mirrorLine = new Line2d(new Point2d(0, 0), new Point2d(4, 4));
            // Mirror changes seg in place and returns nothing that is kept here.
            seg.Mirror(mirrorLine);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineExplode()
        {
            // The parameterless constructor is used, so no endpoints are given to the segment.
            LineSegment2d line = new LineSegment2d();
            // The Interval is built from the single value 0.5 instead of from two bounds.
            Curve2d[] subCurves = line.Explode(new Interval(0.5));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrimmedOffset()
        {
            // The segment runs 2 units along the x axis from the origin.
            LineSegment2d line = new LineSegment2d(
               new Point2d(0.0, 0.0),
               new Point2d(2.0, 0.0));
            // The offset distance is negative, with Extend as the extension type, so any gaps
            // between offset pieces are closed by extending them.
            Curve2d[] offsetCurves = line.GetTrimmedOffset(-1.0,
               OffsetCurveExtensionType.Extend);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleEndAngle()
        {
            // The two-argument constructor gives a full circle of radius 10 centred on the origin.
            var circle = new CircularArc2d(Point2d.Origin, 10);
            double answer = circle.EndAngle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleEndPoint()
        {
            Point2d p1 = new Point2d(2, 0);
            Point2d p2 = new Point2d(8, 0);
            // The first point passed is the start, so the arc runs from (8,0) to (2,0) across a
            // chord of length 6. The value 1 is read together with the true flag.
            CircularArc2d circle = new CircularArc2d(p2, p1, 1, true);
            Point2d answer = circle.EndPoint;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleEvaluatePoint()
        {
            // At a parameter of π/4 the point is 4·cos(π/4) = 4·sin(π/4), which is about 2.828 on
            // both axes.
            var circle = new CircularArc2d(Point2d.Origin, 4);
            Point2d point = circle.EvaluatePoint(Math.PI / 4); // Intersection of the
                                                               // circle with the line y = x
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleExplode()
        {
            var circle = new CircularArc2d(Point2d.Origin, 10);
            // The global EqualPoint tolerance is the only value given to the Interval, with no
            // bounds.
            Interval i = new Interval(Tolerance.Global.EqualPoint);
            Curve2d[] circles = circle.Explode(i);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleArea()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // The parameters 0 and π/2 cover one quarter turn of the unit circle.
            double a = c.GetArea(0, System.Math.PI / 2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleClosestPointTo()
        {
            // The centres are 3 apart and each radius is 1, so a gap of 1 separates the circles.
            // The nearest points are (1,0) on c1 and (2,0) on c2.
            CircularArc2d c1 = new CircularArc2d(Point2d.Origin, 1);
            CircularArc2d c2 = new CircularArc2d(new Point2d(3, 0), 1);
            PointOnCurve2d[] c3 = c1.GetClosestPointTo(c2);
            // Only the curve parameter of each PointOnCurve2d found on c1 is collected into the
            // list.
            var dist = c3.Select(w=>w.Parameter).ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleDistanceTo()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            Point2d p = new Point2d(5, 5);
            CircularArc2d c2 = new CircularArc2d(new Point2d(3, 0), 1);
            // The point (5,5) is √50 ≈ 7.071 from the centre, so its distance to a full unit
            // circle is about 7.071 − 1 = 6.071.
            double dist = c.GetDistanceTo(p);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleInterval()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            Interval i = c.GetInterval();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleLength()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // On a unit circle, arc length equals the angle swept. The span from π/2 to 3π/2 is
            // therefore π long, which is half the circumference.
            double l = c.GetLength(System.Math.PI / 2, 3 * System.Math.PI / 2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleNormalPoint()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // The point (.707,.707) lies close to the circle in the π/4 direction, about 0.00015
            // inside the unit radius.
            Point2d p = new Point2d(.707, .707);
            PointOnCurve2d point = c.GetNormalPoint(p);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleParameterAtLength()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // Arc length on a unit circle equals the change in angle. Measuring π/2 from the datum
            // π/2 lands a quarter turn away, at either 0 or π depending on the direction flag.
            double param = c.GetParameterAtLength(System.Math.PI / 2, System.Math.PI / 2, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleParameterOf()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // The point lies near the −π/4 direction, about 0.00015 inside the unit radius.
            Point2d p = new Point2d(.707, -.707);
            double param = c.GetParameterOf(p);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleSamplePoints()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleSplitCurves()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // A split at π cuts the circle into its upper and lower halves.
            Curve2d[] split = c.GetSplitCurves(System.Math.PI);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleTangent()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // (1,0) lies on the unit circle, and the radius there is horizontal, so the tangent
            // through that point is the vertical line x = 1.
            Line2d tangent = c.GetTangent(new Point2d(1, 0));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIntersectWith()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // The centres are 1.5 apart and both radii are 1. The crossings are at x = 0.75 and y
            // = ±√(1 − 0.5625) ≈ ±0.661.
            CircularArc2d c2 = new CircularArc2d(new Point2d(1.5, 0), 1);
            Point2d[] intPoints = c.IntersectWith(c2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsClockWise()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            bool cw = c.IsClockWise;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsClosed()
        {
            // The arguments are centre, radius, start angle 0, end angle 1.5π, reference vector
            // (1,0) and a counter-clockwise flag. Together they give an arc that covers three
            // quarters of the circle.
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1, 0, System.Math.PI * 1.5, new Vector2d(1, 0), false);
            bool b = c.IsClosed();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsEqualTo()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // This circle has the same centre and radius as c; only the way the centre point is
            // written differs.
            CircularArc2d c2 = new CircularArc2d(new Point2d(0, 0), 1);
            bool b = c.IsEqualTo(c2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsInside()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // The point is 1e-10 inside the radius, so the result depends on how this distance
            // compares with the global tolerance.
            Point2d p = new Point2d(.9999999999, 0);
            bool b = c.IsInside(p, Tolerance.Global);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsLinear()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            Line2d l = null;
            bool b = c.IsLinear(out l);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsOn()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // (-1,0) is on the unit circle at angle π. IsOn also returns that point's parameter
            // through param.
            Point2d p = new Point2d(-1, 0);
            double param = 0;
            bool b = c.IsOn(p, out param);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsPeriodic()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            double param = 0;
            // The out value receives the period of the curve when it is periodic.
            bool b = c.IsPeriodic(out param);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleMirror()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // The mirror line passes through (2,0) with direction (0,1), so it is the vertical
            // line x = 2. Reflecting the centre across it moves the centre from the origin to
            // (4,0).
            Line2d l = new Line2d(new Point2d(2, 0), new Vector2d(0, 1));
            c.Mirror(l);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleRotateBy()
        {
            CircularArc2d c = new CircularArc2d(new Point2d(1, 1), 1, 0, 2 * System.Math.PI, new Vector2d(1, 0), false);
            Point2d p = new Point2d(0, 0);
            // A half turn about the origin moves the centre from (1,1) to (-1,-1). The radius is
            // unchanged.
            c.RotateBy(System.Math.PI, p);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleScaleBy()
        {
            CircularArc2d c = new CircularArc2d(new Point2d(1, 1), 1, 0, 2 * System.Math.PI, new Vector2d(1, 0), false);
            Point2d p = new Point2d(2, 1);
            // Scaling by 2 about (2,1) maps the centre to (2,1) + 2·((1,1) − (2,1)) = (0,1). The
            // radius becomes 2.
            c.ScaleBy(2, p);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleTransformBy()
        {
            CircularArc2d c = new CircularArc2d(new Point2d(1, 1), 1, 0, 2 * System.Math.PI, new Vector2d(1, 0), false);
            Matrix2d m = new Matrix2d(new double[] { 1, 0, 2, 0, 1, 2, 0, 0, 1 });
            // Read row by row, m2 doubles the x coordinate and leaves y unchanged.
            Matrix2d m2 = new Matrix2d(new double[] { 2, 0, 0, 0, 1, 0, 0, 0, 1 });
            c.TransformBy(m2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleTranslateBy()
        {
            CircularArc2d c = new CircularArc2d(new Point2d(1, 1), 1, 0, 2 * System.Math.PI, new Vector2d(1, 0), false);
            // The centre moves from (1,1) to (5,6).
            c.TranslateBy(new Vector2d(4, 5));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleSetToComplement()
        {
            CircularArc2d c = new CircularArc2d(new Point2d(1, 1), 1, 0, 2 * System.Math.PI, new Vector2d(1, 0), false);
            // The arc spans 0 to 2π, so it is a complete circle.
            c.SetToComplement();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleIsDegenerate()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            Entity2d p = null;
            bool b = c.IsDegenerate(out p);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleTrimmedOffset()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            // The offset distance is half the unit radius.
            Curve2d[] offset = c.GetTrimmedOffset(.5, OffsetCurveExtensionType.Extend);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleReverseParameterCurve()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            Curve2d c2 = c.GetReverseParameterCurve();
            // This reads the clockwise flag of the circle c, not of the reversed copy c2.
            bool b = c.IsClockWise;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircleOrthoBoundBlockOf()
        {
            CircularArc2d c = new CircularArc2d(Point2d.Origin, 1);
            Point2d p = new Point2d(.707, .707);
            // The arc of the unit circle from 0 to π is its upper half. An axis-aligned box around
            // that half spans x from -1 to 1 and y from 0 to 1.
            Interval i = new Interval(0, Math.PI, Tolerance.Global.EqualPoint);
            BoundBlock2d orthoBound = c.GetOrthoBoundBlockOf(i);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dEndAngle()
        {
            // The angles 0 to 3π/2 sweep three quarters of the ellipse.
            EllipticalArc2d arc = new EllipticalArc2d(Point2d.Origin, new Vector2d(1, 0),
                  new Vector2d(10, 1), 4, 1.0, 0, 3 * System.Math.PI / 2);
            double startangle = arc.StartAngle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dEndPoint()
        {
            // With a 4-unit radius along (0,1) and angles 0 to 2π, the arc is a whole ellipse. Its
            // end point therefore meets its start at (0,4).
            EllipticalArc2d arc = new EllipticalArc2d(Point2d.Origin, new Vector2d(0, 1),
                  new Vector2d(1, 0), 4, 1.0, 0, 2 * System.Math.PI);
            Point2d endpoint = arc.EndPoint;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dEvaluatePoint()
        {
            EllipticalArc2d arc = new EllipticalArc2d(Point2d.Origin, new Vector2d(1, 0),
                  new Vector2d(0, 1), 4, 1.0, 0, System.Math.PI / 2);
            // 3π/2 lies outside this arc's 0 to π/2 span. On the full ellipse, that parameter
            // gives 4·cos(3π/2)·(1,0) + sin(3π/2)·(0,1) = (0,-1).
            Point2d p = arc.EvaluatePoint(3 * System.Math.PI / 2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dExplode()
        {
            EllipticalArc2d arc = new EllipticalArc2d(Point2d.Origin, new Vector2d(0, 1),
                  new Vector2d(1, 0), 4, 1.0, 0, System.Math.PI);
            // The interval passed covers the first half of the arc's 0 to π range.
            Curve2d[] exploded = arc.Explode(new Interval(0, System.Math.PI / 2, Tolerance.Global.EqualPoint));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dArea()
        {
            EllipticalArc2d arc = new EllipticalArc2d(Point2d.Origin, new Vector2d(0, 1),
                  new Vector2d(1, 0), 4, 1.0, 0, System.Math.PI);
            // Parameters 0 to π cover the arc's whole span, which is one half of the ellipse.
            double area = arc.GetArea(0, System.Math.PI);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dClosestPointTo()
        {
            EllipticalArc2d arc = new EllipticalArc2d(Point2d.Origin, new Vector2d(0, 1),
                  new Vector2d(1, 0), 4, 1.0, 0, System.Math.PI);
            Point2d p = new Point2d(0, 5);
            // arc runs through (sin t, 4cos t), from (0,4) through (1,0) to (0,-4). arc2 is the
            // same shape moved up by 9, so it ends at (0,5). The nearest pair of points is
            // therefore (0,4) on arc and (0,5) on arc2.
            EllipticalArc2d arc2 = new EllipticalArc2d(new Point2d(0, 9), new Vector2d(0, 1),
                  new Vector2d(1, 0), 4, 1.0, 0, System.Math.PI);
            PointOnCurve2d[] answer = arc.GetClosestPointTo(arc2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dDistanceTo()
        {
            EllipticalArc2d arc = new EllipticalArc2d(Point2d.Origin, new Vector2d(0, 1),
                  new Vector2d(1, 0), 4, 1.0, 0, System.Math.PI);
            Point2d p = new Point2d(0, 5);
            EllipticalArc2d arc2 = new EllipticalArc2d(new Point2d(0, 9), new Vector2d(0, 1),
                  new Vector2d(1, 0), 4, 1.0, 0, System.Math.PI);
            // The nearest points are (0,4) on arc and (0,5) on arc2, which gives a distance of 1.
            Double answer = arc.GetDistanceTo(arc2);
        }
    }
}
