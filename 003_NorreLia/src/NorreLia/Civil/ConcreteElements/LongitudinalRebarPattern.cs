/*
 * Longitudinal rebar pattern that counts its bars and derives the total and single-bar
 * cross-section areas from the inherited radius.
 */
using System;

namespace NorreLia.Civil.ConcreteElements
{
    public class LongitudinalRebarPattern : RebarPattern
    {
        public int RebarNumber
        {
            get
            {
                // A zero circular count means a rectangular layout: two rows of Direction2 plus
                // two rows of Direction3 without its corners, so 3 and 4 give 6 + 4 = 10.
                var rebarNumber = CircularRebarNumber == 0 ? Direction2 * 2 + (Direction3 - 2) * 2 : CircularRebarNumber;
                return rebarNumber;
            }
        }
        public int CircularRebarNumber { get; set; }
        public double RebarArea
        {
            get
            {
                // πr² per bar times the count; radius 0.01 with 10 bars gives about 0.00314.
                return Math.Pow(RebarRadius, 2) * Math.PI * RebarNumber;
            }
        }
        public double SingleRebarArea
        {
            get
            {
                return Math.Pow(RebarRadius, 2) * Math.PI;
            }
        }
        public string Error { get; set; }
    }
}
