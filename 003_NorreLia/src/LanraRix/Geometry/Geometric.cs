/*
 * Thin wrappers around AutoCAD geometry values. Each class hands the wrapped object to the
 * Disposable base and reads it back through Ref<T>() in a private Reference property. Static
 * factories build AutoCAD values and turn them back into wrappers with Ref<T>(). Tolerance exposes
 * its two limits, bridges AutoCAD's global tolerance and compares scalars. Matrix builds the
 * displacement, rotation, scaling and plane transforms used by the geometry extensions, and
 * Mathematics forwards to System.Math.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using ADV = Autodesk.AutoCAD.DatabaseServices;
using LanraRix.Application;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace LanraRix.Geometry
{
    public partial class Geometric : Disposable
    {
        /// <summary>
        /// Each wrapper's constructor chain below ends here, handing the underlying AutoCAD object
        /// to Disposable.
        /// </summary>
        protected Geometric(Object reference) : base(reference) { Initialize(); }
    }

    public partial class Geometric
    {
        private void Initialize()
        {
        }
    }

    public partial class Tolerance : Geometric
    {
        /// <summary>
        /// Builds the AutoCAD Tolerance from the two limits and wraps it through the protected
        /// constructor.
        /// </summary>
        public Tolerance(double equalVector, double equalPoint) : this(new Autodesk.AutoCAD.Geometry.Tolerance(equalVector, equalPoint)) { }
        protected Tolerance(Object reference) : base(reference) { Initialize(); }
    }

    public partial class Tolerance
    {
        /// <summary>
        /// Reads the wrapped AutoCAD Tolerance; EqualVector and EqualPoint are read from it on each
        /// access.
        /// </summary>
        private Autodesk.AutoCAD.Geometry.Tolerance @Reference { get { return this.Ref<Autodesk.AutoCAD.Geometry.Tolerance>(); } }
        #region Constructors & Destructors
        private void Initialize()
        {
        }
        #endregion

        public Double EqualVector => Reference.EqualVector;
        public Double EqualPoint => Reference.EqualPoint;

        #region Помощь
        public static Tolerance Global
        {
            // Wraps AutoCAD's application-wide Tolerance.Global. The setter replaces that global,
            // so later AutoCAD operations that rely on the global tolerance see the new value.
            get => Autodesk.AutoCAD.Geometry.Tolerance.Global.Ref<Tolerance>();
            set => Autodesk.AutoCAD.Geometry.Tolerance.Global = value.Ref<Autodesk.AutoCAD.Geometry.Tolerance>();
        }
        #endregion

        #region Методы
        public Boolean IsEqual(Double value1, Double value2)
        {
            // Compares with EqualPoint only, and strictly: with 0.001, the values 1.0 and 1.0005
            // count as equal, but a difference of exactly 0.001 does not.
            var ingore = Math.Abs(value2 - value1); var result = ingore < EqualPoint; return result;
        }
        #endregion
    }

    public partial class Matrix : Geometric
    {
        protected Matrix(Object reference) : base(reference) { Initialize(); }
    }

    public partial class Matrix
    {
        private Autodesk.AutoCAD.Geometry.Matrix3d @Reference { get { return this.Ref<Autodesk.AutoCAD.Geometry.Matrix3d>(); } }
        #region Constructors & Destructors
        private void Initialize()
        {
        }
        #endregion

        /// <summary>
        /// Returns the one instance built in the static constructor, so all callers share the same
        /// object.
        /// </summary>
        public static Matrix Identity => identity;
        public Vector Translation => Reference.Translation.Ref<Vector>();

        #region Методы
        /// <summary>
        /// Each factory converts its arguments to AutoCAD types, calls the matching Matrix3d static
        /// method and wraps the result as a Matrix.
        /// </summary>
        public static Matrix Displacement(Vector vector)
        {
            var @value = vector.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var result = Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(@value).Ref<Matrix>();
            return result;
        }
        /// <summary>
        /// The angle is in radians, and the rotation is about axis passing through center.
        /// </summary>
        public static Matrix Rotation(Double angle, Vector axis, Point center)
        {
            var _axis = axis.Ref<Autodesk.AutoCAD.Geometry.Vector3d>(); var _center = center.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var result = Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(angle, _axis, _center).Ref<Matrix>();
            return result;
        }
        public static Matrix Scaling(Double scale, Point center)
        {
            var _center = center.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var result = Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(scale, _center).Ref<Matrix>();
            return result;
        }
        public static Matrix WorldToPlane(Vector normal)
        {
            var _normal = normal.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var result = Autodesk.AutoCAD.Geometry.Matrix3d.WorldToPlane(_normal).Ref<Matrix>();
            return result;
        }
        public static Matrix WorldToPlane(Space3D.Plane plane)
        {
            var @value = plane.Ref<Autodesk.AutoCAD.Geometry.Plane>();
            var result = Autodesk.AutoCAD.Geometry.Matrix3d.WorldToPlane(@value).Ref<Matrix>();
            return result;
        }
        public static Matrix PlaneToWorld(Vector normal)
        {
            var @value = normal.Ref<Autodesk.AutoCAD.Geometry.Vector3d>();
            var result = Autodesk.AutoCAD.Geometry.Matrix3d.PlaneToWorld(@value).Ref<Matrix>();
            return result;
        }
        public static Matrix PlaneToWorld(Space3D.Plane plane)
        {
            var @value = plane.Ref<Autodesk.AutoCAD.Geometry.Plane>();
            var result = Autodesk.AutoCAD.Geometry.Matrix3d.PlaneToWorld(@value).Ref<Matrix>();
            return result;
        }
        /// <summary>
        /// Wraps the inverse of the underlying Matrix3d; the source matrix stays unchanged.
        /// </summary>
        public Matrix Inverse()
        {
            var result = Reference.Inverse().Ref<Matrix>();
            return result;
        }
        #endregion
    }
    public partial class Matrix
    {
        private static Matrix identity;
        static Matrix()
        {
            // Built once with Construct<Matrix>() instead of Ref, before Matrix is first used.
            identity = Autodesk.AutoCAD.Geometry.Matrix3d.Identity.Construct<Matrix>();
        }
    }
    public partial class Interval : Geometric
    {
        protected Interval(Object reference) : base(reference) { Initialize(); }
    }

    public partial class Interval
    {
        private Autodesk.AutoCAD.Geometry.Interval @Reference { get { return this.Ref<Autodesk.AutoCAD.Geometry.Interval>(); } }
        #region Constructors & Destructors
        private void Initialize()
        {
        }
        #endregion
    }
    public static class Mathematics
    {
        /// <summary>
        /// Forwards to Math.Cos and Math.Sin; inputs are in radians.
        /// </summary>
        public static Double Cosinus(Double radian) { var result = Math.Cos(radian); return result; }

        public static Double Sinus(Double radian) { var result = Math.Sin(radian); return result; }
    }
}
