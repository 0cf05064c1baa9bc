/*
 * Reinforcing bar material that adds four strength values, Fy, Fu, Fye and Fue, to the shared
 * properties. It can be built empty or from a full argument list. ConvertUnits rescales stiffness,
 * densities and all four strengths through UnitConverter.
 */
using BuildingModel.UnitConvertion;
using System;
using System.Text;

namespace BuildingModel.Material
{
    public class Rebar : CommonProperties, IUnitConvertible<Rebar>
    {
        private double _fy;
        private double _fu;
        private double _fye;
        private double _fue;

        public double Fy { get => _fy; set => _fy = value; }
        public double Fu { get => _fu; set => _fu = value; }
        public double Fye { get => _fye; set => _fye = value; }
        public double Fue { get => _fue; set => _fue = value; }

        #region Constructor

        public Rebar()
        {
        }

        /// <summary>
        /// The weightOrMassPerUnitVolume argument is written only to WeightPerUnitVolume.
        /// MassPerUnitVolume, ShearModulus, PoissonRatio and MaterialType keep their defaults of
        /// zero or the enum's default value.
        /// </summary>
        public Rebar(string name, double weightOrMassPerUnitVolume, double modulusOfElasticity,
            double coeffOfThermalExpansion, double fy, double fu, double fye, double fue)
        {
            Name = name;
            WeightPerUnitVolume = weightOrMassPerUnitVolume;
            ModulusOfElasticity = modulusOfElasticity;
            CoeffOfThermalExpansion = coeffOfThermalExpansion;
            Fy = fy;
            Fu = fu;
            Fye = fye;
            Fue = fue;
        }

        #endregion

        /// <summary>
        /// Converts in place, so each call scales the values again.
        /// </summary>
        public void ConvertUnits()
        {
            // Strengths and stiffnesses use F_L2, and the two per-volume values use F_L3.
            // CoeffOfThermalExpansion is left unconverted.
            ShearModulus = UnitConverter.Convert(ShearModulus, eUnitConvertionFormat.F_L2);
            ModulusOfElasticity = UnitConverter.Convert(ModulusOfElasticity, eUnitConvertionFormat.F_L2);
            MassPerUnitVolume = UnitConverter.Convert(MassPerUnitVolume, eUnitConvertionFormat.F_L3);
            WeightPerUnitVolume = UnitConverter.Convert(WeightPerUnitVolume, eUnitConvertionFormat.F_L3);
            Fy = UnitConverter.Convert(Fy, eUnitConvertionFormat.F_L2);
            Fu = UnitConverter.Convert(Fu, eUnitConvertionFormat.F_L2);
            Fye = UnitConverter.Convert(Fye, eUnitConvertionFormat.F_L2);
            Fue = UnitConverter.Convert(Fue, eUnitConvertionFormat.F_L2);
        }
    }
}
