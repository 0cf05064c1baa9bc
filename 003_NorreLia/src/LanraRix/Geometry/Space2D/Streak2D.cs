/*
 * Wraps an unbounded host line, built through two points or from a point and a direction; Linear2D
 * hands back this type for lines that have no ends.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    public class Streak2D : Linear2D
    {
        [MethodImpl(MethodImplOptions.NoInlining)]public Streak2D(Point2D first, Point2D second) : this(new Autodesk.AutoCAD.Geometry.Line2d(first.Ref<Autodesk.AutoCAD.Geometry.Point2d>(), second.Ref<Autodesk.AutoCAD.Geometry.Point2d>())) { }
        /// <summary>
        /// Unlike the Line2D constructor with the same parameters, the vector here gives only a
        /// direction, and the line is not bounded at point plus vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Streak2D(Point2D point, Vector2D vector) : this(new Autodesk.AutoCAD.Geometry.Line2d(point.Ref<Autodesk.AutoCAD.Geometry.Point2d>(), vector.Ref<Autodesk.AutoCAD.Geometry.Vector2d>())) { }
        [MethodImpl(MethodImplOptions.NoInlining)]protected Streak2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.Line2d Reference => Ref<Autodesk.AutoCAD.Geometry.Line2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
    }
}
