/*
 * Describes N identical bars of one RebarProperties. It gives their combined area and how many of
 * them cover a needed area.
 */
using System;
using System.Linq;
using NorreLia.Common.Document;
using System.Runtime.CompilerServices;

namespace NorreLia.Common.Core.Slab.ModelingTools
{
    public class RebarMesh
    {
        private RebarProperties _rebarProperties;
        public RebarProperties RebarProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._rebarProperties; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._rebarProperties = value; }
        }

        private int _n;
        public int N
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._n; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._n = value; }
        }

        private double _offset;
        public double Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _offset; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Accepts 0 through 1 inclusive. Anything else throws and leaves the old value in
                // place.
                if (value < 0 || value > 1)
                    throw new Exception("ضریب آفست باید بین صفر و یک باشد");
                else
                    _offset = value;
            }
        }

        public double TotalArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // RebarProperties must be set first. The result is the bar count times one bar's
                // area.
                return this._n * this._rebarProperties.Area;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetQuantity(double neededArea)
        {
            // Rounds the bars needed up and caps the result at N. For example, with a bar area of
            // 78.5 and a need of 200, 200/78.5 ≈ 2.55 rounds up to 3, so the result is 3 when N ≥
            // 3 and N otherwise.
            return Convert.ToInt32(Math.Min(this._n, Math.Ceiling(neededArea / this._rebarProperties.Area)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The area is divided by 10000 before the cm2 label is added.
            return this._n + this._rebarProperties.Symbol + ", TotalArea=" + this.TotalArea / 10000 + "cm2";
        }
    }
}
