/*
 * Wraps an AutoCAD two-dimensional vector with read-only access to its components, length and
 * angle, plus shared X and Y unit axes.
 */
using LanraRix.Application;
using Autodesk.AutoCAD.Geometry;

namespace LanraRix.Geometry.Space2D
{
    /// <summary>
    /// Represents a 2-dimensional vector.
    /// </summary>
    public class Vector2D : Geometric
    {
        /// <summary>
        /// Filled once by the static constructor and exposed through XAxis and YAxis.
        /// </summary>
        private static Vector2D xAxis;
        private static Vector2D yAxis;

        public Vector2D(double x, double y) : this(new Vector2d(x, y)) { }
        protected Vector2D(object reference) : base(reference)
        {
            Initialize();
        }

        private Vector2d Reference { get { return Ref<Vector2d>(); } }

        private void Initialize()
        {

        }


        /// <summary>
        /// Index 0 gives X and index 1 gives Y.
        /// </summary>
        public double this[int i] { get { return Reference[i]; } }

        public double X { get { return Reference.X; } }
        public double Y { get { return Reference.Y; } }
        public double Length { get { return Reference.Length; } }
        /// <summary>
        /// Measured in radians from the positive X axis.
        /// </summary>
        public double Angle { get { return Reference.Angle; } }

        public static Vector2D XAxis { get { return xAxis; } }
        public static Vector2D YAxis { get { return yAxis; } }


        /// <summary>
        /// Returns a new vector pointing the opposite way and leaves this one unchanged.
        /// </summary>
        public Vector2D Negate() 
            => Reference.Negate().Ref<Vector2D>();


        /// <summary>
        /// Builds the axis wrappers with Proxy.Construct instead of Ref.
        /// </summary>
        static Vector2D()
        {
            xAxis = Proxy.Construct<Vector2D>(Vector2d.XAxis);
            yAxis = Proxy.Construct<Vector2D>(Vector2d.YAxis);
        }
    }
}
