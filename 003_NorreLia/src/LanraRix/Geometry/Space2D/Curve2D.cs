/*
 * Wraps a host 2D curve and exposes its end points, point evaluation, parameter lookup, distance,
 * splitting, exploding and offsetting. Each call converts its arguments to host types with Ref,
 * calls the host curve, and wraps the results back. Results that hold several curves come back as
 * a Curves2D set. The curve is reached through the Reference property, which reads the object
 * passed to the protected constructor as a host Curve2d, so a subclass must hand in a host object
 * of a curve kind.
 */
using LanraRix;
using LanraRix.Application;
using LanraRix.Data;
using LanraRix.Geometry.Space3D;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    public class Curve2D : Entity2D
    {
        /// <summary>
        /// Only derived types can call this constructor; the host object passes up unchanged to the
        /// base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]protected Curve2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.Curve2d Reference => Ref<Autodesk.AutoCAD.Geometry.Curve2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
        public Point2D Start => Reference.StartPoint.Ref<Space2D.Point2D>();
        public Point2D End => Reference.EndPoint.Ref<Space2D.Point2D>();
        /// <summary>
        /// The argument is a parameter on the host curve, so its range follows the curve's own
        /// parameterization, not arc length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Point2D EvaluatePoint(double value)
        {
            var point = Reference.EvaluatePoint(value);
            var result = point.Ref<Space2D.Point2D>();
            return result;
        }
        /// <summary>
        /// The interval is in the curve's parameter space; each host piece covering it is wrapped
        /// as Curve2D, and the sequence is turned into a Curves2D through As.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Curves2D Explode(Interval interval)
        {
            var parameterInterval = interval.Ref<Autodesk.AutoCAD.Geometry.Interval>();
            var curves = Reference.Explode(parameterInterval);
            var result = curves.Select(e => e.Ref<Curve2D>()).As<Curves2D>();
            return result;
        }
        /// <summary>
        /// This overload lets the caller decide how near the point must lie to the curve; the
        /// overload without a tolerance leaves that to the host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public double GetParameterOf(Point2D point, Tolerance tolerance)
        {
            var asPoint = point.Ref<Autodesk.AutoCAD.Geometry.Point2d>();
            var asTolerance = tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance>();
            var result = Reference.GetParameterOf(asPoint, asTolerance);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public double GetParameterOf(Point2D point)
        {
            var asPoint = point.Ref<Autodesk.AutoCAD.Geometry.Point2d>();
            var result = Reference.GetParameterOf(asPoint);
            return result;
        }
        /// <summary>
        /// The other curve is unwrapped to the host curve type, and the distance between the two is
        /// measured by the host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public double GetDistanceTo(Curve2D curve)
        {
            var matchingCurve = curve.Ref<Autodesk.AutoCAD.Geometry.Curve2d>();
            var result = Reference.GetDistanceTo(matchingCurve);
            return result;
        }
        /// <summary>
        /// The wrapped pieces pass through ToSet and are then added one by one to a fresh Curves2D,
        /// so an empty host result gives an empty set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Curves2D GetTrimmedOffset(double distance, OffsetCurveExtensionType type)
        {
            var result = new Curves2D();
            var offsetType = type.As<Autodesk.AutoCAD.Geometry.OffsetCurveExtensionType>();
            var curves = Reference.GetTrimmedOffset(distance, offsetType);

            curves.Select(e => e.Ref<Curve2D>()).ToSet().ForEach(e => result.Add(e));

            return result;
        }
        /// <summary>
        /// The value is the curve parameter at which to split; the pieces are collected the same
        /// way as in GetTrimmedOffset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Curves2D GetSplitCurves(double value)
        {
            var result = new Curves2D();
            var curves = Reference.GetSplitCurves(value);

            curves.Select(e => e.Ref<Curve2D>()).ToSet().ForEach(e => result.Add(e));

            return result;
        }
    }
    /// <summary>
    /// A set of wrapped curves, used as the return type wherever a method yields several pieces.
    /// </summary>
    public class Curves2D : Set<Curve2D> 
    {
        [MethodImpl(MethodImplOptions.NoInlining)]public Curves2D() { }
    }
}
