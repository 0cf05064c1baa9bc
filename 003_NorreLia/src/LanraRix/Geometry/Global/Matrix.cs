/*
 * Wraps an AutoCAD Matrix3d in an XObject and exposes the Matrix3d factories the transformation
 * helpers need. Each static factory unwraps its Point, Vector or Plane arguments through Refrence
 * and calls the matching Matrix3d method. It then wraps the result with ToXObject, so callers pass
 * and receive wrapper types. The hiding Refrence property casts the stored base object back to
 * Matrix3d on every read.
 */
using Lanrarix.Application;
using Lanrarix.Application.Global;

using System.Runtime.CompilerServices;

namespace Lanrarix.Geometry.Global
{
    public class Matrix : XObject
    {
        /// <summary>
        /// data goes straight to the Matrix3d constructor, which expects the 16 entries of a 4x4
        /// matrix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix(double[] data)
        {
            Refrence = new Autodesk.AutoCAD.Geometry.Matrix3d(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Matrix() { }

        /// <summary>
        /// Matrix3d is a struct, so the getter unboxes and returns a copy; changing that copy
        /// leaves this Matrix untouched, and only the setter replaces the value. The cast throws if
        /// the base holds nothing.
        /// </summary>
        public new Autodesk.AutoCAD.Geometry.Matrix3d Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var result = (Autodesk.AutoCAD.Geometry.Matrix3d)base.Refrence;
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix Displacement(Vector vector)
        {
            var vector3d = vector.Refrence;
            var source = Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(vector3d);
            var result = source.ToXObject<Matrix>();

            return result;
        }

        /// <summary>
        /// Uniform scale about center: scale 2 about (1,0,0) sends (2,0,0) to (3,0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix Scaling(double scale, Point center)
        {
            var point3d = center.Refrence;
            var source = Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(scale, point3d);
            var result = source.ToXObject<Matrix>();

            return result;
        }

        /// <summary>
        /// Reflection through a single point, as used by the Mirror extension methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix Mirroring(Point point)
        {
            var point3d = point.Refrence;
            var source = Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring(point3d);
            var result = source.ToXObject<Matrix>();

            return result;
        }

        /// <summary>
        /// WorldToPlane and PlaneToWorld below map between world coordinates and the plane's
        /// coordinate system, one the inverse of the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix WorldToPlane(Plane plane)
        {
            var plane3d = plane.Refrence;
            var source = Autodesk.AutoCAD.Geometry.Matrix3d.WorldToPlane(plane3d);
            var result = source.ToXObject<Matrix>();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix PlaneToWorld(Plane plane)
        {
            var plane3d = plane.Refrence;
            var source = Autodesk.AutoCAD.Geometry.Matrix3d.PlaneToWorld(plane3d);
            var result = source.ToXObject<Matrix>();

            return result;
        }

        /// <summary>
        /// Projects onto plane along projectionDir, which need not be the plane normal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix Projection(Plane plane, Vector projectionDir)
        {
            var plane3d = plane.Refrence;
            var vector3d = projectionDir.Refrence;
            var source = Autodesk.AutoCAD.Geometry.Matrix3d.Projection(plane3d, vector3d);
            var result = source.ToXObject<Matrix>();

            return result;
        }

        /// <summary>
        /// angle is in radians, and the axis passes through center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix Rotation(double angle, Vector axis, Point center)
        {
            var vector3d = axis.Refrence;
            var point3d = center.Refrence;
            var source = Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(angle, vector3d, point3d);
            var result = source.ToXObject<Matrix>();

            return result;
        }

        /// <summary>
        /// Returns the 16 entries via Matrix3d.ToArray, the layout the array constructor accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] ToArray()
        {
            var result = Refrence.ToArray();

            return result;
        }
    }
}
