/*
 * Mutable three-coordinate point whose two- and three-argument constructors fill any omitted
 * coordinate with 0. A static constructor creates one shared origin instance that the Origin
 * property hands out.
 */
namespace NorreLia.Geometric
{
    public class Point
    {
        /// <summary>
        /// Public and writable, so code outside the class can replace the instance that Origin
        /// returns.
        /// </summary>
        public static Point _Origin;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Point(double x, double y) : this(x, y, default) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Point() : this(default, default, default) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Point()
        {
            _Origin = new Point(default, default, default);
        }

        /// <summary>
        /// Returns the same object on every call. Because X, Y and Z have public setters, a change
        /// made through one caller's reference is seen by every later caller.
        /// </summary>
        public static Point Origin
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Origin;
            }
        }

        public double X
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        public double Y
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        public double Z
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Doubles are formatted with the current culture, so new Point(1.5, 2) prints "X: 1.5,
            // Y: 2, Z: 0" or "X: 1,5, Y: 2, Z: 0", depending on the locale.
            return string.Format("X: {0}, Y: {1}, Z: {2}", X, Y, Z);
        }

    }
}
