/*
 * Concrete material that adds compressive strength, cost, a lightweight flag and a shear strength
 * reduction factor to the shared properties. ConvertUnits rescales its stiffness, density and
 * strength values through UnitConverter.
 */
using BuildingModel.UnitConvertion;
using System;
using System.Text;

namespace BuildingModel.Material
{
    public class Concrete : CommonProperties, IUnitConvertible<Concrete>
    {
        private double _fc;
        private double _costPerUnitMass;
        private bool _lightWeightConcrete;
        private double _shearStrengthReductionFactor;

        public double Fc { get => _fc; set => _fc = value; }
        public double CostPerUnitMass { get => _costPerUnitMass; set => _costPerUnitMass = value; }
        public bool LightWeightConcrete { get => _lightWeightConcrete; set => _lightWeightConcrete = value; }
        public double ShearStrengthReductionFactor { get => _shearStrengthReductionFactor; set => _shearStrengthReductionFactor = value; }

        /// <summary>
        /// Converts in place, so calling twice converts twice. Thermal expansion is left as it is.
        /// </summary>
        public void ConvertUnits()
        {
            // Stiffnesses and Fc go through F_L2, and the two per-volume values go through F_L3.
            // CostPerUnitMass, the lightweight flag and the reduction factor are not touched.
            ShearModulus = UnitConverter.Convert(ShearModulus, eUnitConvertionFormat.F_L2);
            ModulusOfElasticity = UnitConverter.Convert(ModulusOfElasticity, eUnitConvertionFormat.F_L2);
            MassPerUnitVolume = UnitConverter.Convert(MassPerUnitVolume, eUnitConvertionFormat.F_L3);
            WeightPerUnitVolume = UnitConverter.Convert(WeightPerUnitVolume, eUnitConvertionFormat.F_L3);
            Fc = UnitConverter.Convert(Fc, eUnitConvertionFormat.F_L2);
        }

        #region Constructor

        public Concrete()
        {
            _lightWeightConcrete = false;
            // Defaults are normal-weight concrete with a factor of 1. All other numbers start at
            // zero and Name starts at null.
            _shearStrengthReductionFactor = 1;
        }

        #endregion
    }
}
