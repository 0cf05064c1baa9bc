/*
 * Wraps a native Curve3d and adds access by length. Lengths become parameters measured forward
 * from the parameter of the start point, and parameters become lengths measured from that same
 * start. Splitting, point lookup and derivatives all go through this mapping, with the global
 * tolerance as the default. Overloads chain from short public forms to private full forms that
 * fill in the Z axis, the Extend offset type and the global tolerance. Curves is the set type
 * returned by splits, offsets and Explode.
 */
namespace LanraRix.Geometry.Space3D
{
    using System.Linq;
    using Autodesk.AutoCAD.Geometry;
    using Tolerance = LanraRix.Geometry.Tolerance;
    using LanraRix.Data;
    using OffsetCurveExtensionType = LanraRix.Application.OffsetCurveExtensionType;

    public class Curve : Entity
    {
        protected Curve(object reference) : base(reference)
        {
            Initialize();
        }


        private Curve3d Reference => this.Ref<Curve3d>();

        private void Initialize()
        {
        }

        public Point Start
        {
            get => Reference.StartPoint.Ref<Point>();
        }

        public Point End
        {
            get => Reference.EndPoint.Ref<Point>();
        }

        public Bound Bound
        {
            get => Reference.BoundBlock.Ref<Bound>();
        }

        /// <summary>
        /// Looked up from the start point through GetParameterOf with the global tolerance; it is
        /// recomputed on each read, not stored.
        /// </summary>
        private double StartParameter
        {
            get
            {
                var result = ParameterAt(Start);

                return result;
            }
        }

        private double EndParameter
        {
            get
            {
                var result = ParameterAt(End);

                return result;
            }
        }

        private Tolerance DefaultTolerance
        {
            get
            {
                var result = Tolerance.Global;

                return result;
            }
        }


        /// <summary>
        /// Walks forward from StartParameter by the given length, so a length of 0 gives
        /// StartParameter.
        /// </summary>
        private double ParameterAt(double length)
        {
            var startParameter = StartParameter;
            var forward = true;
            var equalPoint = DefaultTolerance.EqualPoint;

            var result = Reference.GetParameterAtLength(startParameter, length, forward, equalPoint);

            return result;
        }

        private double ParameterAt(Point point, Tolerance tolerance)
        {
            var nativePoint = point.Ref<Point3d>();
            var nativeTolerance = tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance>();

            var result = Reference.GetParameterOf(nativePoint, nativeTolerance);

            return result;

        }

        private double ParameterAt(Point point)
        {
            var result = ParameterAt(point, DefaultTolerance);

            return result;
        }

        public Point EvaluatePoint(double value)
        {
            var point = Reference.EvaluatePoint(value);

            var result = point.Ref<Point>();

            return result;
        }

        public PointOnCurve GetNormalPoint(Point point)
        {
            var from = point.Ref<Point3d>();

            var cp = Reference.GetNormalPoint(from);

            var result = cp.Ref<PointOnCurve>();

            return result;
        }

        /// <summary>
        /// Each native closest-point result against the other curve is wrapped and added to the
        /// returned set.
        /// </summary>
        public PointsOnCurve GetClosestPointTo(Curve curve)
        {
            var result = new PointsOnCurve();

            var nativeCurve = curve.Ref<Curve3d>();

            var closestPoints = Reference.GetClosestPointTo(nativeCurve);
            closestPoints.Select(e => e.Ref<PointOnCurve>()).ToSet().ForEach(e => result.Add(e));


            return result;
        }

        public PointOnCurve GetClosestPointTo(Point point)
        {
            var from = point.Ref<Point3d>();

            var cp = Reference.GetClosestPointTo(from);

            var result = cp.Ref<PointOnCurve>();

            return result;
        }

        public Curves Explode(Interval interval)
        {
            var newInterval = interval.Ref<Autodesk.AutoCAD.Geometry.Interval>();
            var result = Reference.Explode(newInterval).Select(e => e.Ref<Curve>()).As<Curves>();

            return result;
        }

        public Entity GetProjectedEntity(Plane plane, Vector direction)
        {
            var nativePlane = plane.Ref<Autodesk.AutoCAD.Geometry.Plane>();
            var nativeDirection = direction.Ref<Vector3d>();
            var projected = Reference.GetProjectedEntity(nativePlane, nativeDirection);

            var result = projected.Ref<Entity>();

            return result;
        }

        public double GetDistanceTo(Curve curve)
        {
            var nativeCurve = curve.Ref<Curve3d>();

            var result = Reference.GetDistanceTo(nativeCurve);

            return result;
        }

        public Curves GetTrimmedOffset(double distance, Vector normal, OffsetCurveExtensionType type)
        {
            var result = new Curves();

            var nativeNormal = normal.Ref<Vector3d>();
            var nativeType = type.As<Autodesk.AutoCAD.Geometry.OffsetCurveExtensionType>();

            var curves = Reference.GetTrimmedOffset(distance, nativeNormal, nativeType);

            curves.Select(e => e.Ref<Curve>()).ToSet().ForEach(e => result.Add(e));

            return result;

        }

        /// <summary>
        /// The tolerance bounds the accuracy of the native length computation.
        /// </summary>
        private double LengthAt(double fromParameter, double toParameter, double tolerance)
        {
            var result = Reference.GetLength(fromParameter, toParameter, tolerance);

            return result;
        }

        private double LengthAt(double fromParameter, double toParameter)
        {
            var t = DefaultTolerance.EqualPoint;

            var result = LengthAt(fromParameter, toParameter, t);

            return result;

        }

        /// <summary>
        /// Measured from StartParameter, so this is the distance along the curve from its start
        /// point to the parameter.
        /// </summary>
        public double LengthAt(double parameter)
        {
            var result = LengthAt(StartParameter, parameter);

            return result;
        }

        /// <summary>
        /// Point to parameter to length; the inverse of PointAt for a point on the curve.
        /// </summary>
        public double LengthAt(Point point)
        {
            var p = ParameterAt(point);
            var result = LengthAt(p);

            return result;
        }

        /// <summary>
        /// Spans the full native interval instead of starting at StartParameter, so it does not
        /// depend on the start-point lookup.
        /// </summary>
        public double GetLength()
        {
            var interval = Reference.GetInterval();
            var result = LengthAt(interval.LowerBound, interval.UpperBound);

            return result;
        }

        /// <summary>
        /// Calls the virtual GetSplitCurves, so on a Composite this splits by length across its
        /// segments.
        /// </summary>
        public Set<Curve> Split(double length)
        {
            var curves = GetSplitCurves(length);

            return curves;
        }

        /// <summary>
        /// Turns the point into its length from the start, then splits by that length.
        /// </summary>
        public Set<Curve> Split(Point point)
        {
            var at = LengthAt(point);

            var result = Split(at);

            return result;
        }

        /// <summary>
        /// Builds a PointOnCurve at the point's parameter and takes the derivative of the requested
        /// order from it; Derivative below asks for the first order.
        /// </summary>
        public Vector DerivativeAt(Point point, int order)
        {
            var p = ParameterAt(point);

            var pl = new PointOnCurve(this, p);

            var vector = pl.Derivative(order);

            return vector;

        }

        public Vector Derivative(Point point)
        {
            var result = DerivativeAt(point, 1);

            return result;
        }

        /// <summary>
        /// Returns the part before the length and the part after it. A cut at either end reuses
        /// this curve and puts null in the other slot, and callers such as Composite skip that
        /// null.
        /// </summary>
        public virtual Curves GetSplitCurves(double value)
        {
            var result = new Curves();

            var t = DefaultTolerance;
            var parameterAt = ParameterAt(value);

            // For a curve of length 10, a value of 10 maps to the end parameter and gives [this,
            // null], a value of 0 maps to the start parameter and gives [null, this], and a value
            // of 4 goes to the native split.
            if (t.IsEqual(parameterAt, EndParameter))
            {
                result.Add(this);
                result.Add((Curve)null);
            }
            else if (t.IsEqual(parameterAt, StartParameter))
            {
                result.Add((Curve)null);
                result.Add(this);
            }
            else
            {
                var curve3ds = Reference.GetSplitCurves(parameterAt);
                var curves = curve3ds.Select(e => e.Ref<Curve>());

                result.Add(curves);
            }

            return result;
        }

        /// <summary>
        /// Length to parameter, measured forward from the start, then parameter to point.
        /// </summary>
        public Point PointAt(double length)
        {
            var i = ParameterAt(length);
            var point = EvaluatePoint(i);

            var result = point.Ref<Point>();

            return result;
        }

        public Curve GetReverseParameterCurve()
        {
            var reversed = Reference.GetReverseParameterCurve();

            var result = reversed.Ref<Curve>();

            return result;
        }

        /// <summary>
        /// Calls GetReverseParameterCurve on a clone instead of on this instance.
        /// </summary>
        public Curve GetReverse()
        {
            var reverse = Clone<Curve>();

            var result = reverse.GetReverseParameterCurve();

            return result;
        }

        /// <summary>
        /// Full form: a native trimmed offset with an explicit plane normal, extension type and
        /// tolerance, with each resulting curve wrapped.
        /// </summary>
        private Curves Offsets(double distance, Vector planeNormal, OffsetCurveExtensionType type, Tolerance tolerance)
        {
            var result = new Curves();

            var nativeNormal = planeNormal.Ref<Vector3d>();
            var nativeType = type.To<Autodesk.AutoCAD.Geometry.OffsetCurveExtensionType>();
            var nativeTolerance = tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance>();

            var curves = Reference.GetTrimmedOffset(distance, nativeNormal, nativeType, nativeTolerance);
            curves.ToSet().ForEach(e => result.Add(e.Ref<Curve>()));

            return result;
        }

        private Curves Offsets(double distance, Vector planeNormal, OffsetCurveExtensionType type)
        {
            var tol = DefaultTolerance;
            var result = Offsets(distance, planeNormal, type, tol);

            return result;
        }

        /// <summary>
        /// Defaults the extension type to Extend.
        /// </summary>
        private Curves Offsets(double distance, Vector planeNormal)
        {
            var ext = OffsetCurveExtensionType.Extend;
            var result = Offsets(distance, planeNormal, ext);

            return result;
        }

        /// <summary>
        /// Defaults the plane normal to the Z axis, so the offset lies in the XY plane.
        /// </summary>
        private Curves Offsets(double distance)
        {
            var vector = Vector.ZAxis;

            var result = Offsets(distance, vector);

            return result;
        }

        /// <summary>
        /// Returns the first offset curve, or null when the offset yields no curves.
        /// </summary>
        public Curve Offset(double distance)
        {
            var curves = Offsets(distance);
            var result = curves.ElementAtOrDefault<Curve>(0);

            return result;
        }

        /// <summary>
        /// Collects each intersection point that the Intersector reports for this curve and the
        /// target, in index order from 0 up to its count.
        /// </summary>
        private Set<Point> Intersect(Curve target, Vector vector, Tolerance tolerance)
        {
            var points = new Set<Point>();

            var inter = new Intersector(this, target, vector, tolerance);

            var size = inter.NumberOfIntersectionPoints;
            for (var i = 0; i < size; i++)
            {
                var point = inter.IntersectionPoint(i);

                points.Add(point);
            }

            return points;

        }

        private Set<Point> Intersect(Curve tagret, Vector vector)
        {
            var tolerance = DefaultTolerance;
            var result = Intersect(tagret, vector, tolerance);


            return result;
        }

        /// <summary>
        /// Uses the Z axis as the direction and the global tolerance.
        /// </summary>
        public Set<Point> Intersect(Curve tagret)
        {
            var vector = Vector.ZAxis;

            var result = Intersect(tagret, vector);

            return result;
        }
    }
}

namespace LanraRix.Geometry.Space3D
{
    using LanraRix.Data;

    /// <summary>
    /// A named set of curves, used as the result type of splits, offsets and Explode; it adds no
    /// members.
    /// </summary>
    public class Curves : Set<Curve>
    {

    }
}
