/*
 * Wraps a bounded host line segment, built from two end points or from a start point and a vector.
 * It adds the midpoint and length to the linear operations inherited from Linear2D, and Lines2D
 * groups such segments in a set.
 */
using LanraRix.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    public class Line2D : Linear2D
    {
        [MethodImpl(MethodImplOptions.NoInlining)]public Line2D(Point2D first, Point2D second) : this(new Autodesk.AutoCAD.Geometry.LineSegment2d(first.Ref<Autodesk.AutoCAD.Geometry.Point2d>(), second.Ref<Autodesk.AutoCAD.Geometry.Point2d>())) { }
        /// <summary>
        /// The vector is added to the point to give the second end, so it sets both direction and
        /// length: from (1, 2) with vector (3, 4), the segment ends at (4, 6) and has length 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Line2D(Point2D point, Vector2D vector) : this(new Autodesk.AutoCAD.Geometry.LineSegment2d(point.Ref<Autodesk.AutoCAD.Geometry.Point2d>(), point.Ref<Autodesk.AutoCAD.Geometry.Point2d>() + vector.Ref<Autodesk.AutoCAD.Geometry.Vector2d>())) { }
        [MethodImpl(MethodImplOptions.NoInlining)]protected Line2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.LineSegment2d Reference => Ref<Autodesk.AutoCAD.Geometry.LineSegment2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
        public Point2D MidPoint => Reference.MidPoint.Ref<Space2D.Point2D>();
        public double Length => Reference.Length;
    }
    public class Lines2D : Set<Line2D> 
    { 
        [MethodImpl(MethodImplOptions.NoInlining)]public Lines2D() { }
    }
}
