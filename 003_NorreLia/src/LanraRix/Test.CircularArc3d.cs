/*
 * Each static method below builds the same three-point semicircle with the AutoCAD geometry
 * library and calls one CircularArc3d query or transform on it, keeping the answer in a local and
 * returning nothing. Every method first gets the arc's start and end parameters and its length,
 * then adds the extra inputs (plane, vector, second curve or point) that its one call needs. The
 * methods share no fields and read no drawing or document state, so they can run alone and in any
 * order.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using acadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using UnitsNet;
using UnitsNet.Units;
namespace LanraRix
{
	public partial class Test
	{
        /// <summary>
        /// NoInlining keeps this method, like every method below, from being inlined into its
        /// caller by the JIT, so each one stays a separate frame with its own locals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dProjectedEntity ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            // The three points all sit √8 (about 2.828) from the origin and in the vertical plane
            // x = y, so the circle is centred on the origin with radius √8; start and end are
            // opposite ends of a diameter, so the arc is a half circle that peaks at (0,0,√8).
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            // Measured from the start parameter to the end parameter this covers the whole half
            // circle, so the length works out to π·√8, about 8.886.
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            // To now cover projection... here's a plane at Z=0 and a line perpendicular to it
            Plane plane = new Plane(new Point3d(0, 0, 0), new Vector3d(0, 0, -1));
            Vector3d projVector = new Vector3d(0, 0, -1);
            // The projection direction runs along the plane's own normal, so each arc point
            // (t,t,z) drops straight down to (t,t,0) and the half circle flattens onto the
            // diagonal from (2,2,0) to (-2,-2,0); the Entity3d type returned for that flattened
            // shape is up to the library.
            Entity3d res = arc.GetProjectedEntity(plane, projVector);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dSamplePoints ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            // here's a plane at Z=0 and a vector perpendicular to it
            Plane plane = new Plane(new Point3d(0, 0, 0), new Vector3d(0, 0, -1));
            Vector3d projVector = new Vector3d(0, 0, -1);
            // The range runs from the start parameter to half of the end parameter, and 0.01 is
            // the tolerance argument; half of paramEnd is halfway along the arc only when param0
            // is zero.
            PointOnCurve3d[] pts = arc.GetSamplePoints(param0, paramEnd/2, 0.01);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dSplitCurves ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            // here's a plane at Z=0 and a vector perpendicular to it
            Plane plane = new Plane(new Point3d(0, 0, 0), new Vector3d(0, 0, -1));
            Vector3d projVector = new Vector3d(0, 0, -1);
            // Split at half the end parameter, the call gives back the pieces on either side of
            // that parameter as new Curve3d objects in an array.
            Curve3d[] splitCurves = arc.GetSplitCurves(paramEnd/2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dTangent ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            // here's a plane at Z=0 and a vector perpendicular to it
            Plane plane = new Plane(new Point3d(0, 0, 0), new Vector3d(0, 0, -1));
            Vector3d projVector = new Vector3d(0, 0, -1);
            // At the peak (0,0,√8) the radius points straight up, so the tangent line there is
            // horizontal and runs along the arc's plane, in direction ±(1,1,0)/√2.
            Line3d tangent = arc.GetTangent(new Point3d(0,0,Math.Sqrt(8)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIntersectWith ()
        {
            // here's a straightforward arc and the equivalent line
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);
           
            Vector3d projVector = new Vector3d(0, 0, -1);
            Point3d start2 = new Point3d(2, 2, 0);
            Point3d end2 = new Point3d(-2, -2, 0);
            // This segment has the same endpoints as the arc, so it is the diameter that closes
            // the half circle.
            LineSegment3d line = new LineSegment3d(start2, end2);
            
            // The segment and the arc meet only at the two shared endpoints, (2,2,0) and
            // (-2,-2,0), so two points are expected here.
            Point3d[] ptInt = arc.IntersectWith(line);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsClosed ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);
           
            Vector3d projVector = new Vector3d(0, 0, -1);
            // Start and end are 4·√2 apart, not the same point, so as a figure the half circle is
            // open.
            bool close = arc.IsClosed();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsCoplanarWith ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);
            // Built from the very same three points, arc2 is a second, separate object that traces
            // exactly the same half circle.
            CircularArc3d arc2 = new CircularArc3d(startPoint, pointOnArc, endPoint);

            Plane extendingPlane= null;
            // Both arcs lie in the plane x = y; the ref argument starts as null and the call can
            // fill it with the plane it finds.
            bool coP = arc.IsCoplanarWith(arc2, ref extendingPlane);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsEqualTo ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);

            // Each point is the first arc's point raised by 1 in Z, so arc2 has the same radius
            // and shape but sits one unit higher.
            Point3d startPoint2 = new Point3d(2, 2, 1);
            Point3d pointOnArc2 = new Point3d(0, 0, Math.Sqrt(8) + 1);
            Point3d endPoint2 = new Point3d(-2, -2, 1);
            CircularArc3d arc2 = new CircularArc3d(startPoint2, pointOnArc2, endPoint2);

            // Because arc2 is only a translated copy, the two arcs cover different sets of points.
            bool coP = arc.IsEqualTo(arc2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsInside ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);

            // The test point is the arc's own start point, which lies exactly at radius √8 from
            // the centre, so this checks the boundary case.
            bool inside = arc.IsInside(new Point3d(2,2,0));
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsLinear ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);

            Line3d line = null;
            // A half circle is curved, so no line fits it; the ref argument starts as null and is
            // only a slot the call may fill.
            bool li = arc.IsLinear(ref line);
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsOn ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);
            double param = 0;
            // The peak point lies on the arc by construction; param starts at 0 and the call
            // overwrites it through the ref argument.
            bool isOn = arc.IsOn(pointOnArc, ref param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsPeriodic ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);
            double paramP = 0;
            // As an out argument, paramP's starting 0 is discarded and always replaced by the
            // call.
            bool per = arc.IsPeriodic(out paramP);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dIsPlanar ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);
            Plane extPl = null;
            // All three defining points lie in x = y, so the arc is planar; extPl starts as null
            // and is passed by ref for the call to fill.
            bool plan = arc.IsPlanar(ref extPl);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dMirror ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);

            // The mirror plane is z = 0; its normal points down, which does not change which plane
            // it is.
            Plane pl = new Plane(new Point3d(0, 0, 0), new Vector3d(0, 0, -1));
            // Reflecting in z = 0 flips the sign of Z, so the endpoints, which already lie on that
            // plane, stay put and the peak (0,0,√8) goes to (0,0,-√8).
            Entity3d mir = arc.Mirror(pl);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dNormal ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);

            Plane pl = new Plane(new Point3d(0, 0, 0), new Vector3d(0, 0, -1));
            // The arc lies in the plane x = y, so its normal is perpendicular to that plane, along
            // ±(1,-1,0)/√2; which sign comes back depends on the library's orientation for the
            // three points.
            Vector3d normal = arc.Normal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dProjectedIntersectWith ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);

            // The segment starts at the arc's start point and climbs to (2,-2,√8), so it leans
            // away from the arc's plane.
            LineSegment3d other = new LineSegment3d(new Point3d(2, 2, 0),
                new Point3d(2, -2, Math.Sqrt(8)));

            Vector3d direction = new Vector3d(1, 0, 0);
            // Seen along X, the arc becomes the half ellipse 2y² + z² = 8, and the segment becomes
            // y = 2 − 4s, z = √8·s; substituting gives 40s² − 32s = 0, so s = 0 at the shared
            // start (2,2,0) and s = 0.8 at arc point (-1.2,-1.2,0.8·√8), about z = 2.263.
            Point3d[] pts = arc.ProjectedIntersectWith(other, direction);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dRotateBy ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);

            // The axis passes through (0,0,√8) along −Z, so it is the Z axis itself; turning a
            // quarter turn about it by the right-hand rule moves (2,2,0) to (2,-2,0) and (-2,-2,0)
            // to (-2,2,0), leaves the peak fixed, and swings the arc into the plane x = −y.
            arc.RotateBy(Math.PI / 2, projVector, pointOnArc);
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CircularArc3dScaleBy ()
        {
            // here's a straightforward arc
            Point3d startPoint = new Point3d(2, 2, 0);
            Point3d pointOnArc = new Point3d(0, 0, Math.Sqrt(8));
            Point3d endPoint = new Point3d(-2, -2, 0);
            CircularArc3d arc = new CircularArc3d(startPoint, pointOnArc, endPoint);
            double param0 = arc.GetParameterOf(arc.StartPoint);
            double paramEnd = arc.GetParameterOf(arc.EndPoint);
            double length = arc.GetLength(param0, paramEnd, Tolerance.Global.EqualPoint);

            Vector3d projVector = new Vector3d(0, 0, -1);
            // Scaling by 2 about the peak c maps each point p to c + 2(p − c), so the start
            // (2,2,0) goes to (4,4,-√8), the centre moves from the origin to (0,0,-√8), and the
            // radius doubles to 2·√8 while the peak stays fixed.
            arc.ScaleBy(2.0, pointOnArc);
        }

    }
}
