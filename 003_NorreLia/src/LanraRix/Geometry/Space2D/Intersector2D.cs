/*
 * Finds where two 2D curves cross. It builds a host curve-curve intersector from the two unwrapped
 * curves, then exposes the intersector's counts, curves, tolerance and points as wrappers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace LanraRix.Geometry.Space2D
{
    public class Intersector2D : Entity2D
    {
        [MethodImpl(MethodImplOptions.NoInlining)]public Intersector2D(Curve2D first, Curve2D second) : this(new Autodesk.AutoCAD.Geometry.CurveCurveIntersector2d(first.Ref<Autodesk.AutoCAD.Geometry.Curve2d>(), second.Ref<Autodesk.AutoCAD.Geometry.Curve2d>())) { }
        [MethodImpl(MethodImplOptions.NoInlining)]protected Intersector2D(object reference) : base(reference) { Initialize(); }
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
        /// <summary>
        /// Counts the overlapping stretches the host found between the curves, which are kept apart
        /// from the isolated crossing points.
        /// </summary>
        public int OverlapCount => Reference.OverlapCount;
        Autodesk.AutoCAD.Geometry.CurveCurveIntersector2d Reference => Ref<Autodesk.AutoCAD.Geometry.CurveCurveIntersector2d>();
        public Tolerance Tolerance => Reference.Tolerance.Ref<Tolerance>();
        public Curve2D Curve1 => Reference.Curve1.Ref<Space2D.Curve2D>();
        public Curve2D Curve2 => Reference.Curve2.Ref<Space2D.Curve2D>();
        public int NumberOfIntersectionPoints => Reference.NumberOfIntersectionPoints;
        /// <summary>
        /// The index runs from zero up to NumberOfIntersectionPoints minus one; with two crossings,
        /// the valid values are 0 and 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public Point2D IntersectionPoint(int intersection)
        {
            var point = Reference.GetIntersectionPoint(intersection);
            var result = point.Ref<Space2D.Point2D>();
            return result;
        }
    }
}
