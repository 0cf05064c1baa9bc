/*
 * Builds small PolylineCurve3d shapes from hard-coded Point3d arrays and runs one AutoCAD geometry
 * query or transformation on each. Each static method of the partial Test class stands alone. It
 * creates its own points, wraps them in a Point3dCollection, constructs the polyline curve, and
 * then reads parameters, length, area, closest points, projections or shape tests from it. No
 * state is shared between the methods and no call order is needed. Every result stays in a local
 * variable, so nothing leaves the method.
 */
using System;
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;


namespace LanraRix
{
    public partial class Test
    {




        /// <summary>
        /// NoInlining keeps this and each sibling method as its own stack frame, so the JIT never
        /// folds its body into a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dParameters()
        {
            
            Point3d[] points = new Point3d[]
            {
                new Point3d(0, 0, 0),
                new Point3d(1, 0, 0),
                new Point3d(1, 1, 0),
                new Point3d(1, 1, 1),
            };

            Point3dCollection points3dCollection = new Point3dCollection(points);

            // Quarter arc of radius 20 about the origin in the XY plane (normal +Z), with angles 0
            // to π/2 measured from the reference vector (0,1,0).
            CircularArc3d circularArc3D = new CircularArc3d(new Point3d(0, 0, 0), new Vector3d(0,0,1), new Vector3d(0,1,0), 20, 0, Math.PI/2);

            // The three points lie on a circle of radius 5 centred at the origin, so this is the
            // upper half circle from (5,0,0) through (0,5,0) to (-5,0,0).
            CircularArc3d circularArc3d1 = new CircularArc3d(new Point3d(5, 0, 0), new Point3d(0, 5, 0), new Point3d(-5, 0, 0));

            // Approximates the half circle by straight segments, with 0.1 passed as the
            // approximation tolerance; a smaller value would give more vertices.
            PolylineCurve3d polylineCurve3D = new PolylineCurve3d(circularArc3d1, 0.1);

            // Start and end parameters of the approximated polyline, read back as plain doubles.
            double d1 = polylineCurve3D.StartParameter;
            double d2 = polylineCurve3D.EndParameter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dPoints()
        {
            Point3d[] points = new Point3d[]
            {
                new Point3d(0, 0, 0),
                new Point3d(1, 0, 0),
                new Point3d(1, 1, 0),
                new Point3d(1, 1, 1),
            };

            Point3dCollection points3dCollection = new Point3dCollection(points);

            CircularArc3d circularArc3D = new CircularArc3d(new Point3d(0, 0, 0), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0), 20, 0, Math.PI / 2);

            // The polyline runs through the four points in array order, so EndPoint is the last
            // vertex, (1,1,1).
            PolylineCurve3d polylineCurve3D = new PolylineCurve3d(points3dCollection);
            Point3d endPoint = polylineCurve3D.EndPoint;
        }

        //public virtual Point3d EvaluatePoint(double param)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dEvaluatePoint()
        {
            // Segment lengths are 1, 1 and 0.5, for a total length of 2.5.
            Point3d[] point3Ds = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(1,0,0),
                new Point3d(1,1,0),
                new Point3d(1,1,0.5)
            };
            Point3dCollection points3dCollection= new Point3dCollection(point3Ds);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);
            // If the parameter runs with distance along the curve, as the sample and split calls
            // below treat it, 2.25 falls 0.25 into the last segment, at (1,1,0.25).
            Point3d point3D = polylineCurve.EvaluatePoint(2.25);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dExplode()
        {
            // The fifth point repeats the first, closing the loop; the last segment, from
            // (1,1,0.5) back to the origin, has length √2.25 = 1.5.
            Point3d[] point3Ds = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(1,0,0),
                new Point3d(1,1,0),
                new Point3d(1,1,0.5),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);



            // The interval starts at 0 and ends at EndParameter, with Tolerance.Global.EqualPoint
            // as its tolerance, so Explode covers the whole curve and returns one Curve3d per
            // piece in that range.
            Curve3d[] curve3Ds = polylineCurve.Explode(new Interval(0, polylineCurve.EndParameter, Tolerance.Global.EqualPoint));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dFitPointAt()
        {
            Point3d[] point3Ds = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(1,0,0),
                new Point3d(1,1,0),
                new Point3d(1,1,0.5)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);



            // FitPointAt takes a zero-based index; with four fit points, 3 is the highest index
            // and selects (1,1,0.5).
            Point3d point3Ds1 = polylineCurve.FitPointAt(3);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dArea()
        {
            // A 2×2 square in the plane z = 1, visited counter-clockwise when seen from +Z and
            // closed by repeating (2,2,1); its enclosed area is 4.
            Point3d[] point3Ds = new Point3d[]
            {
                new Point3d(2,2,1),
                new Point3d(0,2,1),
                new Point3d(0,0,1),
                new Point3d(2,0,1),
                new Point3d(2,2,1),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            // The area is taken over the full parameter range from 0 to EndParameter.
            double p1 = polylineCurve.GetArea(0, polylineCurve.EndParameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dClosestPointTo()
        {
            // An open path whose vertex (4,2,0) sits on the line x = 4.
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,2,0),
                new Point3d(4,2,0),
                new Point3d(3,0,0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            Point3d[] point3Ds2 = new Point3d[]
            {
                new Point3d(4,-4,0),
                new Point3d(4,4,0),
            };
            // Vertical segment along x = 4 from y = -4 to y = 4.
            LineSegment3d line1 = new LineSegment3d(point3Ds2[0], point3Ds2[1]);

            // Returns matching closest points on the two curves; because the vertex (4,2,0) lies
            // on the line, the closest distance is 0.
            PointOnCurve3d[] pointOnCurve3Ds = polylineCurve.GetClosestPointTo(line1);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dDistanceTo()
        {
            // Open path (0,0)→(0,2)→(4,2)→(4,0), with segment lengths 2, 4 and 2.
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,2,0),
                new Point3d(4,2,0),
                new Point3d(4,0,0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);


            // The nearest point to (5,0,0) is the end vertex (4,0,0) on the last segment, which
            // runs along x = 4, so the distance is 1.
            double distance = polylineCurve.GetDistanceTo(new Point3d(5, 0, 0));

        }


        // public virtual Interval GetInterval()

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dInterval()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,2,0),
                new Point3d(4,2,0),
                new Point3d(4,0,0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);


            // Returns the curve's parameter range as an Interval, from the start parameter to the
            // end parameter.
            Interval interval = polylineCurve.GetInterval();

        }

        // public virtual double GetLength(double fromParameter, double toParameter, double tolerance)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dLength()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,2,0),
                new Point3d(4,2,0),
                new Point3d(4,0,0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);


            // Measured over the whole range, the length is 2 + 4 + 2 = 8.
            double distance =polylineCurve.GetLength(polylineCurve.StartParameter, polylineCurve.EndParameter, Tolerance.Global.EqualPoint);

        }

        //public PointOnCurve3d[] GetNewSamplePoints(double param1, double param2, double fpDist)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dNewSamplePoints()
        {
            // A closed rectangle with segment lengths 2, 4, 2 and 4 (perimeter 12); the fifth
            // point repeats the first.
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,2,0),
                new Point3d(4,2,0),
                new Point3d(4,0,0),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            // point3Ds1[0] and point3Ds1[4] are the same location, which is both the start and the
            // end of the closed loop, so one parameter value must stand for both.
            double p1 = polylineCurve.GetParameterOf(point3Ds1[0]);
            double p2= polylineCurve.GetParameterOf(point3Ds1[1]);
            double p3= polylineCurve.GetParameterOf(point3Ds1[2]);
            // p4 is the parameter at (4,0,0), the start of the closing edge.
            double p4 = polylineCurve.GetParameterOf(point3Ds1[3]);
            double p5= polylineCurve.GetParameterOf(point3Ds1[4]);


            // Asks for sample points between the parameters of the first and fourth vertices,
            // passing -0.5 as the fpDist argument.
            PointOnCurve3d[] pointOnCurve3Ds = polylineCurve.GetNewSamplePoints(p1, p4,-0.5);

        }

        //public virtual double GetParameterAtLength(double fromParameter, double length, bool searchStartToEnd, double tolerance)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dParameterAtLength()
        {
            // A single segment of length 4√2 ≈ 5.657; a length of 2 from the start lands at
            // (√2,√2,0) ≈ (1.414,1.414,0).
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);


            // The search starts from the start parameter and measures a length of 2 toward the
            // end.
            double parameterAtLength = polylineCurve.GetParameterAtLength(polylineCurve.StartParameter, 2, true, Tolerance.Global.EqualPoint);



        }

        // public virtual double GetParameterOf(Point3d point)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dParameterOf()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);




            // (1,1,0) lies on the segment a quarter of the way from (0,0,0) to (4,4,0), at
            // distance √2 from the start.
            double parameterAtLength = polylineCurve.GetParameterOf(new Point3d(1, 1, 0));



        }


        //public virtual Entity3d GetProjectedEntity(Plane projectionPlane, Vector3d projectionVector)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dProjectedEntity()
        {
            // All three vertices lie in z = 0; the first segment has length 4√2 and the second has
            // length 2.
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);


            // Projecting along (0,0,1), which is the plane's own normal, onto z = 5 keeps every x
            // and y, giving the vertices (0,0,5), (4,4,5) and (6,4,5).
            Entity3d projectedEntity = polylineCurve.GetProjectedEntity(new Autodesk.AutoCAD.Geometry.Plane(new Point3d(0, 0, 5), new Vector3d(0, 0, 1)), new Vector3d(0, 0, 1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dSamplePoints()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            // 5.65685424949 is 4√2, the length of the first segment, and 7.65685424949 is 4√2 + 2,
            // the total length; these arguments treat the parameter as distance and sample only
            // the second segment, with 0.5 as the approximation tolerance.
            PointOnCurve3d[] pointOnCurve3Ds = polylineCurve.GetSamplePoints(5.65685424949, 7.65685424949, 0.5);
        }

        //public virtual Curve3d[] GetSplitCurves(double param)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dSplitCurves()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);



            // Splitting at 4√2, the parameter of the middle vertex under the same distance
            // reading, gives the two pieces (0,0)→(4,4) and (4,4)→(6,4).
            Curve3d[] LineSegments = polylineCurve.GetSplitCurves(5.65685424949);
        }

        // public virtual bool IsClosed()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dIsClosed()
        {
            // The last point repeats the first, so the start and end points coincide; the segment
            // lengths are 4√2, 2 and √52.
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            bool isClosed = polylineCurve.IsClosed();
        }

        // public virtual bool IsCoplanarWith(Curve3d curve, out Plane plane)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dIsCoplanarWith()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            // outPlane receives the common plane when the two curves share one.
            Plane outPlane = null;

            // The second triangle is the first one shifted to z = 1, so the two lie in the
            // parallel planes z = 0 and z = 1 rather than in one common plane.
            bool isCoplanarWith = polylineCurve.IsCoplanarWith(new PolylineCurve3d(new Point3dCollection(new Point3d[] 
            {
                new Point3d(0,0,1),
                new Point3d(4,4,1),
                new Point3d(6, 4, 1),
                new Point3d(0,0,1)
            })), out outPlane);
        }


        // public virtual bool IsEqualTo(Entity3d entity)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dIsEqualTo()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);


            // The argument is built from the same four vertices in the same order, so the two
            // curves describe identical geometry.
            bool isEqualTo = polylineCurve.IsEqualTo(new PolylineCurve3d(new Point3dCollection(new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            })));
        }


        //public virtual bool IsLinear(out Line3d line)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dIsLinear()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(4,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);
            Line3d outLine = null;

            // (0,0), (4,4) and (6,4) are not collinear, so no single Line3d passes through all the
            // vertices; outLine is filled only when one does.
            bool isLinear = polylineCurve.IsLinear(out outLine);
        }

        // public virtual bool IsOn(Point3d point, out double param)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dIsOn()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,4,0),
                new Point3d(6, 4, 0),
            };
            // Segment lengths are 4 and 6, for a total length of 10.
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);
            double outParameter = 0;

            // (6,4,0) is the end vertex, so it lies on the curve at the end of its parameter
            // range.
            bool isOn = polylineCurve.IsOn(new Point3d(6, 4, 0), out outParameter);
        }

        //public virtual bool IsPeriodic(out double period)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dIsPeriodic()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            };
            // A closed triangle with segment lengths 4, 6 and √52 ≈ 7.211; when the curve is
            // periodic, its period is written to doubleOut.
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);
            double doubleOut = 0;

            bool isPeriodic = polylineCurve.IsPeriodic(out doubleOut);
        }


        //public virtual bool IsPlanar(out Plane plane)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dIsPlanar()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            Plane outPlane = null; ;
            // All vertices have z = 0, so the fitted plane, when one is returned, is the plane z =
            // 0 with a normal along ±Z.
            bool isPlanar = polylineCurve.IsPlanar(out outPlane);

        }

        //public virtual double KnotAt(int index)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dKnotAt()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,4,0),
                new Point3d(6, 4, 0),
                new Point3d(0,0,0)
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);


            // KnotAt takes a zero-based knot index; 3 is the fourth knot of the curve.
            double doubleOut = polylineCurve.KnotAt(3);

        }

        // public virtual void Mirror(Plane plane)


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PolylineCurve3dMirror()
        {
            Point3d[] point3Ds1 = new Point3d[]
            {
                new Point3d(0,0,0),
                new Point3d(0,4,0),
                new Point3d(6, 5, 0),
            };
            Point3dCollection points3dCollection = new Point3dCollection(point3Ds1);
            PolylineCurve3d polylineCurve = new PolylineCurve3d(points3dCollection);

            // The plane through the origin with normal (-1,0,0) is x = 0, so Mirror negates each x
            // in place: the vertices become (0,0,0), (0,4,0) and (-6,5,0).
            polylineCurve.Mirror(new Plane(new Point3d(0, 0, 0), new Vector3d(-1, 0, 0)));


        }
    }
}
