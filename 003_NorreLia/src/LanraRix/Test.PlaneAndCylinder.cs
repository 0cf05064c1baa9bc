/*
 * Builds small geometry objects with the Autodesk.AutoCAD.Geometry library and calls one
 * LineSegment3d, Plane, BoundedPlane or Cylinder query or transform per method, on hand-picked
 * coordinates whose expected results can be worked out by hand. Every method is static and void,
 * creates its own objects, and keeps results only in locals, so the methods share no state and can
 * run in any order. TranslateBy, TransformBy, Mirror, RotateBy and ScaleBy change the object they
 * are called on. Planes built from four doubles use the equation a*x + b*y + c*z + d = 0, so
 * (-1,0,0,5) is the plane x = 5 with normal (-1,0,0).
 */
using System;

namespace LanraRix
{
    public partial class Test
    {
        /// <summary>
        /// NoInlining stops the JIT from folding the method into its caller, so it stays a separate
        /// frame in stack traces and profilers; the same attribute sits on every method here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void LineSegment3dTranslateBy()
        {
            Autodesk.AutoCAD.Geometry.Point3d start = new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0);
            Autodesk.AutoCAD.Geometry.Point3d end = new Autodesk.AutoCAD.Geometry.Point3d(5, 5, 5);
            Autodesk.AutoCAD.Geometry.LineSegment3d line = new Autodesk.AutoCAD.Geometry.LineSegment3d(start, end);

            // Moves both endpoints by (2,3,4), so the segment becomes (2,3,4) to (7,8,9) and keeps
            // its length of 5√3.
            line.TranslateBy(new Autodesk.AutoCAD.Geometry.Vector3d(2, 3, 4));

        }



        /// <summary>
        /// Builds three 4x4 matrices but applies only t, the 90° rotation about Z, to the segment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LineSegment3dTransformBy()
        {
            Autodesk.AutoCAD.Geometry.Point3d start = new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0);
            Autodesk.AutoCAD.Geometry.Point3d end = new Autodesk.AutoCAD.Geometry.Point3d(5, 5, 5);
            Autodesk.AutoCAD.Geometry.LineSegment3d line = new Autodesk.AutoCAD.Geometry.LineSegment3d(start, end);

            // The 16 values are read row by row, so the last column (2,3,4) is the translation
            // part and the bottom row 0,0,0,1 keeps the matrix affine.
            Autodesk.AutoCAD.Geometry.Matrix3d r = new Autodesk.AutoCAD.Geometry.Matrix3d
                (new double[]{1, 0, 0, 2,
                                0, 1, 0, 3,
                                0, 0, 1, 4,
                                0, 0, 0,1});

            Autodesk.AutoCAD.Geometry.Matrix3d s = new Autodesk.AutoCAD.Geometry.Matrix3d
                (new double[]{2, 0, 0, 0,
                                0, 2, 0, 0,
                                0, 0, 2, 0,
                                0, 0, 0,1});

            // Math.Cos(π/2) gives about 6.1e-17 rather than 0, so rotated coordinates carry tiny
            // residues near 1e-16 instead of exact zeros.
            double RotationAngle = 0.5 * Math.PI;              //the rotation angle by x,y,z axis, in radian
            Autodesk.AutoCAD.Geometry.Matrix3d t = new Autodesk.AutoCAD.Geometry.Matrix3d
                    (new double[]{(Math.Cos(RotationAngle)), (-Math.Sin(RotationAngle)), 0.0, 0,
               (Math.Sin(RotationAngle)), (Math.Cos(RotationAngle)), 0.0, 0,
                  0.0,  0.0, 1.0, 0,
                   0.0, 0.0, 0.0, 1});

            // With cos ≈ 0 and sin = 1 the rotation maps (x,y,z) to (-y,x,z), so the start stays
            // at the origin and the end (5,5,5) moves to about (-5,5,5).
            line.TransformBy(t);

        }


        /// <summary>
        /// Two segments in the z = 0 plane that cross in an X. On y = x and x + y = 5 they meet at
        /// (2.5,2.5,0), inside both segments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LineSegment3dProjectedIntersectWith()
        {
             Autodesk.AutoCAD.Geometry.Point3d start = new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0);
            Autodesk.AutoCAD.Geometry.Point3d end = new Autodesk.AutoCAD.Geometry.Point3d(5, 5, 0);
            // Passing end before start makes line1 run from (5,5,0) back to the origin; the set of
            // points is the same.
            Autodesk.AutoCAD.Geometry.LineSegment3d line1 = new Autodesk.AutoCAD.Geometry.LineSegment3d(end,start);

            Autodesk.AutoCAD.Geometry.Point3d start2 = new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0);
            Autodesk.AutoCAD.Geometry.Point3d end2 = new Autodesk.AutoCAD.Geometry.Point3d(0, 5, 0);
            Autodesk.AutoCAD.Geometry.LineSegment3d line2 = new Autodesk.AutoCAD.Geometry.LineSegment3d(start2, end2);

            // The projection direction (1,1,0) is parallel to line1, whose direction is (-5,-5,0),
            // so projecting along it collapses line1 to a single point.
            var point = line1.ProjectedIntersectWith(line2, Autodesk.AutoCAD.Geometry.Vector3d.XAxis + Autodesk.AutoCAD.Geometry.Vector3d.YAxis);



        }



        /// <summary>
        /// Searches for the point on a segment nearest to (2,0,0), measured after projecting along
        /// a given direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LineSegment3dProjectedClosestPointTo()
        {
            Autodesk.AutoCAD.Geometry.Point3d start = new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0);
            Autodesk.AutoCAD.Geometry.Point3d end = new Autodesk.AutoCAD.Geometry.Point3d(4, 4, 0);
            Autodesk.AutoCAD.Geometry.LineSegment3d line1 = new Autodesk.AutoCAD.Geometry.LineSegment3d(start, end);

            Autodesk.AutoCAD.Geometry.Point3d start2 = new Autodesk.AutoCAD.Geometry.Point3d(2, 0, 0);


            // The direction (-1,-1,0) is antiparallel to the segment (0,0,0)–(4,4,0). Without
            // projection, the nearest point to (2,0,0) would be its foot on y = x, (1,1,0), at
            // distance √2.
            var test = line1.GetProjectedClosestPointTo(start2, new Autodesk.AutoCAD.Geometry.Vector3d(-1.0,-1.0,0.0));

            
        }







        // 平面：ClosestPointTo(點)
        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneClosestPointTo()
        {
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane
                (Autodesk.AutoCAD.Geometry.Point3d.Origin,
                 new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                 new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));

            // The plane passes through the origin and is spanned by the X and Y axes, so its
            // normal is (0,0,1). Dropping (2,2,10) along that normal removes the z part and leaves
            // a distance of 10.
            Autodesk.AutoCAD.Geometry.Point3d p = plane.ClosestPointTo(new Autodesk.AutoCAD.Geometry.Point3d(2, 2, 10));

            //p = the point (2,2,0)
        }




        // 平面：ClosestPointToLinearEntity(線段)
        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneClosestPointToLinearEntity()
        {
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane
                (Autodesk.AutoCAD.Geometry.Point3d.Origin,
                 new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                 new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));

            // The segment rises from z = 2 to z = 5 and never reaches the z = 0 plane, so the
            // nearest pair is its start (2,2,2) and the plane point (2,2,0), 2 apart.
            Autodesk.AutoCAD.Geometry.Point3d[] p = plane.ClosestPointToLinearEntity(
                new Autodesk.AutoCAD.Geometry.LineSegment3d(new Autodesk.AutoCAD.Geometry.Point3d(2, 2, 2),
                                          new Autodesk.AutoCAD.Geometry.Point3d(5, 5, 5)));

        }



        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneClosestClosestPointToPlanarEntity()
        {
            //ClosestPointTo（Autodesk.AutoCAD.Geometry.PlanarEntity）
            //求取距離平面最接近的位置
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane
                (Autodesk.AutoCAD.Geometry.Point3d.Origin,
                 new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                 new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));

            // All three points have z = 2 and are not collinear, since (0,-4) and (2,2) are
            // independent, so f is the plane z = 2.
            Autodesk.AutoCAD.Geometry.Plane f = new Autodesk.AutoCAD.Geometry.Plane
               (new Autodesk.AutoCAD.Geometry.Point3d(2, 2, 2),
                     new Autodesk.AutoCAD.Geometry.Point3d(2, -2, 2),
                     new Autodesk.AutoCAD.Geometry.Point3d(4, 4, 2));

            // f is parallel to the base plane and 2 above it, so every point of f is equally close
            // and the closest pair is not unique.
            Autodesk.AutoCAD.Geometry.Point3d[] p = plane.ClosestPointToPlanarEntity(f);

        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneDistanceTo()
        {
            // (0,0,-1,5) gives -z + 5 = 0, the plane z = 5, so the origin is 5 away.
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane(0, 0, -1, 5);
            var p = plane.DistanceTo(Autodesk.AutoCAD.Geometry.Point3d.Origin);


        }


        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneCoordinateSystem()
        {
            // (1,0,0,-5) gives x - 5 = 0, the plane x = 5 with normal (1,0,0). The returned
            // coordinate system has its origin on that plane.
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane(1.0, 0.0, 0, -5);
            //abc+d=0
            var p = plane.GetCoordinateSystem();

        }





        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneEnvelope()
        {
            // (-1,0,0,5) is the plane x = 5 with normal (-1,0,0). GetEnvelope asks for its
            // parameter ranges in u and v.
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane(-1.0, 0.0, 0, 5);

            var p = plane.GetEnvelope();
        }





        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneSignedDistanceTo()
        {
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane(-1.0, 0.0, 0, 5);

            Autodesk.AutoCAD.Geometry.Point3d p3d = new Autodesk.AutoCAD.Geometry.Point3d(7, 0, 0);
            // Plugging (7,0,0) into -x + 5 gives -2, and the unit normal makes that the signed
            // distance. The minus sign shows the point lies on the side the normal (-1,0,0) points
            // away from.
            var p = plane.GetSignedDistanceTo(p3d);
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIntersectWith()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1.0, 0.0, 0, 5);

            // This plane passes through (5,0,0) and is spanned by the X and Y axes, so it is the
            // plane z = 0.
            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane(new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0),
                                                       new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                                                       new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));

            // x = 5 and z = 0 meet in the line through (5,0,0) running along the Y axis.
            Autodesk.AutoCAD.Geometry.Line3d line = plane1.IntersectWith(plane2);
        }





        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsClosedInU()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1.0, 0.0, 0, 5);
            // A flat patch anchored at (5,0,0) with edge vectors (1,0,0) and (0,1,0); it lies in z
            // = 0.
            Autodesk.AutoCAD.Geometry.BoundedPlane boundPlane = new Autodesk.AutoCAD.Geometry.BoundedPlane(new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0),
                                                   new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                                                   new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));

            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane
                (new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0),
                                                       new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                                                       new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));
            // IsClosedInU tells whether the surface wraps back onto itself along u, which a flat
            // patch does not.
            boundPlane.IsClosedInU();

        }


        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsClosedInV()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1.0, 0.0, 0, 5);
            Autodesk.AutoCAD.Geometry.BoundedPlane boundPlane = new Autodesk.AutoCAD.Geometry.BoundedPlane(new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0),
                                                   new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                                                   new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));

            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane
                (new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0),
                                                       new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                                                       new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));
            // The same question along v, asked of the unbounded plane x = 5 instead of the patch.
            plane1.IsClosedInV();

        }



        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsCoplanarTo()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1.0, 0.0, 0, 5);
            // Spanned by the Y and Z axes from (5,0,0), this patch lies in the plane x = 5. Its
            // normal Y×Z = (1,0,0) is opposite to plane1's (-1,0,0).
            Autodesk.AutoCAD.Geometry.BoundedPlane boundPlane = new Autodesk.AutoCAD.Geometry.BoundedPlane(new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0),
                                                   new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0),
                                                   new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 1));



            // Both surfaces lie in x = 5 and differ only in normal direction and extent.
            var f = plane1.IsCoplanarTo(boundPlane);
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsEqualTo()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1.0, 0.0, 0, 5);
            // The sign of d changes the plane: (1,0,0,5) gives x + 5 = 0, the plane x = -5, not x
            // = 5.
            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane(1, 0, 0, 5);
            // The three points span (-5,4,0) and (0,-1,1), whose cross product (4,5,5) gives the
            // plane 4x + 5y + 5z = 25. For example, (0,5,0) gives 25.
            Autodesk.AutoCAD.Geometry.BoundedPlane boundPlane = new Autodesk.AutoCAD.Geometry.BoundedPlane(
                new Autodesk.AutoCAD.Geometry.Point3d(5, 1, 0), new Autodesk.AutoCAD.Geometry.Point3d(0, 5, 0),
                new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 1));


            // plane1 is x = 5, but (0,5,0) lies on the patch and has x = 0, so the two surfaces
            // are different.
            var f = plane1.IsEqualTo(boundPlane);
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsNormalReversed()
        {
            // (1,0,0,5) is the plane x = -5 with normal (1,0,0). IsNormalReversed is a property
            // and is read without arguments.
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(1.0, 0.0, 0, 5);
            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane(1, 0, 0, 5);
            Autodesk.AutoCAD.Geometry.BoundedPlane boundPlane = new Autodesk.AutoCAD.Geometry.BoundedPlane(
                new Autodesk.AutoCAD.Geometry.Point3d(5, 1, 0), new Autodesk.AutoCAD.Geometry.Point3d(0, 5, 0),
                new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 1));



            var b = plane1.IsNormalReversed;
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsOn()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1, 0, 0, 5);

            // (4,5,5) gives -4 + 5 = 1 in plane1's equation, so it lies one unit off the plane x =
            // 5.
            var b = plane1.IsOn(new Autodesk.AutoCAD.Geometry.Point3d(4, 5, 5),new Autodesk.AutoCAD.Geometry.Point2d(-1,-1));
        }





        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsParallelTo()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1, 0, 0, 5);
            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane(-1, 0, 0, 6);

            Autodesk.AutoCAD.Geometry.LineSegment3d line = new Autodesk.AutoCAD.Geometry.LineSegment3d(new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0), new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 5));

            // The segment runs along Z, and its direction (0,0,5) dotted with the normal (-1,0,0)
            // is 0, so it is parallel to the plane x = 5 (and 5 units from it).
            var b = plane1.IsParallelTo(line);
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneIsPerpendicularTo()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1, 0, 0, 5);
            // (0,0,-1,6) is the plane z = 6 with normal (0,0,-1).
            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane(0, 0, -1, 6);

            Autodesk.AutoCAD.Geometry.LineSegment3d line = new Autodesk.AutoCAD.Geometry.LineSegment3d(new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0), new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0));

            // The normals (-1,0,0) and (0,0,-1) have dot product 0, so x = 5 and z = 6 are
            // perpendicular.
            var b = plane1.IsPerpendicularTo(plane2);
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneMirror()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(0, 0, -1, 0);
            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane(0, 0, -1, 6);

            Autodesk.AutoCAD.Geometry.LineSegment3d line = new Autodesk.AutoCAD.Geometry.LineSegment3d(new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0), new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0));

            // Reflects plane1, z = 0, through plane2, z = 6, in place; a plane 6 below the mirror
            // ends up 6 above it, at z = 12.
            plane1.Mirror(plane2);
        }





        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneParameterOf()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(-1, 0, 0, 5);
            Autodesk.AutoCAD.Geometry.Plane plane2 = new Autodesk.AutoCAD.Geometry.Plane(0, 0, -1, 6);

            Autodesk.AutoCAD.Geometry.LineSegment3d line = new Autodesk.AutoCAD.Geometry.LineSegment3d(new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0), new Autodesk.AutoCAD.Geometry.Point3d(5, 0, 0));

            // (5,1,1) satisfies -5 + 5 = 0, so it lies on x = 5 and maps to a (u,v) pair in the
            // plane's own parameter space.
            var cp = plane1.ParameterOf(new Autodesk.AutoCAD.Geometry.Point3d(5, 1, 1));
        }





        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneRotateBy()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(0, 0, -1, 0);

            // PointOnPlane is read before the call, so the pivot lies on the plane and stays
            // fixed. A quarter turn about Y takes the normal (0,0,-1) to (-1,0,0), so the plane z
            // = 0 becomes the plane x = pivot.x.
            plane1.RotateBy(Math.PI / 2, new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0), plane1.PointOnPlane);
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneScaleBy()
        {
            Autodesk.AutoCAD.Geometry.BoundedPlane boundPlane = new Autodesk.AutoCAD.Geometry.BoundedPlane(
                Autodesk.AutoCAD.Geometry.Point3d.Origin,
                new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0),
                new Autodesk.AutoCAD.Geometry.Vector3d(0, 1, 0));


            // Scales by 2 about the patch's own PointOnPlane; that point stays put and every other
            // point moves twice as far from it.
            boundPlane.ScaleBy(2, boundPlane.PointOnPlane);


        }



        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneTranslateBy()
        {
            Autodesk.AutoCAD.Geometry.Vector3d diff = new Autodesk.AutoCAD.Geometry.Vector3d(0, -1, 3);

            // Negate returns the opposite vector, (0,1,-3), and leaves diff unchanged.
            Autodesk.AutoCAD.Geometry.Vector3d negative = diff.Negate();


            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane(0, 0, -1, 0);

            // (0,0,-1,0) is z = 0. Moving it by (0,0,3) gives z = 3, whose equation is -z + 3 = 0.
            plane.TranslateBy(new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 3));
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneTransformByy()
        {
            // (-1,0,0,2) is the plane x = 2 with normal (-1,0,0).
            Autodesk.AutoCAD.Geometry.Plane plane = new Autodesk.AutoCAD.Geometry.Plane(-1, 0, 0, 2);

            Autodesk.AutoCAD.Geometry.Matrix3d r = new Autodesk.AutoCAD.Geometry.Matrix3d
                (new double[]{1, 0, 0, 0,
                                0, 1, 0, 0,
                                0, 0, 1, 4,
                                0, 0, 0,1});

            Autodesk.AutoCAD.Geometry.Matrix3d s = new Autodesk.AutoCAD.Geometry.Matrix3d
                (new double[]{2, 0, 0, 0,
                                0, 2, 0, 0,
                                0, 0, 2, 0,
                                0, 0, 0,1});

            double RotationAngle = 0.5 * Math.PI;              //the rotation angle by x,y,z axis, in radian
            Autodesk.AutoCAD.Geometry.Matrix3d t = new Autodesk.AutoCAD.Geometry.Matrix3d
                    (new double[]{(Math.Cos(RotationAngle)), (-Math.Sin(RotationAngle)), 0.0, 0,
               (Math.Sin(RotationAngle)), (Math.Cos(RotationAngle)), 0.0, 0,
                  0.0,  0.0, 1.0, 0,
                   0.0, 0.0, 0.0, 1});




            // The rotation maps (x,y,z) to about (-y,x,z), so the points (2,y,z) land on y = 2 and
            // the normal (-1,0,0) turns to about (0,-1,0).
            plane.TransformBy(t);
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlaneEvaluatePoint()
        {
            Autodesk.AutoCAD.Geometry.Plane plane1 = new Autodesk.AutoCAD.Geometry.Plane(1, 0, 0, 5);
            Autodesk.AutoCAD.Geometry.Vector3dCollection vs = null;
            // (1,0,0,5) is the plane x = -5. The order 1 asks for first derivatives along with the
            // point, and vs starts as null and is passed by ref so the call can fill it.
            var evp = plane1.EvaluatePoint(new Autodesk.AutoCAD.Geometry.Point2d(2, 3), 1, ref vs);
        }

        #region Cylinder


        /// <summary>
        /// The Cylinder arguments are radius, origin, axis, reference axis, height interval and
        /// start/end sweep angles. Here the radius is 10, the axis is (0,0,-1), and the sweep of 0
        /// to 2π makes a full turn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void CylinderAxisOfSymmetry()
        {
            Autodesk.AutoCAD.Geometry.Vector3d majorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, -1);
            Autodesk.AutoCAD.Geometry.Vector3d minorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0);

            // The height interval runs from 0 to 5 and uses the global point tolerance for its own
            // comparisons.
            var height = new Autodesk.AutoCAD.Geometry.Interval(0, 5, Autodesk.AutoCAD.Geometry.Tolerance.Global.EqualPoint);

            double RotationAngle = 0.0;//the rotation angle by x,y,z axis, in radian
            double MaxRotationAngle = 2 * Math.PI;


            Autodesk.AutoCAD.Geometry.Cylinder cylinder = new Autodesk.AutoCAD.Geometry.Cylinder(10, Autodesk.AutoCAD.Geometry.Point3d.Origin,majorAxis, minorAxis,height,RotationAngle, MaxRotationAngle);

            // Reads back the axis given at construction, (0,0,-1), here pointing down the Z axis.
            var center = cylinder.AxisOfSymmetry;
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void CylinderClosestPointToAsPoint()
        {
            Autodesk.AutoCAD.Geometry.Vector3d majorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 1);
            Autodesk.AutoCAD.Geometry.Vector3d minorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0);

            var height = new Autodesk.AutoCAD.Geometry.Interval(0, 20, Autodesk.AutoCAD.Geometry.Tolerance.Global.EqualPoint);

            double RotationAngle = 0.0;//the rotation angle by x,y,z axis, in radian
            double MaxRotationAngle = 2 * Math.PI;


            Autodesk.AutoCAD.Geometry.Cylinder cylinder = new Autodesk.AutoCAD.Geometry.Cylinder(20, Autodesk.AutoCAD.Geometry.Point3d.Origin, majorAxis, minorAxis, height, RotationAngle, MaxRotationAngle);

            // The radius is 20 about the Z axis and the height runs from 0 to 20. (0,21,20) is 21
            // from the axis at the top rim height, so the nearest surface point is (0,20,20), 1
            // away.
            var cp = cylinder.ClosestPointTo(new Autodesk.AutoCAD.Geometry.Point3d(0, 21, 20));
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CylinderDistanceTo()
        {
            Autodesk.AutoCAD.Geometry.Vector3d majorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 1);
            Autodesk.AutoCAD.Geometry.Vector3d minorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0);

            var height = new Autodesk.AutoCAD.Geometry.Interval(0, 10, Autodesk.AutoCAD.Geometry.Tolerance.Global.EqualPoint);

            double RotationAngle = 0.0;
            double MaxRotationAngle = 2 * Math.PI;


            Autodesk.AutoCAD.Geometry.Cylinder cylinder = new Autodesk.AutoCAD.Geometry.Cylinder(20, Autodesk.AutoCAD.Geometry.Point3d.Origin, majorAxis, minorAxis, height, RotationAngle, MaxRotationAngle);

            // The point is about 20 from the axis (√(2·14.142²) ≈ 19.9998) but at z = 20, while
            // the side surface stops at z = 10. The distance is therefore about 10, reached near
            // the top rim at (14.142,-14.142,10).
            var d = cylinder.DistanceTo(new Autodesk.AutoCAD.Geometry.Point3d(14.142, -14.142, 20));
        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CylinderAngles()
        {
            Autodesk.AutoCAD.Geometry.Vector3d majorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 1);
            Autodesk.AutoCAD.Geometry.Vector3d minorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0);

            var height = new Autodesk.AutoCAD.Geometry.Interval(0, 10, Autodesk.AutoCAD.Geometry.Tolerance.Global.EqualPoint);

            double RotationAngle = 0.0;
            double MaxRotationAngle = 2 * Math.PI;


            Autodesk.AutoCAD.Geometry.Cylinder cylinder = new Autodesk.AutoCAD.Geometry.Cylinder(20, Autodesk.AutoCAD.Geometry.Point3d.Origin, majorAxis, minorAxis, height, RotationAngle, MaxRotationAngle);

            // Reports the angular sweep, which was built as 0 to 2π.
            var a = cylinder.GetAngles();

        }




        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CylinderEvaluatePoint()
        {
            Autodesk.AutoCAD.Geometry.Vector3d majorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 1);
            Autodesk.AutoCAD.Geometry.Vector3d minorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0);

            var height = new Autodesk.AutoCAD.Geometry.Interval(0, 20, Autodesk.AutoCAD.Geometry.Tolerance.Global.EqualPoint);

            double RotationAngle = 0.0;
            double MaxRotationAngle = 2 * Math.PI;


            Autodesk.AutoCAD.Geometry.Cylinder cylinder = new Autodesk.AutoCAD.Geometry.Cylinder(20, Autodesk.AutoCAD.Geometry.Point3d.Origin, majorAxis, minorAxis, height, RotationAngle, MaxRotationAngle);

            Autodesk.AutoCAD.Geometry.Vector3dCollection vs = null;
            Autodesk.AutoCAD.Geometry.Vector3d vt = default;
            // Evaluates the surface at parameter (0.75, π/2) with first derivatives. vs starts
            // null and vt starts as default(Vector3d), the zero vector, and both are passed by ref
            // for the call to write.
            var p = cylinder.EvaluatePoint(new Autodesk.AutoCAD.Geometry.Point2d(0.75, Math.PI / 2), 1, ref vs, ref vt);


        }


        [System.Runtime.CompilerServices.MethodImpl(
  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CylinderClosestPointToAsParameter()
        {
            Autodesk.AutoCAD.Geometry.Vector3d majorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(0, 0, 1);
            Autodesk.AutoCAD.Geometry.Vector3d minorAxis = new Autodesk.AutoCAD.Geometry.Vector3d(1, 0, 0);

            var height = new Autodesk.AutoCAD.Geometry.Interval(0, 20, Autodesk.AutoCAD.Geometry.Tolerance.Global.EqualPoint);

            double RotationAngle = 0.0;
            double MaxRotationAngle = 2 * Math.PI;


            Autodesk.AutoCAD.Geometry.Cylinder cylinder = new Autodesk.AutoCAD.Geometry.Cylinder(20, Autodesk.AutoCAD.Geometry.Point3d.Origin, majorAxis, minorAxis, height, RotationAngle, MaxRotationAngle);


            // (-21,0,15) is 21 from the Z axis and inside the height range 0 to 20, so the nearest
            // surface point is (-20,0,15), 1 away. GetClosestPointTo returns a PointOnSurface
            // rather than a bare Point3d.
            var cp = cylinder.GetClosestPointTo(new Autodesk.AutoCAD.Geometry.Point3d(-21, 0, 15));
        }
        #endregion
    }
}
