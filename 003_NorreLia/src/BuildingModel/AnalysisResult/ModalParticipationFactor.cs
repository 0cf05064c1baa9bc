/*
 * Defines two result holders from a modal analysis. The first records, for one load pattern and
 * acceleration direction, the static and dynamic participation percentages. The second holds, per
 * mode, the period, six directional values, modal mass and modal stiffness. Only the second
 * implements unit conversion.
 */
using BuildingModel.UnitConvertion;
using System;
using System.Text;
using UnitsNet.Units;

namespace BuildingModel.AnalysisResult
{
    /// <summary>
    /// Filled only through its constructor; with no conversion method, its percentages always stay
    /// as given.
    /// </summary>
    public class ModalLoadParticipationRatio
    {
        public eModalType ModalType { get; set; }
        public BuildingModel.Loads.ILoadPattern LoadCase { get; set; }
        public eAccelDirection Accel { get; set; }
        public double StaticPercent { get; set; }
        public double DynamicPercent { get; set; }

        public ModalLoadParticipationRatio(eModalType modalType, BuildingModel.Loads.ILoadPattern load, eAccelDirection accel, double staticPercent, double dynamicPercent)
        {
            ModalType = modalType;
            LoadCase = load;
            Accel = accel;
            StaticPercent = staticPercent;
            DynamicPercent = dynamicPercent;
        }
    }

    /// <summary>
    /// One instance per mode; UX through RZ are stored as passed and never converted.
    /// </summary>
    public class ModalParticipationFactor : IUnitConvertible<ModalParticipationFactor>
    {
        public int Mode { get; set; }
        public double Period { get; set; }
        public double UX { get; set; }
        public double UY { get; set; }
        public double UZ { get; set; }
        public double RX { get; set; }
        public double RY { get; set; }
        public double RZ { get; set; }
        public double ModalMass { get; set; }
        public double ModalStiffness { get; set; }

        public ModalParticipationFactor() { }

        public ModalParticipationFactor(int mode, double period, double ux, double uy, double uz, double rx, double ry, double rz, double modalMass, double modalStiff)
        {
            Mode = mode;
            Period = period;
            UX = ux;
            UY = uy;
            UZ = uz;
            RX = rx;
            RY = ry;
            RZ = rz;
            ModalMass = modalMass;
            ModalStiffness = modalStiff;
        }

        /// <summary>
        /// Converts only ModalMass (force format) and ModalStiffness (force-per-length format) in
        /// place; Mode, Period and the six direction values are left untouched, and repeating the
        /// call converts the two values again.
        /// </summary>
        public void ConvertUnits()
        {
            ModalMass = UnitConverter.Convert(ModalMass, eUnitConvertionFormat.F);
            ModalStiffness = UnitConverter.Convert(ModalStiffness, eUnitConvertionFormat.F_L);
        }
    }
}
