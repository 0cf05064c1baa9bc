/*
 * A mutable 3D point whose protected X, Y and Z fields are reached through Get and Set methods,
 * not properties, so derived types can use the fields directly.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.Geometry
{
    public class Point3D
    {

        // ==============================================================
        // Private Data
        // ==============================================================
        protected double _locX;
        protected double _locY;
        protected double _locZ;

        // ==============================================================
        // Constructors
        // ==============================================================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point3D(double locX, double locY, double locZ)
        {
            _locX = locX;
            _locY = locY;
            _locZ = locZ;
        }

        /// <summary>
        /// With no arguments, all three coordinates keep the default value of 0 for double fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point3D()
        {

        }

        // ==============================================================
        // Public Methods: to access data
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetLocX()
        {
            return _locX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetLocY()
        {
            return _locY;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetLocZ()
        {
            return _locZ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLocX(double locX)
        {
            _locX = locX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLocY(double locY)
        {
            _locY = locY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLocZ(double locZ)
        {
            _locZ = locZ;
        }
    }
}
