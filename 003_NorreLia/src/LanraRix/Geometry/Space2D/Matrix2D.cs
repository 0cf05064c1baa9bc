/*
 * Wraps a host 2D transformation matrix. Static factories build translations, rotations about a
 * point and uniform scalings about a point, and instances give their inverse and translation part.
 * Each factory builds the host matrix and wraps it, so the result can be passed to
 * Entity2D.Transform.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    public class Matrix2D : Geometric
    {
        [MethodImpl(MethodImplOptions.NoInlining)]protected Matrix2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.Matrix2d Reference => Ref<Autodesk.AutoCAD.Geometry.Matrix2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
        public Vector2D Translation => Reference.Translation.Ref<Space2D.Vector2D>();
        /// <summary>
        /// Builds a pure translation: displacement by (3, 4) takes (1, 1) to (4, 5).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public static Matrix2D Displacement(Vector2D vector)
        {
            var matching = vector.Ref<Autodesk.AutoCAD.Geometry.Vector2d>();
            var matrix = Autodesk.AutoCAD.Geometry.Matrix2d.Displacement(matching);
            var result = matrix.Ref<Space2D.Matrix2D>();
            return result;
        }
        /// <summary>
        /// The angle is in radians and the turn is counterclockwise about the center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public static Matrix2D Rotation(double angle, Point2D center)
        {
            var matching = center.Ref<Autodesk.AutoCAD.Geometry.Point2d>();
            var matrix = Autodesk.AutoCAD.Geometry.Matrix2d.Rotation(angle, matching);
            var result = matrix.Ref<Space2D.Matrix2D>();
            return result;
        }
        /// <summary>
        /// Scaling by 2 about (1, 1) takes (2, 1) to (3, 1), because the offset from the center,
        /// (1, 0), doubles to (2, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public static Matrix2D Scaling(double scale, Point2D center)
        {
            var matching = center.Ref<Autodesk.AutoCAD.Geometry.Point2d>();
            var matrix = Autodesk.AutoCAD.Geometry.Matrix2d.Scaling(scale, matching);
            var result = matrix.Ref<Space2D.Matrix2D>();
            return result;
        }
        /// <summary>
        /// Gives the matrix that undoes this one; for a displacement by (3, 4), it is the
        /// displacement by (-3, -4).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Matrix2D Inverse()
        {
            var matrix = Reference.Inverse();
            var result = matrix.Ref<Space2D.Matrix2D>();
            return result;
        }
    }
}
