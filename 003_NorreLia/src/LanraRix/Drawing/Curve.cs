/*
 * Base wrapper for AutoCAD database curves, and the parent of Arc and Circle. Every member
 * converts its arguments into AutoCAD types with Ref, calls the matching method on the underlying
 * curve, and converts the result back into the library's Point, Vector or Curve3d.
 * CreateFromGeCurve and GetGeCurve move between this database form and the geometry-library curve.
 */
using LanraRix.Application;

using Autodesk.AutoCAD.DatabaseServices;
using Point = LanraRix.Geometry.Point;
using Vector = LanraRix.Geometry.Vector;
using Curve3d = LanraRix.Geometry.Space3D.Curve;

namespace LanraRix.Drawing
{
    public class Curve : Entity
    {
        protected Curve(object reference) : base(reference)
        {
            Initialize();
        }

        private global::Autodesk.AutoCAD.DatabaseServices.Curve Reference { get { return Ref<global::Autodesk.AutoCAD.DatabaseServices.Curve>(); } }

        private void Initialize()
        {

        }


        public Point StartPoint { get { return Reference.StartPoint.Ref<Point>(); } }
        public Point EndPoint { get { return Reference.EndPoint.Ref<Point>(); } }

        public double Area { get { return Reference.Area; } }
        public double StartParameter { get { return Reference.StartParam; } }
        public double EndParameter { get { return Reference.EndParam; } }

        public bool IsPeriodic { get { return Reference.IsPeriodic; } }
        public bool Closed { get { return Reference.Closed; } }


        /// <summary>
        /// When extend is true the search may run past the curve's ends onto its extension; when
        /// false the result stays on the curve itself.
        /// </summary>
        public Point ClosestPointTo(Point point, bool extend)
        {
            var Point3d = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var point3d = Reference.GetClosestPointTo(Point3d, extend);
            var output = point3d.Ref<Point>();

            return output;
        }


        /// <summary>
        /// Closeness is measured along direction rather than by straight-line distance, so the
        /// point is found as seen when looking along that vector.
        /// </summary>
        public Point ClosestPointTo(Point point, Vector direction, bool extend)
        {
            var Point3d = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var Vector3d = direction.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var point3d = Reference.GetClosestPointTo(Point3d, Vector3d, extend);
            var output = point3d.Ref<Point>();

            return output;
        }


        /// <summary>
        /// value is a curve parameter, normally between StartParameter and EndParameter; the Point
        /// overload below takes a location on the curve instead.
        /// </summary>
        public Vector SecondDerivative(double value)
        {
            var vector3d = Reference.GetSecondDerivative(value);
            var output = vector3d.Ref<Vector>();

            return output;
        }


        /// <summary>
        /// point is taken as a location on the curve, and the tangent vector is evaluated there.
        /// </summary>
        public Vector FirstDerivative(Point point)
        {
            var Point3d = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var vector3d = Reference.GetFirstDerivative(Point3d);
            var output = vector3d.Ref<Vector>();

            return output;
        }


        public Vector SecondDerivative(Point point)
        {
            var Point3d = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var vector3d = Reference.GetSecondDerivative(Point3d);
            var output = vector3d.Ref<Vector>();

            return output;
        }


        /// <summary>
        /// Converts the geometry curve into AutoCAD's form, has AutoCAD build a database curve from
        /// it, then wraps that result with Ref.
        /// </summary>
        public static Curve CreateFromGeCurve(Curve3d geCurve)
        {
            var reference = geCurve.Ref<Autodesk.AutoCAD.Geometry.Curve3d>();
            var curveReference = global::Autodesk.AutoCAD.DatabaseServices.Curve.CreateFromGeCurve(reference);
            var curve = curveReference.Ref<Curve>();


            return curve;
        }


        /// <summary>
        /// Does the reverse of CreateFromGeCurve and returns the geometry-library form of this
        /// curve.
        /// </summary>
        public Curve3d GetGeCurve()
        {
            var geCurveReference = Reference.GetGeCurve();
            var geCurve = geCurveReference.Ref<Curve3d>();

            return geCurve;
        }
    }
}
