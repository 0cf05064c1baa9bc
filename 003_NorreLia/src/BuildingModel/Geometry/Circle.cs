/*
 * Holds a circle as a center point and a diameter, both fixed at construction. Radius and area are
 * worked out from the stored diameter on each read, so they always match it.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.Geometry
{
    public class Circle
    {
        private Point2D _center;
        private double _diameter;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public Circle(Point2D center, double diameter)
        {
            _center = center;
            _diameter = diameter;
        }

        public Point2D Center 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _center; }
        }

        public double Diameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return _diameter; }
        }
        public double Radius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return _diameter/2; }
        }
        /// <summary>
        /// Uses π·d²/4, which equals π·r²; a diameter of 2 gives radius 1 and area π.
        /// </summary>
        public double Area
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return System.Math.PI * _diameter * _diameter / 4; }
        }
    }
}
