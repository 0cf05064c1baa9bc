/*
 * Base for the 2D wrappers: it holds the host Entity2d through Reference and applies
 * transformations to it. Each method converts its argument to the matching host type and calls the
 * host method on the entity that Reference returns. None of these methods returns a value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    public class Entity2D : Geometric
    {
        [MethodImpl(MethodImplOptions.NoInlining)]protected Entity2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.Entity2d Reference => Ref<Autodesk.AutoCAD.Geometry.Entity2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
        /// <summary>
        /// The matrix is unwrapped as it is, not rebuilt; the static factories of Matrix2D are one
        /// way to build it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public void Transform(Matrix2D transform)
        {
            var matching = transform.Ref<Autodesk.AutoCAD.Geometry.Matrix2d>();
            Reference.TransformBy(matching);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public void Translate(Vector2D translate)
        {
            var vector = translate.Ref<Autodesk.AutoCAD.Geometry.Vector2d>();
            Reference.TranslateBy(vector);
        }
        /// <summary>
        /// The mirror line is extended to the host's unbounded line type, so a segment mirrors about
        /// its full extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public void Mirror(Linear2D line)
        {
            var linear = line.Ref<Autodesk.AutoCAD.Geometry.LinearEntity2d>();
            var matching = new Autodesk.AutoCAD.Geometry.Line2d(linear.PointOnLine, linear.Direction);
            Reference.Mirror(matching);
        }
        /// <summary>
        /// The angle goes straight to the host RotateBy, which works in radians, and the rotation
        /// is about the given point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public void RotateBy(double angle, Point2D point)
        {
            var matching = point.Ref<Autodesk.AutoCAD.Geometry.Point2d>();
            Reference.RotateBy(angle, matching);
        }
        /// <summary>
        /// The scale factor is applied about the given point, so that point stays fixed while every
        /// other point moves toward or away from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public void ScaleBy(double scaleFactor, Point2D point)
        {
            var matching = point.Ref<Autodesk.AutoCAD.Geometry.Point2d>();
            Reference.ScaleBy(scaleFactor, matching);
        }
    }
}
