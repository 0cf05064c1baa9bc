/*
 * Wraps an AutoCAD `Curve3d` held in `Refrence` and works with distances along the curve. A length
 * is measured from the start point's parameter, then turned into a parameter that is used to
 * evaluate points and to split the curve. Private overloads fill in defaults and pass them down to
 * the AutoCAD calls: `Tolerance.Global`, the Z axis as the plane normal, and the `Extend` offset
 * type. Splitting gives a before piece and an after piece, with null for an empty side.
 * `Composite` overrides the split step so it works across its segments.
 */
using Lanrarix.Application;
using Lanrarix.Application.Global;
using LanraRix.Data;
using NorreLia.Data;
using Lanrarix.Geometry.Global;
using System;
using System.Linq;
using AcGeo = Autodesk.AutoCAD.Geometry;

namespace Lanrarix.Geometry
{
    public abstract class Curve : Entity
    {
        /// <summary>
        /// Views the base reference as a `Curve3d`, and gives null if it holds another type.
        /// </summary>
        new internal AcGeo.Curve3d Refrence
        {
            get => base.Refrence as AcGeo.Curve3d;
            set => base.Refrence = value;
        }

        public Point StartPoint
        {
            get
            {
                Point result = null;
                result = Refrence.StartPoint.ToPoint();
                return result;
            }
        }

        public Point EndPoint
        {
            get
            {
                Point result = null;
                result = Refrence.EndPoint.ToPoint();
                return result;
            }
        }

        public bool IsClosed
        {
            get
            {
                var result = Refrence.IsClosed();
                return result;
            }
        }

        public Bound Bound
        {
            get
            {
                var bound = Refrence.BoundBlock;
                var result = bound.ToXObject<Bound>();
                return result;
            }
        }

        /// <summary>
        /// Found by locating the start point on the curve rather than by reading the interval.
        /// Every length measured with the one-argument overloads starts here.
        /// </summary>
        private double StartParameter
        {
            get
            {
                var result = ParameterAt(StartPoint);
                return result;
            }
        }

        private double EndParameter
        {
            get
            {
                var result = ParameterAt(EndPoint);
                return result;
            }
        }

        /// <summary>
        /// Read each time it is used, so every default-tolerance call uses the current global
        /// tolerance.
        /// </summary>
        private Tolerance DefaultTolerance
        {
            get
            {
                var result = Tolerance.Global;
                return result;
            }
        }

        private double ParameterAt(double datumParameter, double length,
            bool direction, double tolerance)
        {
            double result = Refrence.GetParameterAtLength
                (datumParameter, length, direction, tolerance);
            return result;
        }

        private double ParameterAt(double length)
        {
            var fromParameter = StartParameter;
            var direction = true;
            var tolerance = DefaultTolerance.EqualPoint;
            var result = Refrence.GetParameterAtLength(fromParameter,
                length, direction, tolerance);
            return result;
        }

        /// <summary>
        /// Projects the point to its parameter within the given tolerance.
        /// </summary>
        private double ParameterAt(Point point, Tolerance tolerance)
        {
            var p = point.Refrence;
            var tol = tolerance.Refrence;
            var result = Refrence.GetParameterOf(p, tol);
            return result;
        }

        private double ParameterAt(Point point)
        {
            var result = ParameterAt(point, DefaultTolerance);
            return result;
        }

        private double LengthAt(double fromParameter, double toParameter,
            double tolerance)
        {
            var result = Refrence.GetLength(fromParameter, toParameter, tolerance);
            return result;
        }

        private double LengthAt(double fromParameter, double toParameter)
        {
            var tolerance = DefaultTolerance.EqualPoint;
            var result = LengthAt(fromParameter, toParameter, tolerance);
            return result;
        }

        /// <summary>
        /// Gives the arc length from the start parameter up to the given parameter.
        /// </summary>
        public double LengthAt(double parameter)
        {
            var result = LengthAt(StartParameter, parameter);
            return result;
        }

        public double LengthAt(Point point)
        {
            var parameter = ParameterAt(point);
            var result = LengthAt(parameter);
            return result;
        }

        /// <summary>
        /// Measures between the interval bounds, not between the start and end parameters found
        /// from points.
        /// </summary>
        public double GetLength()
        {
            var interval = Refrence.GetInterval();
            var result = LengthAt(interval.LowerBound, interval.UpperBound);
            return result;
        }

        public Point PointAt(double length)
        {
            var parameter = ParameterAt(length);
            var point = Refrence.EvaluatePoint(parameter);
            var result = point.ToPoint();
            return result;
        }

        /// <summary>
        /// Takes a length, not a parameter. The two ends are tested first, so a cut there gives a
        /// clone of the whole curve paired with null in before/after order, and the AutoCAD split
        /// is not called. On a curve 10 long, a value of 10 gives the clone first and null second.
        /// </summary>
        protected virtual Set<Curve> GetSplitCurves(double value)
        {
            try
            {
                var t = DefaultTolerance;
                var result = new Set<Curve>();
                var parameter = ParameterAt(value);
                if (t.IsEqual(parameter, EndParameter))
                {
                    var refrence = this.Clone<Curve>();
                    result.Add(refrence);
                    result.Add((Curve)null);
                }
                else if (t.IsEqual(parameter, StartParameter))
                {
                    var refrence = this.Clone<Curve>();
                    result.Add((Curve)null);
                    result.Add(refrence);
                }
                else
                {
                    // An inner cut goes to AutoCAD, and the pieces it returns are wrapped in
                    // order.
                    var splits = Refrence.GetSplitCurves(parameter);
                    var curves = splits.Select(e => 
                        e.ToXObject<Curve>());
                    result.Add(curves);
                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public Set<Curve> Split(double length)
        {
            var result = GetSplitCurves(length);
            return result;
        }

        public Set<Curve> Split(Point point)
        {
            var length = LengthAt(point);
            var result = Split(length);
            return result;
        }

        /// <summary>
        /// Each point is located on the remaining tail, so the points need to run from start to
        /// end. For points P1 and P2, the pieces are start–P1, P1–P2 and P2–end.
        /// </summary>
        public Set<Curve> Split(System.Collections.Generic.IEnumerable<Point> points)
        {
            var result = new Set<Curve>();
            var tail = this;
            foreach (var item in points)
            {
                var curves = tail.Split(item);
                // The first piece is kept and the last piece becomes the new tail for the next
                // point.
                result.Add(curves.First());
                tail = curves.Last();
            }
            result.Add(tail);
            return result;
        }

        /// <summary>
        /// The reversal works on a clone, so this curve's reference keeps its direction.
        /// </summary>
        public Curve GetReverse()
        {
            var clone = this.Clone<Curve>();
            var refrence = clone.Refrence.GetReverseParameterCurve();
            var result = refrence.ToXObject<Curve>();
            return result;
        }

        public Interval Interval
        {
            get
            {
                var refrence = Refrence.GetInterval();
                var result = refrence.ToXObject<Interval>();
                return result;
            }
            // Changes the parameter range of the underlying curve itself, which shifts every later
            // parameter-based call on it.
            set
            {
                Refrence.SetInterval(value.Refrence);
            }
        }

        /// <summary>
        /// Asks AutoCAD for a trimmed offset in the plane set by the normal. The result may hold
        /// several curves.
        /// </summary>
        private Set<Curve> Offsets(double distance, Vector planeNormal,
            OffsetType type, Tolerance tolerance)
        {
            Set<Curve> result;
            var normal = planeNormal.Refrence;
            var t = type.ConvertEnum<AcGeo.OffsetCurveExtensionType>();
            var tol = tolerance.Refrence;
            var curves = Refrence.GetTrimmedOffset(distance, normal, t, tol);
            result = curves.ToXObject<Curve>();
            return result;
        }

        private Set<Curve> Offsets(double distance, Vector planeNormal, OffsetType type)
        {
            var tolerance = DefaultTolerance;
            var result = Offsets(distance, planeNormal, type, tolerance);
            return result;
        }

        private Set<Curve> Offsets(double distance, Vector planeNormal)
        {
            var type = OffsetType.Extend;
            var result = Offsets(distance, planeNormal, type);
            return result;
        }

        private Set<Curve> Offsets(double distance)
        {
            var normal = Vector.ZAxis;
            var result = Offsets(distance, normal);
            return result;
        }

        /// <summary>
        /// Offsets in the XY plane and keeps the first curve, or the default value when none comes
        /// back.
        /// </summary>
        public Curve Offset(double distance)
        {
            var result = Offsets(distance).ElementAtOrDefault(0);
            return result;
        }

        /// <summary>
        /// Runs an AutoCAD curve–curve intersector with the vector as the plane normal, and
        /// collects every intersection point it reports.
        /// </summary>
        private Set<Point> Intersect(Curve target
            , Vector vector, Tolerance tolerance)
        {
            Set<Point> result = new Set<Point>();
            var source = Refrence;
            var tar = target.Refrence;
            var norm = vector.Refrence;
            var tol = tolerance.Refrence;
            var intersection =
                new AcGeo.CurveCurveIntersector3d(source, tar, norm, tol);
            var count = intersection.NumberOfIntersectionPoints;
            for (int i = 0; i < count; i++)
            {
                var point = intersection.GetIntersectionPoint(i);
                var point1 = point.ToPoint();
                result.Add(point1);
            }
            return result;
        }

        private Set<Point> Intersect(Curve tagret, Vector vector)
        {
            var tolerance = DefaultTolerance;
            var result = Intersect(tagret, vector, tolerance);
            return result;
        }

        /// <summary>
        /// Intersects using the Z axis as the normal.
        /// </summary>
        public Set<Point> Intersect(Curve tagret)
        {
            var normal = Vector.ZAxis;
            var result = Intersect(tagret, normal);
            return result;
        }

        private PointOnCurve GetClosestPointTo(Point point)
        {
            var r = Refrence.GetClosestPointTo(point.Refrence);
            var result = r.ToXObject<PointOnCurve>();
            return result;
        }

        public Point ClosestPointTo(Point point)
        {
            var curvePoint = GetClosestPointTo(point);
            var result = curvePoint.Point;
            return result;
        }

        /// <summary>
        /// Finds the point's parameter on this curve, then evaluates the derivative of the given
        /// order there.
        /// </summary>
        public Vector DerivativeAt(Point point, int order)
        {
            var parameter = ParameterAt(point);
            var crvPoint = new PointOnCurve(this, parameter);
            var result = crvPoint.Derivative(order);
            return result;
        }

        public Vector Derivative(Point point)
        {
            var result = DerivativeAt(point, 1);
            return result;
        }

        /// <summary>
        /// Passes the point straight to AutoCAD's on-curve test, which uses that call's default
        /// tolerance.
        /// </summary>
        public bool IsOn(Point point)
        {
            var result = Refrence.IsOn(point.Refrence);
            return result;
        }
    }
}
