/*
 * Test methods that each build one AutoCAD 2D geometry curve from fixed values and then call one
 * query or transform on it. The curves are an EllipticalArc2d, a PolylineCurve2d or a
 * CubicSplineCurve2d. Results go into locals and nothing is returned. No fields or state are
 * shared, so the methods can run alone and in any order. NoInlining keeps every method a separate
 * call that is never merged into its caller.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.Runtime.CompilerServices;

namespace LanraRix
{
    public partial class Test
    {
               
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dLength()
        {
            // The EllipticalArc2d constructor takes center, major-axis vector, minor-axis vector,
            // major radius and minor radius, then optional start and end angles, in that order.
            // Here (0,1) fills the major-axis slot, so the radius-2 axis runs along y and the
            // radius-1 axis along x.
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(0, 1);
            var majorVec = new Vector2d(1, 0);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAnqle = 0;
            var endAngle = Math.PI;
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAnqle, endAngle);

            // Parameters 0 to π/2 cover a quarter of an ellipse with semi-axes 2 and 1.
            // Ramanujan's perimeter estimate π(9 − √35) ≈ 9.688 gives about 2.422 for that
            // quarter.
            double leng = eArc2d.GetLength(0, Math.PI / 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dParameterOf()
        {
            // Passed by position, (1,0) is the major axis and (0,1) the minor axis. A point at
            // parameter t is therefore (2cos t, sin t).
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);

            // This point lies close to (0,1), the curve point at t = π/2. It tests how a point
            // slightly off the curve maps to a parameter.
            var pt = new Point2d(-0.02, 0.98);
            double parameter = eArc2d.GetParameterOf(pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dSamplePoints()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            // Without start and end angles the arc is the full ellipse, parameters 0 to 2π.
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dSplitCurves()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);

            // Splitting the full ellipse at π gives two halves that meet at (2cos π, sin π) =
            // (−2,0).
            var curves = eArc2d.GetSplitCurves(Math.PI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIntersectWith()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);

            // The vertical segment x = 1 meets x²/4 + y² = 1 where y² = 3/4. That gives two
            // crossings, (1, ±0.866), both within the segment's y range of −5 to 5.
            var ls2d = new LineSegment2d(new Point2d(1, -5), new Point2d(1, 5));
            var points = eArc2d.IntersectWith(ls2d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsCircular()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);
            // The radii 2 and 1 differ, so this ellipse is not a circle.
            var IsCircular = eArc2d.IsCircular();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsClockWise()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);
            // IsClockWise is a property, so it is read here without a call.
            var IsClockWise = eArc2d.IsClockWise;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsClosed()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            // The arc runs from t = 0 at (2,0) to t = 3π/2 at (0,−1). Its ends do not meet, unlike
            // a full 2π sweep.
            var endAngle = 3 * Math.PI / 2;
            var eArc2d = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            var IsClosed = eArc2d.IsClosed();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsEqualTo()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            var startAngle2 = 0;
            var endAngle2 = Math.PI;
            // Both arcs share center, axes and radii and differ only in end angle, 3π/2 against π.
            // The comparison therefore turns on the swept range.
            var eArc2d2 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle2, endAngle2);
            var IsEqualTo = eArc2d1.IsEqualTo(eArc2d2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsInside()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // This point sits 1e-11 short of (2,0), the arc's start point. It probes how the
            // boundary case is classed under the tolerance.
            var pt = new Point2d(1.99999999999, 0);
            var isInside = eArc2d1.IsInside(pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsLinear()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // IsLinear fills line2D through its out parameter. The null start value only satisfies
            // the declaration.
            Line2d line2D = null;
            var IsLinear = eArc2d1.IsLinear(out line2D);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsOn()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // The ellipse crosses x = 0 only at (0,±1), so (0,0.3) is inside the curve and not on
            // it. The param argument is passed by ref and receives the curve parameter when the
            // point is found on the curve.
            var pt = new Point2d(0, 0.3);
            var param = 0.0;
            var IsOn = eArc2d1.IsOn(pt, ref param, Tolerance.Global);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dIsPeriodic()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            // A sweep from 0 to 2π closes the ellipse, which is the case where a period can be
            // reported through the out value T.
            var endAngle = 2 * Math.PI;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            double T = 0;
            var IsPeriodic = eArc2d1.IsPeriodic(out T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dMirror()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // The line x = 2 is a mirror axis. The center (0,0) reflects to (4,0), and the
            // ellipse's x range −2..2 becomes 2..6.
            var line = new Line2d(new Point2d(2, 2), new Point2d(2, -2));

            // Mirror changes eArc2d1 itself; the returned entity is not kept.
            eArc2d1.Mirror(line);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dRotateBy()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // A quarter turn about the origin moves the major axis from x to y. The start point
            // (2,0) goes to (0,2).
            eArc2d1.RotateBy(Math.PI / 2, Point2d.Origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dScaleBy()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // Scaling by 2 about the center doubles the radii to 4 and 2 and leaves the center at
            // the origin.
            eArc2d1.ScaleBy(2, Point2d.Origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dTransformBy()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // Matrix2d reads the nine values row by row, so the third column holds the translation
            // and the last row is 0,0,1.
            var matrix = new Matrix2d(new double[9] { 1, 0, 2, 0, 1, 2, 0, 0, 1 });
            // This is diag(2,2,1), a uniform scale by 2 about the origin. Applied below, it has
            // the same effect as ScaleBy(2, Point2d.Origin).
            var matrix2 = new Matrix2d(new double[9] { 2, 0, 0, 0, 2, 0, 0, 0, 1 });

            eArc2d1.TransformBy(matrix2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dTranslateBy()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var startAngle = 0;
            var endAngle = 3 * Math.PI / 2;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);

            // Only the center moves, to (2,0). The axes, radii and angles stay the same.
            eArc2d1.TranslateBy(new Vector2d(2, 0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dParameterAtLength()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            // A nearly circular ellipse, radii 1.1 and 1, with an estimated perimeter of about
            // 6.60.
            var majorRadius = 1.1;
            var minorRadius = 1;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);

            var length = eArc2d1.GetLength(0, 2 * Math.PI, Tolerance.Global);
            // Measuring the full perimeter forward from parameter 0 should come back to the end of
            // the parameter range. That makes this a round trip between GetLength and
            // GetParameterAtLength. The true argument sets the measuring direction.
            var param = eArc2d1.GetParameterAtLength(0, length, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dTrimmedOffset()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);
            // The 0.1 offset runs off the full ellipse. Chamfer sets how any gaps in the offset
            // are closed.
            var curves = eArc2d1.GetTrimmedOffset(0.1, OffsetCurveExtensionType.Chamfer);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dReverseParameterCurve()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 2;
            var minorRadius = 1;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius);

            var pt = new Point2d(0, 1);
            // On the original curve (0,1) is at t = π/2.
            var para = eArc2d1.GetParameterOf(pt);

            var rev = eArc2d1.GetReverseParameterCurve();
            // The reversed curve runs the other way, so the same point gets a different parameter.
            // Comparing para and para2 shows the mapping.
            var para2 = rev.GetParameterOf(pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EllipticalArc2dNormalPoint()
        {
            var initialPoint = Point2d.Origin;
            var normalVec = new Vector2d(1, 0);
            var majorVec = new Vector2d(0, 1);
            var majorRadius = 1.1;
            var minorRadius = 1;
            double startAngle = 0;
            double endAngle = 2 * Math.PI;
            var eArc2d1 = new EllipticalArc2d(initialPoint, normalVec, majorVec, majorRadius, minorRadius, startAngle, endAngle);
            var length = eArc2d1.GetLength(0, 2 * Math.PI);

            // From (0,2) the closest point on the ellipse (1.1cos t, sin t) is the top vertex
            // (0,1) at t = π/2, at a distance of 1.
            var pt = new Point2d(0, 2);
            var normal = eArc2d1.GetNormalPoint(pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve2dParameters()
        {
            // A zigzag through five vertices, up to (1,1), back down through (2,0) to (3,−1) and
            // up to (4,0).
            var points = new Point2dCollection(
                new Point2d[]
                {
                    new Point2d(0,0),
                    new Point2d(1,1),
                    new Point2d(2,0),
                    new Point2d(3,-1),
                    new Point2d(4,0)
                });

            var spline = new PolylineCurve2d(points);

            var p1 = new Point2d(2, 0);
            var p2 = new Point2d(4, 0);

            // p1 is the interior vertex at index 2 and p2 the final vertex, so the two results
            // span the last two segments.
            var p1Param = spline.GetParameterOf(p1);
            var p2Param = spline.GetParameterOf(p2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve2dArea()
        {
            // Three sides of a 12 by 10 rectangle, open between (12,0) and the start (0,0).
            var points = new Point2dCollection(
                new Point2d[]
                {
                    new Point2d(0,0),
                    new Point2d(0,10),
                    new Point2d(12,10),
                    new Point2d(12,0)
                }
                );
            var spline = new PolylineCurve2d(points);
            // Closing the gap with the chord from (12,0) to (0,0) gives the full rectangle, whose
            // area is 12 × 10 = 120. Rounding to three decimals removes floating-point noise from
            // the result.
            var area = Math.Round(spline.GetArea(spline.StartParameter, spline.EndParameter), 3);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve2dPoints()
        {
            var points = new Point2dCollection(
                new Point2d[]
                {
                    new Point2d(0,0),
                    new Point2d(1,1),
                    new Point2d(2,0),
                    new Point2d(3,-1),
                    new Point2d(4,0)
                });

            var spline = new PolylineCurve2d(points);

            // These are the first and last vertices, (0,0) and (4,0).
            var startPt = spline.StartPoint;
            var endPt = spline.EndPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve2dEvaluatePoint()
        {
            // The two segments are 2 and √0.02 ≈ 0.141 long, so the second is much shorter than
            // the first.
            var points = new Point2dCollection(
                new Point2d[]
                {
                    new Point2d(2,2),
                    new Point2d(4,2),
                    new Point2d(4.1,1.9)
                }
                );
            var spline = new PolylineCurve2d(points);
            // The value 4 is used as a curve parameter, not as a coordinate.
            var pt = spline.EvaluatePoint(4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve2dNormalPoint()
        {
            var points = new Point2dCollection(
                new Point2d[]
                {
                    new Point2d(0,0),
                    new Point2d(2,2)
                }
              );
            var spline = new PolylineCurve2d(points);
            // 2.8284271247461903 is 2√2, so the query point lies on the segment's line at distance
            // 4 from the origin, past the end (2,2). The nearest point of the bounded segment is
            // that endpoint.
            var normal = spline.GetNormalPoint(new Point2d(2.8284271247461903, 2.8284271247461903));

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve2dDegree()
        {
            var points = new Point2dCollection(
                new Point2d[]
                {
                    new Point2d(0,0),
                    new Point2d(1,1),
                    new Point2d(2,0),
                    new Point2d(3,-1),
                    new Point2d(4,0)
                });
            // A full circle of radius 5 centered at the origin.
            var arc = new CircularArc2d(Point2d.Origin, 5);

            // This constructor builds a polyline approximation of the circle. The value 0.1 is the
            // approximation tolerance.
            var spline = new PolylineCurve2d(arc, 0.1);
            // A polyline is a piecewise-linear curve, so its degree is expected to be 1.
            var deg = spline.Degree;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CubicSplineCurve2dDegree()
        {
            Point2d[] points = {
                new Point2d(0.0, 0.0),
                new Point2d(2.0, 0.0),
                new Point2d(4.0, 0.0)
            };
            var collection = new Point2dCollection(points);
            // The fit points are collinear on the x axis. Because the start and end derivatives
            // are both (1,1), the spline bends off that axis and is not a straight line.
            var spline = new CubicSplineCurve2d(collection, new Vector2d(1, 1), new Vector2d(1, 1));
            
            // A cubic spline has degree 3.
            int deg = spline.Degree;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CubicSplineCurve2dEvaluatePoint()
        {
            Point2d[] points = {
                new Point2d(0.0, 0.0),
                new Point2d(2.0, 0.0),
                new Point2d(4.0, 0.0)
            };
            var collection = new Point2dCollection(points);
            var spline = new CubicSplineCurve2d(collection, new Vector2d(1, 1), new Vector2d(1, 1));

             // The parameter 1.1 is evaluated inside the 0..4 range that GetArea uses in this file
             // for the same spline.
             var pt = spline.EvaluatePoint(1.1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CubicSplineCurve2dExplode()
        {
            Point2d[] points = {
                new Point2d(0.0, 0.0),
                new Point2d(2.0, 0.0),
                new Point2d(4.0, 0.0)
            };
            var collection = new Point2dCollection(points);
            var spline = new CubicSplineCurve2d(collection, new Vector2d(1, 1), new Vector2d(1, 1));

            // The interval [0,2] uses the global point tolerance to compare its bounds. Explode is
            // limited to that part of the spline.
            var inter = new Interval(0, 2, Tolerance.Global.EqualPoint);
            var curves = spline.Explode(inter);

         }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CubicSplineCurve2dArea()
        {
            Point2d[] points = {
                new Point2d(0.0, 0.0),
                new Point2d(2.0, 0.0),
                new Point2d(4.0, 0.0)
            };
            var collection = new Point2dCollection(points);
            var spline = new CubicSplineCurve2d(collection, new Vector2d(1, 1), new Vector2d(1, 1));

            var inter = new Interval(0, 2, Tolerance.Global.EqualPoint);

            // The curve starts and ends on the x axis. The area over parameters 0 to 4 therefore
            // depends on how far the end derivatives push the spline off the axis.
            var area = spline.GetArea(0, 4);
         }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CubicSplineCurve2dClosestPointTo()
        {
            Point2d[] points = {
                new Point2d(0.0, 0.0),
                new Point2d(2.0, 0.0),
                new Point2d(4.0, 0.0)
            };
            var collection = new Point2dCollection(points);
            var spline = new CubicSplineCurve2d(collection, new Vector2d(1, 1), new Vector2d(1, 1));

            // The fit point (2,0) lies on the spline directly below the query point (2,2), at a
            // distance of 2. The closest point is at most that far away.
            var normalPt = spline.GetClosestPointTo(new Point2d(2, 2));
        }
    }
}
