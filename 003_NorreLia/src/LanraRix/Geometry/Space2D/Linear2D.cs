/*
 * Shared layer for straight 2D entities, both bounded segments and unbounded lines. It reads a
 * point on the line and the direction from the host linear entity, and it offers overlap,
 * intersection and derived unbounded lines. Each method unwraps its arguments, calls the host, and
 * wraps the result, and unbounded host lines come back as Streak2D.
 */
using LanraRix.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    public class Linear2D : Curve2D
    {
        [MethodImpl(MethodImplOptions.NoInlining)]protected Linear2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.LinearEntity2d Reference => Ref<Autodesk.AutoCAD.Geometry.LinearEntity2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
        public Point2D PointOnLine => Reference.PointOnLine.Ref<Space2D.Point2D>();
        public Vector2D Direction => Reference.Direction.Ref<Space2D.Vector2D>();
        [MethodImpl(MethodImplOptions.NoInlining)]public Streak2D GetLine()
        {
            // Gives the unbounded line through this entity, wrapped as Streak2D, the unbounded
            // line type.
            var line = Reference.GetLine();
            var result = line.Ref<Space2D.Streak2D>();
            return result;
        }
        /// <summary>
        /// Gives the unbounded line through the given point that stands perpendicular to this
        /// entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Streak2D GetPerpendicularLine(Point2D point)
        {
            var asPoint = point.Ref<Autodesk.AutoCAD.Geometry.Point2d>();
            var line = Reference.GetPerpendicularLine(asPoint);
            var result = line.Ref<Space2D.Streak2D>();
            return result;
        }
        /// <summary>
        /// Returns the stretch shared by both linear entities, wrapped as Linear2D; the tolerance
        /// decides how close they must lie to count as overlapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Linear2D Overlap(Linear2D line, Tolerance tolerance)
        {
            var asLine = line.Ref<Autodesk.AutoCAD.Geometry.LinearEntity2d>();
            var asTolerance = tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance>();
            var overlap = Reference.Overlap(asLine, asTolerance);
            var result = overlap.Ref<Space2D.Linear2D>();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public Linear2D Overlap(Linear2D line)
        {
            var asLine = line.Ref<Autodesk.AutoCAD.Geometry.LinearEntity2d>();
            var overlap = Reference.Overlap(asLine);
            var result = overlap.Ref<Space2D.Linear2D>();
            return result;
        }
        /// <summary>
        /// A null host result is replaced by an empty array, so this overload returns a set, which
        /// is empty when nothing meets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Set<Point2D> Intersect(Linear2D line, Tolerance tolerance)
        {
            // The argument's private Reference is reachable because it belongs to this same class,
            // so the argument needs no Ref conversion.
            var asPoints = Reference.IntersectWith(line.Reference, tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance>());
            var result = (asPoints ?? new Autodesk.AutoCAD.Geometry.Point2d[0]).Select(e => e.Ref<Point2D>()).ToSet();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public Set<Point2D> Intersect(Linear2D line)
        {
            var asPoints = Reference.IntersectWith(line.Reference);
            // The host may return null when there is no intersection, so callers can receive null
            // instead of an empty set.
            var result = asPoints?.Select(e => e.Ref<Point2D>()).ToSet();
            return result;
        }
    }
}
