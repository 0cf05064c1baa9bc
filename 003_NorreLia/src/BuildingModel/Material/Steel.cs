/*
 * Structural steel material that adds a cost per unit mass and four strength values to the shared
 * properties. It has no constructor of its own, so every number starts at zero and Name at null
 * until set. ConvertUnits rescales the same values as Rebar does.
 */
using BuildingModel.UnitConvertion;
using System;
using System.Text;

namespace BuildingModel.Material
{
    public class Steel : CommonProperties, IUnitConvertible<Steel>
    {
        private double _costPerUnitMass;
        private double _fy;
        private double _fu;
        private double _fye;
        private double _fue;

        #region properties
        public double CostPerUnitMass { get => _costPerUnitMass; set => _costPerUnitMass = value; }
        public double Fy { get => _fy; set => _fy = value; }
        public double Fu { get => _fu; set => _fu = value; }
        public double Fye { get => _fye; set => _fye = value; }
        public double Fue { get => _fue; set => _fue = value; }
        #endregion

        #region Methods

        /// <summary>
        /// Converts in place; a second call scales again. Cost and thermal expansion keep their
        /// units.
        /// </summary>
        public void ConvertUnits()
        {
            // Stiffnesses and the four strengths go through F_L2, and the mass and weight
            // densities go through F_L3, matching Rebar.ConvertUnits line for line.
            ShearModulus = UnitConverter.Convert(ShearModulus, eUnitConvertionFormat.F_L2);
            ModulusOfElasticity = UnitConverter.Convert(ModulusOfElasticity, eUnitConvertionFormat.F_L2);
            MassPerUnitVolume = UnitConverter.Convert(MassPerUnitVolume, eUnitConvertionFormat.F_L3);
            WeightPerUnitVolume = UnitConverter.Convert(WeightPerUnitVolume, eUnitConvertionFormat.F_L3);
            Fy = UnitConverter.Convert(Fy, eUnitConvertionFormat.F_L2);
            Fu = UnitConverter.Convert(Fu, eUnitConvertionFormat.F_L2);
            Fye = UnitConverter.Convert(Fye, eUnitConvertionFormat.F_L2);
            Fue = UnitConverter.Convert(Fue, eUnitConvertionFormat.F_L2);
        }
        #endregion

    }
}
