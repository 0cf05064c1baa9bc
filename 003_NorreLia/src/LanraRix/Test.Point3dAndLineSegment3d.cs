/*
 * Exercises single Autodesk.AutoCAD.Geometry operations on Point3d and LineSegment3d, one per
 * static method of the partial Test class. Each method builds fixed inputs, makes one library call
 * and keeps the result in a local that nothing reads. No method returns a value or touches shared
 * state, so the methods can run alone and in any order. Every method carries NoInlining, so the
 * JIT keeps each one as its own call frame.
 */
using System;
using Autodesk.AutoCAD.EditorInput;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace LanraRix
{
	public partial class Test
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this method into a caller, so it keeps its own
		/// stack frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Vector()
		{
			// All three points have y = 0, so the plane is the world XZ plane, and any vector
			// built in it has a zero Y component.
			Plane plane = new Plane(new Point3d(1.0, 0.0, 0.0), new Point3d(0.0, 0.0, 0.0), new Point3d(0.0, 0.0, -1.0));
			Vector2d vector2d = new Vector2d(5.0, 5.0);
			// Maps the 2D vector (5, 5) into the plane's own axes; the result is not kept.
			new Vector3d(plane, vector2d);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dDistanceTo()
        {
            Point3d point3d = new Point3d(1.0, 1.0, 1.0);
            // The difference is (3, 3, 3), so the distance is sqrt(27), about 5.196.
            double num = point3d.DistanceTo(new Point3d(4.0, 4.0, 4.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dConvert2d()
        {
            Point3d point3d = new Point3d(5.0, 1.0, 9.0);
            // The plane passes through (1, 1, 1) with a normal along +Y, so it is the plane y = 1,
            // and the point lies 4 units off it.
            Plane worldXY = new Plane(new Point3d(1, 1, 1), new Vector3d(0, 1, 0));
            Point2d pd = point3d.Convert2d(worldXY);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dDivideBy()
        {
            Point3d point3d = new Point3d(5, 10, 95);
            // Divides each coordinate: (5, 10, 95) / 5 gives (1, 2, 19).
            var p = point3d.DivideBy(5.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dAsVector()
        {
            Point3d point3d = new Point3d(5, 10, 15);
            // Same coordinates, now as a vector from the origin: (5, 10, 15).
            Vector3d v = point3d.GetAsVector();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dVectorTo()
        {
            Point3d point3d = new Point3d(5, 10, 15);
           // End minus start: (30 - 5, 20 - 10, 60 - 15) = (25, 10, 45).
           var vec =  point3d.GetVectorTo(new Point3d(30, 20, 60));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dIsEqualTo()
        {
            Point3d point3d = new Point3d(5, 10, 15);
            // The z values differ by a whole unit, far more than the default equal-point
            // tolerance, so this compares as unequal.
            var equal = point3d.IsEqualTo(new Point3d(5, 10, 16));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dMirror()
        {
            Point3d point3d = new Point3d(5, 10, 15);
            // The plane through the origin with normal (0, -1, 0) is the XZ plane, so mirroring
            // flips Y: (5, 10, 15) becomes (5, -10, 15).
            Plane plane = new Plane(Point3d.Origin, new Vector3d(0, -1, 0));
            var p = point3d.Mirror(plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dMultiplyBy()
        {
            Point3d point3d = new Point3d(5, 10, 15);
            // Each coordinate times 3 gives (15, 30, 45).
            var p = point3d.MultiplyBy(3.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dOrthoProject()
        {
            Point3d point3d = new Point3d(5, 10, 15);
            // Orthogonal projection onto the plane y = 1 keeps X and Z and sets Y to 1, giving (5,
            // 1, 15).
            Plane plane = new Plane(new Point3d(1, 1, 1), new Vector3d(0, -1, 0));
            var p = point3d.OrthoProject(plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dProject()
        {
            Point3d point3d = new Point3d(5, 5, 5);
            Vector3d v = new Vector3d(-10, -5, -5);
            Plane plane = new Plane(Point3d.Origin, new Vector3d(0, -1, 0));
            // Moves along v until reaching the plane y = 0: 5 - 5t = 0 gives t = 1, so the result
            // is (5 - 10, 0, 5 - 5) = (-5, 0, 0).
            var p = point3d.Project(plane, v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dRotateBy()
        {
            Point3d point3d = new Point3d(5, 5, 0);
            Vector3d normal = new Vector3d(0, 1, 0);
            // A quarter turn about the Y axis through the origin, by the right-hand rule, takes
            // (5, 5, 0) to about (0, 5, -5); cos(π/2) is not exactly zero in double, so tiny
            // residues may remain.
            var p = point3d.RotateBy(Math.PI/2, normal, Point3d.Origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dScaleBy()
        {
            Point3d point3d = new Point3d(5, 5, 0);
            // Scaling by 2 about the origin doubles each coordinate: (10, 10, 0).
            var p = point3d.ScaleBy(2, Point3d.Origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dSubtract()
        {
            Point3d point3d = new Point3d(5, 5, 0);
            // (5, 5, 0) minus (5, 5, 5) gives (0, 0, -5).
            var p = point3d.Subtract(new Vector3d(5,5,5));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Point3dTransformBy()
        {
            Point3d point3d = new Point3d(5, 5, 5);
            Matrix3d matrix = new Matrix3d(new double[]{ Math.Cos(Math.PI / 2), 0, Math.Sin(Math.PI / 2), 0,
                0, 1, 0, 0,
                -Math.Sin(Math.PI / 2), 0, Math.Cos(Math.PI / 2), 0,
                0, 0, 0, 1 });

            Matrix3d scale = new Matrix3d(new double[]{ 2, 0, 0, 0,
                0, 3, 0, 0,
                0, 0, 4, 0,
                0, 0, 0, 1 });


            // The last column holds the translation (2, 3, 4), and the bottom row (0, 0, 0, 1)
            // keeps the matrix affine.
            Matrix3d translate = new Matrix3d(new double[]{ 1, 0, 0, 2,
                0, 1, 0, 3,
                0, 0, 1, 4,
                0, 0, 0, 1 });


            // Adds the translation column to the point: (5, 5, 5) becomes (7, 8, 9).
            Point3d p = point3d.TransformBy(translate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dBaryComb()
        {
            Point3d p1 = new Point3d(2, 2, 2);

            Point3d p2 = new Point3d(5, 5, 5);


            LineSegment3d ls = new LineSegment3d(p1, p2);
            // A blend coefficient of 1.5 lies outside 0 to 1, so the combined point lies on the
            // segment's line beyond its ends.
            Point3d p = ls.BaryComb(1.5);



        }
    

    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dDirection()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);
            LineSegment3d ls = new LineSegment3d(p1, p2);

            // Direction of the segment from (0, 0, 0) to (5, 5, 5), which points along (1, 1, 1).
            Vector3d v = ls.Direction;

            double angle = v.AngleOnPlane(new Plane(Point3d.Origin, new Vector3d(0, 0, 1)));
            // cos θ = 5 / sqrt(75) = 1 / sqrt(3), so the angle to +Y is about 0.9553 rad (54.74°).
            double angle2 = v.GetAngleTo(new Vector3d(0, 1, 0));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dEvaluatePoint()
        {
            Point3d p1 = new Point3d(2, 2, 2);

            Point3d p2 = new Point3d(5, 5, 5);


            LineSegment3d ls = new LineSegment3d(p1, p2);
            // A negative parameter asks for a point on the line past the start point, outside the
            // segment itself.
            Point3d p = ls.EvaluatePoint(-1.5);



        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dExplode()
        {
            Point3d p1 = new Point3d(2, 2, 2);

            Point3d p2 = new Point3d(5, 5, 5);


            LineSegment3d ls = new LineSegment3d(p1, p2);
            // The lower and upper bounds are both 0.3, so the interval has zero length.
            Curve3d[] curve = ls.Explode(new Interval(0.3,0.3, Tolerance.Global.EqualPoint));
          

          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dArea()
        {
            Point3d p1 = new Point3d(2, 2, 2);

            Point3d p2 = new Point3d(5, 5, 5);


            LineSegment3d ls = new LineSegment3d(p1, p2);
            var paramStart = ls.GetParameterOf(p1);
            var paramend= ls.GetParameterOf(p2);
            // The parameters of the two endpoints bound the whole segment.
            double area = ls.GetArea(paramStart,paramend);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dBisector()
        {
            Point3d p1 = new Point3d(0, 0, 2);

            Point3d p2 = new Point3d(0, 0, 6);

            LineSegment3d ls = new LineSegment3d(p1, p2);
            // The bisector is perpendicular to the segment through its midpoint (0, 0, 4), so it
            // is the plane z = 4.
            Plane bisector = ls.GetBisector();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dClosestPointTo()
        {
            Point3d p1 = new Point3d(0, 0, 2);

            Point3d p2 = new Point3d(0, 0, 6);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            // This constructor takes a start point and a vector to the end, so the segment runs
            // from (2, 0, 0) to (8, 0, 0) along X.
            LineSegment3d ls2 = new LineSegment3d(new Point3d(2,0,0), new Vector3d(6, 0, 0));


            // One segment lies on the Z axis from z = 2 to 6, the other on the X axis from x = 2
            // to 8, so the nearest pair is (0, 0, 2) and (2, 0, 0), sqrt(8) apart.
            var points = ls.GetClosestPointTo(ls2); 

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dPerpendicularPlane()
        {
            Point3d p1 = new Point3d(2, 0, 0);
            Point3d p2 = new Point3d(8, 0, 0);
            LineSegment3d ls = new LineSegment3d(p1, p2);
            Point3d p = ls.EvaluatePoint(0.5);
            Vector3d v = ls.Direction;
            Vector3d u = v.GetPerpendicularVector();

            Point3d point = new Point3d(0, 0, 4);

            // The plane through (0, 0, 4) perpendicular to a segment along X is the plane x = 0.
            var plane = ls.GetPerpendicularPlane(point);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dProjectedEntity()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1,p2);

            Plane plane = new Plane(Point3d.Origin, new Vector3d(0, 0, 1));

            // Projecting straight down onto the XY plane drops Z, giving the segment (0, 0, 0) to
            // (5, 5, 0).
            var proj = ls.GetProjectedEntity(plane, new Vector3d(0,0,-1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dReverseParameterCurve()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            Plane plane = new Plane(Point3d.Origin, new Vector3d(0, 0, 1));

            // Reverses the parameter direction, so the segment then runs from (5, 5, 5) back to
            // (0, 0, 0).
            var curve = ls.GetReverseParameterCurve();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dSamplePoints()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);
            // Asks for 10 sample points along the segment.
            var points = ls.GetSamplePoints(10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dSplitCurves()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);
            // Splits at parameter 0.5, giving the pieces before and after that point.
            var curve = ls.GetSplitCurves(0.5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dIntersectWith()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            // Same two endpoints in the opposite order, so both segments cover exactly the same
            // points and overlap fully instead of crossing at one point.
            LineSegment3d ls2 = new LineSegment3d(new Point3d(5, 5, 5), new Point3d(0, 0, 0));

            var point = ls.IntersectWith(ls2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dIsColinearTo()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            // Both segments lie on the line x = y = z, and they share the stretch from (2, 2, 2)
            // to (5, 5, 5).
            LineSegment3d ls2 = new LineSegment3d(new Point3d(2, 2, 2), new Point3d(10, 10, 10));

            var test = ls.IsColinearTo(ls2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dIsCoplanarWith()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            LineSegment3d ls2 = new LineSegment3d(new Point3d(2, 2, 2), new Point3d(10, 10, 10));

            Plane plane = null;
            // The two segments are collinear, so more than one plane holds them both; the ref
            // argument receives the plane the call reports.
            var test = ls.IsCoplanarWith(ls2, ref plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dIsOn()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            double param = 0;
            // (5, 5, 5) is the end point, and param receives its parameter on the segment.
            var test = ls.IsOn(new Point3d(5, 5, 5), ref param);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dIsParallelTo()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            // The direction (5, 5, 5) dotted with the normal (1, -1, 0) is 0, so the segment runs
            // parallel to the plane.
            var test = ls.IsParallelTo(new Plane(Point3d.Origin, new Vector3d(1,-1,0)));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dIsPerpendicularTo()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 0);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            Plane plane = new Plane(Point3d.Origin, new Vector3d(1, 1, 0));

            // The direction (5, 5, 0) points along the normal (1, 1, 0), so the segment is
            // perpendicular to the plane.
            var test = ls.IsPerpendicularTo(plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dIsPlanar()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 0);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            Plane plane = null;
            // A straight segment always lies in a plane, and the ref argument receives one.
            var test = ls.IsPlanar(ref plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dMirror()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            Plane plane = new Plane(Point3d.Origin, new Vector3d(0, 0, -1));

            // Mirror works on the segment in place; across the XY plane the end (5, 5, 5) becomes
            // (5, 5, -5).
            ls.Mirror(plane);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dOverlap()
        {
            // Full-precision literals such as 0.14999999999999999 and 6.4500000000000002 parse to
            // the same doubles as 0.15 and 6.45.
            Point3d p1 = new Point3d(3.9000000000000000, 0.073700000000000000, -2);

            Point3d p2 = new Point3d(0.85000000000000000, 0.14999999999999999, -2);
            Point3d p3 = new Point3d(6.4500000000000002, 0, -2);

            LineSegment3d ls = new LineSegment3d(p1, p2);

            // Both segments end at p2 in the plane z = -2 but are not exactly collinear: slope in
            // Y per unit X is about -0.0250 toward p1 and -0.0268 toward p3.
            LineSegment3d ls2 = new LineSegment3d(p3, p2);
            var test = ls.Overlap(ls2);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dRotateBy()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);
            // A quarter turn about Z through the origin takes (5, 5, 5) to (-5, 5, 5); the segment
            // changes in place.
            ls.RotateBy(Math.PI/2,new Vector3d(0,0,1), Point3d.Origin);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineSegment3dScaleBy()
        {
            Point3d p1 = new Point3d(0, 0, 0);

            Point3d p2 = new Point3d(5, 5, 5);

            LineSegment3d ls = new LineSegment3d(p1, p2);
            // Scaling by 2 about the midpoint (2.5, 2.5, 2.5) moves the ends to (-2.5, -2.5, -2.5)
            // and (7.5, 7.5, 7.5).
            ls.ScaleBy(2,ls.MidPoint);

        }
    }
}
