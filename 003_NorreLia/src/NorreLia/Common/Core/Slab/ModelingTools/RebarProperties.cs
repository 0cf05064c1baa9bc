/*
 * Holds one bar type's name, symbol, diameter φ and the two stresses Fy and Fys, and derives the
 * cross-section area from φ.
 */
using System;
using NorreLia.Common.Document;
using System.Runtime.CompilerServices;

namespace NorreLia.Common.Core.Slab.ModelingTools
{
    public class RebarProperties
    {
        private string _name;
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._name = value; }
        }

        private string _symbol;
        public string Symbol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._symbol; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._symbol = value; }
        }
        /// <summary>
        /// Area reads this value as the bar diameter.
        /// </summary>
        private double _φ;
        public double φ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._φ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._φ = value; }
        }
        private double _fy;
        public double Fy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._fy; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._fy = value; }
        }
        private double _fys;
        public double Fys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._fys; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._fys = value; }
        }
        public double Area
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Circle area π·φ²/4. For example, φ of 10 gives about 78.54, in φ's units
                // squared. RebarMesh multiplies and divides by this value.
                return Math.PI * Math.Pow(this._φ, 2) / 4;
            }
        }
        /// <summary>
        /// Leaves the strings null and the numbers zero, so Area stays 0 until φ is set. While Area
        /// is 0, RebarMesh.GetQuantity gets an infinite quotient for any positive need and returns
        /// N.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RebarProperties()
        { }
    }
}
