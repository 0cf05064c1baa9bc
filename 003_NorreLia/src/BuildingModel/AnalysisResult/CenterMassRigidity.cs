/*
 * Holds one diaphragm's mass and cumulative mass, plus the coordinates of its center of mass,
 * cumulative center of mass and center of rigidity. It rescales these values in place through the
 * shared UnitConverter. The diaphragm is kept only by its name as a string. Values reach the
 * object either through the full constructor or by setting properties after the empty one.
 */
using BuildingModel.UnitConvertion;
using System;
using System.Text;
using UnitsNet.Units;

namespace BuildingModel.AnalysisResult
{
    public partial class CenterMassRigidity : IUnitConvertible<CenterMassRigidity>
    {
        public string Diaphragm { get; set; }
        public double MassX { get; set; }
        public double MassY { get; set; }
        public double CenterMassX { get; set; }
        public double CenterMassY { get; set; }
        public double CumMassX { get; set; }
        public double CumMassY { get; set; }
        public double CenterCumMassX { get; set; }
        public double CenterCumMassY { get; set; }
        public double CenterRigidityX { get; set; }
        public double CenterRigidityY { get; set; }

        public CenterMassRigidity() { }

        /// <summary>
        /// Arguments map one to one onto the properties in declaration order, so a caller who swaps
        /// the X and Y values, or the center and cumulative pairs, gets no error.
        /// </summary>
        public CenterMassRigidity(string diaphragm,  double massX, double massY, double centerMassX, double centerMassY, double cumMassX, double cumMassY, double centerCumMassX, double centerCumMassY, double centerRigidityX, double centerRigidityY)
        {
            Diaphragm = diaphragm;
            MassX = massX;
            MassY = massY;
            CenterMassX = centerMassX;
            CenterMassY = centerMassY;
            CumMassX = cumMassX;
            CumMassY = cumMassY;
            CenterCumMassX = centerCumMassX;
            CenterCumMassY = centerCumMassY;
            CenterRigidityX = centerRigidityX;
            CenterRigidityY = centerRigidityY;
        }

        /// <summary>
        /// Replaces each value with its converted value: masses and cumulative masses use format F
        /// and all six coordinates use L. Calling it twice converts twice.
        /// </summary>
        public void ConvertUnits()
        {
            MassX = UnitConverter.Convert(MassX, eUnitConvertionFormat.F);
            MassY = UnitConverter.Convert(MassY, eUnitConvertionFormat.F);

            CumMassX = UnitConverter.Convert(CumMassX, eUnitConvertionFormat.F);
            CumMassY = UnitConverter.Convert(CumMassY, eUnitConvertionFormat.F);
            
            CenterMassX = UnitConverter.Convert(CenterMassX, eUnitConvertionFormat.L);
            CenterMassY = UnitConverter.Convert(CenterMassY, eUnitConvertionFormat.L);

            CenterCumMassX = UnitConverter.Convert(CenterCumMassX, eUnitConvertionFormat.L);
            CenterCumMassY = UnitConverter.Convert(CenterCumMassY, eUnitConvertionFormat.L);

            CenterRigidityX = UnitConverter.Convert(CenterRigidityX, eUnitConvertionFormat.L);
            CenterRigidityY = UnitConverter.Convert(CenterRigidityY, eUnitConvertionFormat.L);
        }
    }
}
