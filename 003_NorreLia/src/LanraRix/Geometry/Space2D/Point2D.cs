/*
 * Wraps a host 2D point and exposes its coordinates by name and by index, together with a shared
 * origin. Equality compares the underlying host points, not wrapper identity.
 */
using LanraRix.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    public class Point2D : Geometric
    {
        [MethodImpl(MethodImplOptions.NoInlining)]protected Point2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.Point2d Reference => Ref<Autodesk.AutoCAD.Geometry.Point2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
        /// <summary>
        /// Index 0 gives X and index 1 gives Y, read straight from the host point.
        /// </summary>
        public double this[int i] => Reference[i];
        public static Point2D Origin { [MethodImpl(MethodImplOptions.NoInlining)]get => origin; }
        public double X => Reference.X;
        public double Y => Reference.Y;
        [MethodImpl(MethodImplOptions.NoInlining)]public static bool operator == (Point2D a, Point2D b)
        {
            // Null operands are compared by reference; otherwise the underlying points are
            // compared.
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            // Two distinct wrappers over equal host points compare equal, using the host point's
            // own equality operator.
            var result = a.Reference == b.Reference;
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public static bool operator !=(Point2D a, Point2D b)
        {
            return !(a == b);
        }
        /// <summary>
        /// Set once in the static constructor and handed out by Origin, so every caller gets the
        /// same instance.
        /// </summary>
        static Point2D origin;
        /// <summary>
        /// Proxy.Construct wraps the host origin; the static constructor runs before Point2D is
        /// first used, so Origin is set before any read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]static Point2D() { origin = Proxy.Construct<Point2D>(Autodesk.AutoCAD.Geometry.Point2d.Origin); }
    }
    public class Points2D : Set<Point2D>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]public Points2D() { }
    }
}
