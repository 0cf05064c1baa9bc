/*
 * A mutable 2D point with X and Y coordinates and a Used flag, with a Euclidean distance to
 * another point and a tolerance-based location comparison. The constructor always starts Used as
 * false, and only its property changes it afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace BuildingModel.Geometry
{
    public class Point2D
    {
        // ==============================================================
        // Private Data
        // ==============================================================
        private double _locX;
        private double _locY;
        /// <summary>
        /// Used is a plain marker flag; nothing in this class reads it or changes it except its
        /// property.
        /// </summary>
        private bool _used;


        // ==============================================================
        // Constructors
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point2D(double locX, double locY)
        {
            _used = false;
            _locX = locX;
            _locY = locY;
        }

        // ==============================================================
        // Public Properties: to access data
        // ==============================================================
        public double LocX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _locX;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _locX = value;
            }
        }

        public double LocY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _locY;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _locY = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double DistanceTo(Point2D point)
        {
            // This is the same Euclidean distance as Operations.DistancePoints, measured from this
            // point.
            double distance = Math.Sqrt(Math.Pow((_locX - point.LocX), 2) + Math.Pow((_locY - point.LocY), 2));

            return distance;
        }

        public bool Used
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _used;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _used = value;
            }
        }

        // ==============================================================
        // Public Methods : to use class functionality
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasEqualLocationWith(Point2D point, double tol = 0.02)
        {
            // The tolerance is applied to each axis separately and strictly, so it forms a square,
            // not a circle. For example, points 0.015 apart on both axes match at the default
            // 0.02, although they are about 0.021 apart overall.
            if (Math.Abs(_locX - point._locX) < tol && Math.Abs(_locY - point._locY) < tol)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
