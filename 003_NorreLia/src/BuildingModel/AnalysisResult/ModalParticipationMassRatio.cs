/*
 * Holds one row of a modal participation table: the mode number and period, the translational and
 * rotational mass ratios about X, Y and Z, and their running sums. Rows compare by period alone,
 * so sorting puts shorter periods first.
 */
using System;

namespace BuildingModel.AnalysisResult
{
    public class ModalParticipationMassRatio : IComparable<ModalParticipationMassRatio>
    {
        public int Mode { get; set; }
        public double Period { get; set; }
        public double UX { get; set; }
        public double UY { get; set; }
        public double UZ { get; set; }
        public double RX { get; set; }
        public double RY { get; set; }
        public double RZ { get; set; }
        public double SumUX { get; set; }
        public double SumUY { get; set; }
        public double SumUZ { get; set; }
        public double SumRX { get; set; }
        public double SumRY { get; set; }
        public double SumRZ { get; set; }

        /// <summary>
        /// The arguments come in a different order from the properties. The translations and their
        /// sums come first, then the rotations and their sums.
        /// </summary>
        public ModalParticipationMassRatio(int mode, double period, double ux, double uy, double uz, double sumUX, double sumUY, double sumUZ, double rx, double ry, double rz, double sumRX, double sumRY, double sumRZ)
        {
            Mode = mode;
            Period = period;
            UX = ux;
            UY = uy;
            UZ = uz;
            SumUX = sumUX;
            SumUY = sumUY;
            SumUZ = sumUZ;
            RX = rx;
            RY = ry;
            RZ = rz;
            SumRX = sumRX;
            SumRY = sumRY;
            SumRZ = sumRZ;
        }

        public int CompareTo(ModalParticipationMassRatio other)
        {
            // For example, periods 0.8 and 1.2 give Math.Sign(-0.4) = -1. Equal periods give 0,
            // and a NaN difference makes Math.Sign throw.
            return Math.Sign(Period - other.Period);
        }
    }
}
