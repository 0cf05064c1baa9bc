using System;
using System.Linq;
using System.Diagnostics;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
    /// <summary>
    /// Wraps a native Matrix3d; every factory below builds the native transform first and then
    /// wraps it.
    /// </summary>
    public class Matrix
    {
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private Autodesk.AutoCAD.Geometry.Matrix3d nativeMatrix;

        /// <summary>
        /// The array is handed straight to the native Matrix3d constructor, so its size and order
        /// must match what that type expects.
        /// </summary>
        public Matrix( Double[] data )
        {
            this.SetNativeMatrix( new Autodesk.AutoCAD.Geometry.Matrix3d( data ) );
        }

        private Matrix( Autodesk.AutoCAD.Geometry.Matrix3d autoCADMatrix )
        {
            this.SetNativeMatrix( autoCADMatrix );
        }

        internal Autodesk.AutoCAD.Geometry.Matrix3d GetNativeMatrix()
        {
            return nativeMatrix;
        }

        private void SetNativeMatrix( Autodesk.AutoCAD.Geometry.Matrix3d value )
        {
            nativeMatrix = value;
        }

        internal static Matrix FromMatrix3d( Autodesk.AutoCAD.Geometry.Matrix3d matrix )
        {
            return new Matrix( matrix );
        }

        /// <summary>
        /// Casts without a check, so any argument that is not a Matrix throws InvalidCastException.
        /// </summary>
        internal static Autodesk.AutoCAD.Geometry.Matrix3d ToMatrix3d( object matrix )
        {
            return ((Matrix)matrix).GetNativeMatrix();
        }

        /// <summary>
        /// Converts this matrix to an array.
        /// </summary>
        /// <returns>The array equivalent to this matrix.</returns>
        public Double[] ToArray()
        {
            // Returns the native matrix values; the order is whatever Matrix3d.ToArray produces,
            // which should match the array constructor.
            return this.GetNativeMatrix().ToArray();
        }


        #region Transformations
        /// <summary>
        /// Returns a matrix that is equivalent to a displacement transformation.
        /// </summary>
        public static Matrix Displacement( Vector vector )
        {
            Autodesk.AutoCAD.Geometry.Vector3d _vector = vector.Geometry;
            Autodesk.AutoCAD.Geometry.Matrix3d matrix = Autodesk.AutoCAD.Geometry.Matrix3d.Displacement( _vector );
            return new Matrix( matrix );
        }

        /// <summary>
        /// Returns a matrix that is equivalent to a mirroring/reflection/flipping/transflection
        /// transformation.
        /// </summary>
        public static Matrix Mirroring( Line line )
        {
            // The temporary Line3d is disposed once the mirror matrix exists; the returned Matrix
            // keeps only the value-type Matrix3d.
            using ( Autodesk.AutoCAD.Geometry.Line3d _line = line.ToLine3d() )
            {
                Autodesk.AutoCAD.Geometry.Matrix3d matrix = Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring( _line );
                return new Matrix( matrix );
            }
        }

        /// <summary>
        /// Returns a matrix that is equivalent to a mirroring/reflection/flipping/transflection
        /// transformation.
        /// </summary>
        public static Matrix Mirroring( Point point )
        {
            Autodesk.AutoCAD.Geometry.Point3d _point = point.GetNativePoint();
            // Mirroring through a point reflects every coordinate about that point.
            Autodesk.AutoCAD.Geometry.Matrix3d matrix = Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring( _point );
            return new Matrix( matrix );
        }

        /// <summary>
        /// Returns a matrix that is equivalent to a scaling transformation.
        /// </summary>
        public static Matrix Scaling( Double factor , Point center )
        {
            Autodesk.AutoCAD.Geometry.Point3d _center = center.GetNativePoint();
            // Scales uniformly about the center, so the center point stays fixed.
            Autodesk.AutoCAD.Geometry.Matrix3d matrix = Autodesk.AutoCAD.Geometry.Matrix3d.Scaling( factor , _center );
            return new Matrix( matrix );
        }

        /// <summary>
        /// Returns a matrix that is equivalent to a euclidean rigid
        /// rotation around a specified axis.
        /// </summary>
        public static Matrix Rotation( Double angle , Point center , Vector axis )
        {
            Matrix _rotation = null;

            Autodesk.AutoCAD.Geometry.Point3d _center = center.GetNativePoint();
            Autodesk.AutoCAD.Geometry.Vector3d _axis = axis.Geometry;
            // The native call takes the axis before the center, unlike this method's parameter
            // order.
            Autodesk.AutoCAD.Geometry.Matrix3d matrix = Autodesk.AutoCAD.Geometry.Matrix3d.Rotation( angle , _axis , _center );

            _rotation = new Matrix( matrix );

            return _rotation;
        }

        /// <summary>
        /// Returns a matrix that equivalent to a parallel plane projection.
        /// </summary>
        public static Matrix Projection( Plane plane , Vector direction )
        {
            Matrix _projection = null;
            Autodesk.AutoCAD.Geometry.Plane _plane = plane.GetNativePlane();
            Autodesk.AutoCAD.Geometry.Vector3d _direction = direction.Geometry;
            // Projects along the given direction onto the plane rather than along the plane
            // normal.
            Autodesk.AutoCAD.Geometry.Matrix3d matrix = Autodesk.AutoCAD.Geometry.Matrix3d.Projection( _plane , _direction );
            _projection = new Matrix( matrix );

            return _projection;
        }
        #endregion
    }
}
