using Autodesk.AutoCAD.Geometry;
using System.Runtime.CompilerServices;
using System;

namespace LanraRix
{
    /// <summary>
    /// Each method builds geometry and stores results in locals to be read in a debugger.
    /// NoInlining keeps every routine as its own frame so a breakpoint inside it still hits.
    /// </summary>
    public partial class Test
    {
        //2d Curved
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void FindDeriviate()
        {
            // Circle of radius 2 about the origin. The test point (3,0) lies outside it, so the
            // closest point on the circle is (2,0).
            CircularArc2d ca2d=new CircularArc2d(new Point2d(0,0), 2);
            Point2d point = new Point2d(3,0);
            PointOnCurve2d poc = ca2d.GetClosestPointTo(point);
            var parameter = ca2d.GetParameterOf(poc.Point);
            // Asks for the second derivative at the closest point. On a circle that vector points
            // back toward the centre, so its angle is opposite to the ray angle worked out below.
            Vector2d pocd = poc.GetDerivative(2, ca2d, parameter);
            var pocAngle = pocd.Angle;
            // The ray runs from the point on the circle out to (3,0). For this setup its direction
            // is +X, angle 0.
            Ray2d ray2d = new Ray2d(poc.Point, point);
            Vector2d ray2dDirection = ray2d.Direction;
            var ray2dAngle = ray2dDirection.Angle;
            // This 3D ray is built but never read.
            Ray3d ray3d=new Ray3d(new Point3d(0,0,0), new Point3d(4, 4, 4));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void TestDistanceToPoint()
        {
            Point2d p0 = new Point2d(0,0);
            Point2d p1 = new Point2d(1,1);
            Line2d l1=new Line2d(p0, p1);
            Point2d p3=new Point2d(0, 1);
            // The line through (0,0) and (1,1) is infinite, so the result is the perpendicular
            // distance, 1/sqrt(2), about 0.707.
            double d = l1.GetDistanceTo(p3);
        }
        //Point2d
        //Vector2d GetAsVector(): Returns a vector representation of the given point.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void AsVector()
        {
            Point2d p=new Point2d(1,2);
            Vector2d vector2d = p.GetAsVector();
        }
        //double GetDistance(Point2d): Returns the distance (dist) between the current point and another point.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void DistanceBetweenToPoint()
        {
            Point2d point1 = new Point2d(0, 0);
            Point2d point2 = new Point2d(1, 1);
            // sqrt(1*1 + 1*1), about 1.414. The order of the two points does not change the
            // result.
            double distance = point2.GetDistanceTo(point1);
        }
        //Vector2d
        //GetVector(Point2d)
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void VectorTo()
        {
            var point = new Point2d(1, 1);
            // The vector runs from (1,1) to (4,4), giving (3,3).
            var vector = point.GetVectorTo(new Point2d(4, 4));
        }
        //Add(Vector2d): Returns a new point by adding a vector to the current Point2d.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Add()
        {
            Point2d point1 = new Point2d(0, 0);
            Point2d point2 = point1.Add(new Vector2d(5, 5));
        }
        //DivideBy(double): Returns a new Point2d by dividing the coordinates of the current point by the given divisor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void DivideBy()
        {
            Point2d point1 = new Point2d(0, 0);
            Point2d point2 = new Point2d(10, 15);
            // (10,15) divided by 5 gives (2,3). point1 is never used.
            var point3 = point2.DivideBy(5);
        }
        //IsEqulTo(Point2d)
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IsEqulTo()
        {
            Point2d point = new Point2d(0, 0);
            // The offsets are far below the global tolerance. The == result may therefore match
            // IsEqualTo here even though the coordinates differ.
            Point2d point2 = new Point2d(1e-12, 1e-11);
            var bool1 = point == point2;
            var bool2 = point.IsEqualTo(point2);
        }
        //IsEqulTo(Point2d, tol)
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IsEqulTo1()
        {
            Point2d point = new Point2d(1, 1);
            // The offset of 7e-11 per axis is meant to be checked against the global tolerance
            // rather than exact equality. The local p is never read.
            Point2d point2 = new Point2d(1.00000000007, 1.00000000007);
            double p=Math.Pow(10,-2);
            var bool1 = point.IsEqualTo(point2, Tolerance.Global);
        }
        //ScaleBy(Double, Point2d): Returns a new point by applying a scale factor times the same factor along an axis.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void ScaleBy()
        {
            Point2d point = new Point2d(5, 1);
            // Scaling about the origin multiplies each coordinate: (5,1) becomes (25,5).
            var point2 = point.ScaleBy(5, Point2d.Origin);
        }
        //Mirror(Line2d): Returns the mirror image of the point about the given mirror line.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Mirror()
        {
            Point2d point = new Point2d(5, 1);
            // The mirror line is the X axis, so (5,1) becomes (5,-1).
            var point2= point.Mirror(new Line2d(new Point2d(0,0), new Point2d(5,0)));
        }
        //Multiply(double): Returns a new point by multiplying the coordinates of the current point by a scalar factor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Multiply()
        {
            Point2d point = new Point2d(5, 1);
            var point2 = point.MultiplyBy(5);
        }
        //RotateBy(double, Point2d): Returns a new point by rotating the current point by the given angle in radians,
        //counterclockwise, around the provided base point.Returns a point based on originPoint, 
        //the provided rotation angle, and the base point.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void RotateBy()
        {
            Point2d point = new Point2d(2, 0);
            // A quarter turn counterclockwise about the origin takes (2,0) to (0,2).
            var point2 = point.RotateBy(Math.PI / 2,Point2d.Origin);
        }
        //Subtract(Vector2d): Returns a new point by subtracting a vector from the current Point2d.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Subtract()
        {
            Point2d point = new Point2d(2, 6);
            // Subtracting (-6,2) from (2,6) gives (8,4).
            var point2 = point.Subtract(new Vector2d(-6, 2));
        }
        //TransformBy(Matrix2d): Returns a new point by transforming the current point using a transformation matrix.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void TransformBy()
        {
            Point2d point = new Point2d(2, 2);
            // The nine values fill a 3x3 homogeneous matrix row by row. A uniform scale of 3 takes
            // (2,2) to (6,6).
            Matrix2d test = new Matrix2d(new double[] { 3, 0, 0, 0, 3, 0, 0, 0, 1 });
            var test1 = point.TransformBy(test);
        }
        //LineSegment2d
        //Direction: Gets the direction vector of the line represented by the current linear entity.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineDirection() 
        {
            Point2d point = new Point2d(1, 1);
            Point2d point2 = new Point2d(6, 6);
            LineSegment2d lineSegment2d = new LineSegment2d(point, point2);
            Vector2d direction=lineSegment2d.Direction;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineAutoDelete()
        {
            Point2d point = new Point2d(0, 0);
            Point2d point2 = new Point2d(5, -5);
            LineSegment2d lineSegment = new LineSegment2d(point, point2);
            // The direction from (0,0) toward (5,-5) points down and to the right. Read here, its
            // angle is about 7*pi/4, not -pi/4.
            double angle=lineSegment.Direction.Angle;
            
        }
        //GetDistanceTo(Curve2d, Tolerance): Returns the shortest possible distance between two 2D curves 
        //given the specified tolerance.Returns the shortest distance from this curve to the point inputed
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineDistanceTo()
        {
            Point2d point1 = new Point2d(0, 0);
            Point2d point2 = new Point2d(0, 1);
            LineSegment2d lineSegment2d = new LineSegment2d(point1, point2);
            Point2d point3 = new Point2d(1, 0);
            Vector2d vector=new Vector2d(0,1);
            // This overload takes a start point and a vector. It spans (1,0) to (1,1), parallel to
            // the first segment, so the distance is 1.
            LineSegment2d lineSegment2d1 = new LineSegment2d(point3,vector);
            var d=lineSegment2d.GetDistanceTo(lineSegment2d1);
        }
        //GetClosestPointTo(Curve2d): Returns the shortest possible distance between two 2D curves and the two closest points on each curve.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineClosestPointTo()
        {
            Point2d f = new Point2d(0, 0);
            Point2d f1 = new Point2d(0, 1);
            LineSegment2d f2 = new LineSegment2d(f, f1);
            Point2d f3 = new Point2d(1, -1);
            Point2d f4 = new Point2d(3, 1);
            LineSegment2d f5 = new LineSegment2d(f3, f4);
            // The segment (1,-1)-(3,1) comes nearest the X=0..1 segment at its start point (1,-1),
            // and the nearest point on the first segment is (0,0).
            var f6= f2.GetClosestPointTo(f5);
        }
        //GetBisector(): Returns the line that bisects the current linear entity.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineBisector()
        {
            Point2d p = new Point2d(0, 0);
            Point2d p2=new Point2d(1,0);
            LineSegment2d l=new LineSegment2d(p,p2);
            // The bisector of (0,0)-(1,0) is perpendicular to it through (0.5,0), so its angle is
            // pi/2.
            var bisector= l.GetBisector();
            double bisec = bisector.Direction.Angle;
        }
        //ScaleBy(Double, Point2d): Scales the curve using the supplied value and central point.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineScaleBy()
        {
            Point2d point = new Point2d(1, 1);
            Point2d point2 = new Point2d(5, 5);
            LineSegment2d lineSegment = new LineSegment2d(point, point2);
            // Scales in place: the segment becomes (2,2)-(10,10).
            lineSegment.ScaleBy(2, Point2d.Origin);
        }
        //TranslateBy(Vector2d): Moves the curve from one point to another while keeping the curve parallel to its original position
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineTranslateBy()
        {
            Point2d point = new Point2d(2, 2);
            Point2d point2 = new Point2d(5, 5);
            LineSegment2d lineSegment = new LineSegment2d(point, point2);
            Vector2d vector = new Vector2d(3, 3);
            // Moves the segment in place to (5,5)-(8,8).
            lineSegment.TranslateBy(vector);
        }
        //EvaluatePoint(double): Returns the point on the curve that corresponds to the given parameter.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineEvaluatePoint()
        {
            Point2d f = new Point2d(1, 1);
            Point2d f1 = new Point2d(2.5, 2.5);
            LineSegment2d f2 = new LineSegment2d(f, f1);
            // Parameter 2 is past the segment's end. The result shows how out-of-range parameters
            // are handled.
            var f3=f2.EvaluatePoint(2);
        }
        //BaryComb(double): Returns a point on the linear entity using the base point and direction vector.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void BaryComb()
        {
            Point2d p = new Point2d(2, 2);
            Point2d p2 = new Point2d(6, 6);
            LineSegment2d l = new LineSegment2d(p, p2);
            // Parameter 2 lies beyond the two end points, so the point is outside the segment.
            var p3 = l.BaryComb(2);
        }
        //RotateBy(Double, Point2d): Rotates the object by a specified angle around the specified rotation center.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineRotateBy()
        {
            Point2d point = new Point2d(0, 0);
            Point2d point1 = new Point2d(5, 0);
            LineSegment2d lineSegment2D = new LineSegment2d(point, point1);
            // The segment turns in place about its own start, so (5,0) ends at (0,5).
            lineSegment2D.RotateBy(Math.PI / 2,point);
        }
        //TransformBy(Matrix2d): Transforms an entity using the specified matrix.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineTransformBy()
        {
            Point2d point = new Point2d(0, 0);
            Point2d point1 = new Point2d(5, 0);
            Point2d p2 = new Point2d(2, 2);
            Point2d point3 = new Point2d(5, 5);
            // Only l is transformed. point, point1, vector and lineSegment2D are unused.
            LineSegment2d l = new LineSegment2d(p2, point3);
            Vector2d vector = new Vector2d(3, 3);
            LineSegment2d lineSegment2D = new LineSegment2d(point, point1);
            // A uniform scale of 2 takes l to (4,4)-(10,10).
            Matrix2d mat2 = new Matrix2d(new double[] { 2, 0, 0, 0, 2, 0, 0, 0, 1 });
            l.TransformBy(mat2);
        }
        //PointOnLine: Gets a point on the line
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LinePointOnLine()
        {
            Point2d p=new Point2d(2, 2);
            Point2d p1 = new Point2d(5,5);
            // The end points are given in reverse, so this shows which end PointOnLine reports.
            LineSegment2d l=new LineSegment2d(p1, p);
            var l1 = l.PointOnLine;
        }
        //Overlap(LinearEntity2d, Tolerance): Returns the overlap between two linear entities 
        //Equal to, or completely within, the given tolerance, or null if there is no overlap or 
        //the lines are not coincident to the given tolerance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Overlap()
        {
            Point2d p = new Point2d(2, 0);
            Point2d p1 = new Point2d(5, 0);
            LineSegment2d l = new LineSegment2d(p, p1);
            LineSegment2d l1 = new LineSegment2d(new Point2d(6, 0), new Point2d(3, 0));
            // The segments share the X axis and overlap on x from 3 to 5. Overlap returns null
            // when there is no overlap, and the next lines would then throw.
            var o = l1.Overlap(l);
            var p2= o.PointOnLine;
            var p3= o.Direction;
        }
        //IntersectWith(LinearEntity2d, Tolerance): Returns the intersection point between
        //two linear entities given the specified tolerance, or null if there is no intersection.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IntersectWith()
        {
            Point2d p = new Point2d(2, 0);

            Point2d p1 = new Point2d(6, 0);
            LineSegment2d l = new LineSegment2d(p, p1);
            // The vertical segment sits 9e-11 past the end of l. The intersection is only found
            // because of the tolerance.
            LineSegment2d l1 = new LineSegment2d(new Point2d(6.00000000009, -6), new Point2d(6.00000000009, 6));
            var tol=Tolerance.Global;
            Point2d[] p2 = l.IntersectWith(l1, Tolerance.Global);
        }
        //GetSplitCurves(double): Returns the split curves given the parameter, or null otherwise.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void SplitCurves()
        {
            Point2d p = new Point2d(2, 2);
            Point2d p1 = new Point2d(6, 6);
            LineSegment2d l = new LineSegment2d(p, p1);
            // Splitting at 0.1 yields two pieces. The parameter range follows the segment's own
            // parameterization.
            var r = l.GetSplitCurves(0.1);
        }
        //GetSegmentLength(double, double): Returns the arc length along a segment given the start and end parameters.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LineSegmentLength()
        {
            LineSegment2d line=new LineSegment2d(new Point2d(1, 1), new Point2d(3, 3));
            // The range -3..3 extends past both end points, so the length shows how the range is
            // handled outside the segment.
            var lenght=line.GetSegmentLength(-3, 3);
        }
        //GetNormalPoint(Point2d): Returns the point on base curve and parameters that satisfies the requirements of the normal from a given point.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void NormalPoint()
        {
            LineSegment2d line = new LineSegment2d(new Point2d(0, 0), new Point2d(2, 2));
            // The foot of the perpendicular from (0,2) onto the diagonal line is (1,1).
            var np = line.GetNormalPoint(new Point2d(0, 2));
        }
        //GetLine(): Returns a Line2d representing the current line segment.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void GetLine()
        {
            LineSegment2d line = new LineSegment2d(new Point2d(1,0), new Point2d(2, 2));
            var line1 = line.GetLine();
        }
        //GetParameterOf(Point2d): Returns the parameter at the specified point for the linear entity.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void GetParameterOf()
        {
            LineSegment2d line=new LineSegment2d(new Point2d(0, 0), new Point2d(2,2));
            // (2,0) is not on the segment. Its projection is (1,1), the segment midpoint.
            var line2 = line.GetParameterOf(new Point2d(2,0));
        }
        //GetPerpendicularLine(Point2d): Returns a line perpendicular to this linear entity and passing through a specific point.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void PerpendicularLine()
        {
            LineSegment2d line = new LineSegment2d(new Point2d(0, 0), new Point2d(2, 2));
            // The perpendicular through (2,0) has direction (-1,1) or (1,-1).
            var line2 = line.GetPerpendicularLine(new Point2d(2, 0));
        }
        //GetSamplePoints(Int32): Returns a collection of points sampled along the path of this curve - starting at one end and
        //finishing at the other.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void SamplePoints()
        {
            LineSegment2d line = new LineSegment2d(new Point2d(0, 0), new Point2d(2, 2));
            // Three samples run from one end to the other, including both end points.
            var line2 = line.GetSamplePoints(3);
        }
        //IsClosed(): Returns false because curve is a 2D line segment.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IsClosed()
        {
            LineSegment2d line = new LineSegment2d(new Point2d(0, 0), new Point2d(2, 2));
            var line2 = line.IsClosed();
        }
        //IsColinearTo(LinearEntity2d): Returns true if two (infinite) linear entities are colinear,
        //else false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IsColinearTo()
        {
            LineSegment2d line = new LineSegment2d(new Point2d(0,0),new Point2d(2, 3));
            LineSegment2d line2 = new LineSegment2d(new Point2d(0, 0), new Point2d(-2, -3));
            // The two segments point in opposite directions along the same line, so they count as
            // colinear.
            var line1 = line.IsColinearTo(line2);
        }
        //IsLinear(Out Line2d): Returns true if and only if the supplied curve is of type LineSegment2d
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IsLinear()
        {
            LineSegment2d l=new LineSegment2d(new Point2d(1,1), new Point2d(2, 2));
            PolylineCurve2d p = new PolylineCurve2d();
            Line2d l3 = null;
            // Tests an empty polyline rather than the segment l, and the out parameter receives
            // the line when the call succeeds.
            var line2 = p.IsLinear(out l3);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IsEqualTo()
        {
            LineSegment2d l1 = new LineSegment2d(new Point2d(1, 1), new Point2d(2, 2));
            LineSegment2d l2 = new LineSegment2d(new Point2d(1, 1), new Point2d(2, 2));
            Tolerance t=Tolerance.Global;
            // Uses the default tolerance. The local t is never passed.
            var line2 = l1.IsEqualTo(l2);
        }
        //IsParallelTo(LinearEntity2d, Tolerance): Returns true if two (infinite) linear entities are parallel (in the same direction) within the given tolerance, else false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void IsParallelTo()
        {
            LineSegment2d l = new LineSegment2d(new Point2d(1, 1), new Point2d(2, 2));
            // The end differs by 2e-12 in Y, so the two segments are parallel only within the
            // tolerance.
            LineSegment2d l1 = new LineSegment2d(new Point2d(1.8d, 1.8d), new Point2d(2.8d, 2.800000000002d));
            Tolerance t = Tolerance.Global;
            var p=l.IsParallelTo(l1, t);
        }
    }
}
