/*
 * Immutable two-coordinate point implementing IPoint. X and Y are fixed by the constructor and
 * exposed only through getters.
 */
using System.Runtime.CompilerServices;


namespace NorreLia.Common.Geometry
{
    public class DWGPoint : IPoint
    {
        private double _X;
        public double X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._X; }
        }

        private double _Y;
        public double Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._Y; }
        }

        /// <summary>
        /// The constructor does no checking, so any doubles, including NaN, are stored as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DWGPoint(double x, double y)
        {
            this._X = x;
            this._Y = y;
        }
    }
}
