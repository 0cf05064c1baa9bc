using Autodesk.AutoCAD.Geometry;

namespace LanraRix
{
    public partial class Test
    {
        /// <summary>
        /// Checks CircularArc3d.TranslateBy on an arc through three points; the length is measured
        /// before the move so it can be compared with the arc afterwards.
        /// </summary>
        public static void CircularArc3dTranslateBy()
        {
            var point1 = new Point3d(2, 2, 0);
            // The z value is 2√2, the distance of (2,2,0) from the origin, so all three points lie
            // 2√2 from the origin and the arc is a half circle in the vertical plane through x =
            // y.
            var point2 = new Point3d(0, 0, 2.8284271247461903);
            var point3 = new Point3d(-2, -2, 0);
            var arc = new CircularArc3d(point1, point2, point3);

            var startParameter = arc.GetParameterOf(arc.StartPoint);
            var endParameter = arc.GetParameterOf(arc.EndPoint);
            // For this half circle of radius 2√2 the expected length is π·2√2, about 8.886.
            var length = arc.GetLength(startParameter, endParameter, Tolerance.Global.EqualPoint);

            var vector = new Vector3d(2, 2, 0);

            // TranslateBy changes the arc itself, so any values read from it must be taken before
            // this call.
            arc.TranslateBy(vector);
        }

        /// <summary>
        /// Checks CircularArc3d.TransformBy with matrices given as 16 values in row order, where
        /// the last column holds the translation.
        /// </summary>
        public static void CircularArc3dTransformBy()
        {
            var point1 = new Point3d(2, 2, 0);
            var point2 = new Point3d(0, 0, 2.8284271247461903);
            var point3 = new Point3d(-2, -2, 0);
            var arc = new CircularArc3d(point1, point2, point3);

            var startParameter = arc.GetParameterOf(arc.StartPoint);
            var endParameter = arc.GetParameterOf(arc.EndPoint);
            var length = arc.GetLength(startParameter, endParameter, Tolerance.Global.EqualPoint);

            // Moves by 4 along Z; the 4 sits in row 3, column 4.
            var translationMatrix = new Matrix3d(new double[] {
            1, 0, 0, 0,
            0, 1, 0, 0,
            0, 0, 1, 4,
            0, 0, 0, 1 });

            // Scales evenly by 2 about the origin, which would double the radius and the length.
            var scalingMatrix = new Matrix3d(new double[] {
            2, 0, 0, 0,
            0, 2, 0, 0,
            0, 0, 2, 0,
            0, 0, 0, 1 });

            var angle = System.Math.PI / 2; // 90 degrees in radians
            // Rotates about the Y axis; at 90 degrees the cosines are near zero, not exactly zero,
            // because of floating point.
            var rotationMatrix = new Matrix3d(new double[] {
            System.Math.Cos(angle), 0, System.Math.Sin(angle), 0,
            0, 1, 0, 0,
           -System.Math.Sin(angle), 0, System.Math.Cos(angle), 0,
            0, 0, 0, 1 });

            // Only the translation is applied; the scaling and rotation matrices are built but not
            // passed in here.
            arc.TransformBy(translationMatrix);
        }

        /// <summary>
        /// Checks the closest point on the arc to a segment when both are seen along a direction.
        /// </summary>
        public static void CircularArc3dProjectedClosestPointTo()
        {
            var point1 = new Point3d(2, 0, 0);
            var point2 = new Point3d(0, 0, 2);
            var point3 = new Point3d(-2, 0, 0);
            // A half circle of radius 2 in the XZ plane, with its top at (0,0,2).
            var arc = new CircularArc3d(point1, point2, point3);

            var lineSegment = new LineSegment3d(new Point3d(2, 0, 5), new Point3d(-2, 0, 5));

            // The direction is parallel to the segment, so when projected along it the segment
            // shrinks to a single point.
            var direction = new Vector3d(1, 0, 0);
            var result = arc.GetProjectedClosestPointTo(lineSegment, direction);
        }

        /// <summary>
        /// Checks ClosestPointToPlane on a full ellipse lying in the XZ plane.
        /// </summary>
        public static void EllipticalArc3dClosestPointToPlane()
        {
            // Define the ellipse's center point.
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // The minor axis must be perpendicular to the major axis; X and Z meet that rule.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // The two lengths are passed as radii, so the ellipse reaches x = ±10 and z = ±5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // These angles are not passed below, so this constructor uses its default range.
            double endAngle = 2 * System.Math.PI;

            // Create the ellipse arc.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Find the closest point(s) on the ellipse arc to the plane.
            Point3d[] closestPoints = ellipseArc.ClosestPointToPlane(plane);
        }

        /// <summary>
        /// Checks EvaluatePoint on the full ellipse.
        /// </summary>
        public static void EllipticalArc3dEvaluatePoint()
        {
            // Create an ellipse centered at the origin with a major axis length of 10 and a minor axis length of 5.
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // With angles 0 to 2π the parameter equals the angle, so π/2 below gives (0,0,5), the
            // end of the minor axis.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Define a point at an angle of PI/2 along the ellipse.
            Point3d point = ellipseArc.EvaluatePoint(System.Math.PI / 2);
        }

        /// <summary>
        /// Checks Explode over the whole parameter range.
        /// </summary>
        public static void EllipticalArc3dExplode()
        {
            // Create an ellipse centered at the origin with a major axis length of 10 and a minor axis length of 5.
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // An ellipse is one smooth curve, so Explode is expected to return the curve itself
            // and nothing finer.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Define an interval representing the entire curve.
            Interval interval = new Interval(0, 2 * System.Math.PI, Tolerance.Global.EqualPoint);
            // The interval uses the same tolerance as the other checks.
            Curve3d[] curves = ellipseArc.Explode(interval);
        }

        /// <summary>
        /// Checks GetArea between two parameters.
        /// </summary>
        public static void EllipticalArc3dArea()
        {
            // Create an ellipse centered at the origin with a major axis length of 10 and a minor axis length of 5.
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // A full ellipse with semi-axes 10 and 5 encloses π·10·5, about 157.08.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Taken over the full range from 0 to 2π.
            var area = ellipseArc.GetArea(startAngle, endAngle);
        }

        /// <summary>
        /// Checks GetClosestPointTo against a line that lies off the ellipse's plane.
        /// </summary>
        public static void EllipticalArc3dClosestPointTo()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // The ellipse lies in y = 0 and the line lies in y = 10.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Define a line to which we will find the closest point on the ellipse arc.
            LineSegment3d line = new LineSegment3d(new Point3d(10, 10, 0), new Point3d(-10, 10, 0));

            // Find the closest points between the ellipse arc and the line.
            PointOnCurve3d[] closestPoints = ellipseArc.GetClosestPointTo(line);
        }

        /// <summary>
        /// Checks GetDistanceTo against the same line at y = 10.
        /// </summary>
        public static void EllipticalArc3dDistanceTo()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Define a line to which we will find the closest point on the ellipse arc.
            LineSegment3d line = new LineSegment3d(new Point3d(10, 10, 0), new Point3d(-10, 10, 0));

            // Find the distance between the ellipse arc and the line.
            var distance = ellipseArc.GetDistanceTo(line);
        }

        /// <summary>
        /// Checks GetLength over the whole ellipse and over a quarter of its parameter range.
        /// </summary>
        public static void EllipticalArc3dLength()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Define a line to which we will find the closest point on the ellipse arc.
            LineSegment3d line = new LineSegment3d(new Point3d(10, 10, 0), new Point3d(-10, 10, 0));

            // The perimeter is about 48.44 for semi-axes 10 and 5.
            var length = ellipseArc.GetLength(startAngle, endAngle, Tolerance.Global.EqualPoint);
            // The range 0 to π/2 is one quadrant; by symmetry it is a quarter of the full length,
            // about 12.11.
            var length1 = ellipseArc.GetLength(startAngle, endAngle / 4, Tolerance.Global.EqualPoint);
        }

        /// <summary>
        /// Checks GetNewSamplePoints over one quadrant with an approximation tolerance of 0.01.
        /// </summary>
        public static void EllipticalArc3dNewSamplePoints()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(0, 13, 0), new Vector3d(0, -1, 0));

            // Define a line to which we will find the closest point on the ellipse arc.
            LineSegment3d line = new LineSegment3d(new Point3d(10, 10, 0), new Point3d(-10, 10, 0));

            // A smaller tolerance gives more sample points.
            var points = ellipseArc.GetNewSamplePoints(startAngle, endAngle / 4, 0.01);
        }

        /// <summary>
        /// Checks GetOrthoProjectEntity onto the plane y = 5, which is parallel to the ellipse.
        /// </summary>
        public static void EllipticalArc3dOrthoProjectEntity()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane onto which the ellipse arc will be projected.
            Plane plane = new Plane(new Point3d(5, 5, 0), new Point3d(0, 5, 0), new Point3d(0, 5, 5));

            // The planes are parallel, so the projection is the same ellipse moved to y = 5.
            var entity = ellipseArc.GetOrthoProjectEntity(plane);
        }

        /// <summary>
        /// Checks GetParameterAtLength against a length measured first.
        /// </summary>
        public static void EllipticalArc3dParameterAtLength()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(5, 5, 0), new Point3d(0, 5, 0), new Point3d(0, 5, 5));

            var length = ellipseArc.GetLength(startAngle, endAngle, Tolerance.Global.EqualPoint);
            // A quarter of the perimeter measured from parameter 0 should give about π/2, by
            // symmetry.
            var parameter = ellipseArc.GetParameterAtLength(0, length / 4, true, Tolerance.Global.EqualPoint);
        }

        /// <summary>
        /// Checks GetPlane, which returns the plane the ellipse lies in, y = 0.
        /// </summary>
        public static void EllipticalArc3dPlane()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // Define a plane for which we will find the closest point(s) on the ellipse arc.
            Plane plane = new Plane(new Point3d(5, 5, 0), new Point3d(0, 5, 0), new Point3d(0, 5, 5));

            var length = ellipseArc.GetLength(startAngle, endAngle, Tolerance.Global.EqualPoint);
            var orthogonalPlane = ellipseArc.GetPlane();
        }

        /// <summary>
        /// Checks the projected closest point with a direction normal to the ellipse's plane.
        /// </summary>
        public static void EllipticalArc3dProjectedClosestPointTo()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            // Minor axis along Z, so the curve lies in the XZ plane.
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            // Semi-axes of 10 and 5.
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            // 0 to 2π makes a closed ellipse.
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // The segment lies at z = 7, above the top of the ellipse at z = 5.
            var line = new LineSegment3d(new Point3d(-10, 0, 7), new Point3d(10, 0, 7));
            var dir = new Vector3d(0, 1, 0);

            var points = ellipseArc.GetProjectedClosestPointTo(line, dir);
        }

        /// <summary>
        /// Checks GetNormalPoint with a point that is off the ellipse's plane.
        /// </summary>
        public static void EllipticalArc3dNormalPoint()
        {
            Point3d center = new Point3d(0, 0, 0);

            // Define the direction of the ellipse's major and minor axes.
            Vector3d majorAxisDirection = new Vector3d(1, 0, 0);
            Vector3d minorAxisDirection = new Vector3d(0, 0, 1);

            // Define the lengths of the ellipse's major and minor axes.
            double majorAxisLength = 10;
            double minorAxisLength = 5;

            // Define the start and end angles of the ellipse arc.
            double startAngle = 0;
            double endAngle = 2 * System.Math.PI;

            // Create an ellipse arc that represents the whole ellipse.
            var ellipseArc = new Autodesk.AutoCAD.Geometry.EllipticalArc3d(center, majorAxisDirection, minorAxisDirection, majorAxisLength, minorAxisLength, startAngle, endAngle);

            // (1,1,0) lies 1 unit off the y = 0 plane.
            var normalPoint = ellipseArc.GetNormalPoint(new Point3d(1, 1, 0));
        }
    }
}
