/*
 * Holds special seismic design settings, with defaults of not used for design, program-calculated
 * rho, program-default DL multiplier and omega factor, category DEF and an Other lateral force
 * system.
 */
using BuildingModel.UnitConvertion;
namespace BuildingModel.Assignments
{
    public class SpecialSeismicData
    {
        public bool UseForDesign { get; set; } = false;
        public eRhoOption RhoOption { get; set; } = eRhoOption.ProgramCalculated;
        /// <summary>
        /// Each of the three user-defined numbers sits beside its option property and starts at
        /// zero.
        /// </summary>
        public double UserDefinedRho { get; set; } = 0;
        public eDLMultiplierOption DLMultiplierOption { get; set; } = eDLMultiplierOption.ProgramDefault;
        public double UserDefinedDLMultiplier { get; set; } = 0;
        public eSpecialSeismicDataDesignCategory SpecialSeismicDataDesignCategory { get; set; } = eSpecialSeismicDataDesignCategory.DEF;
        public eSpecialSeismicDataLateralForceSystemType SpecialSeismicDataLateralForceSystemType { get; set; } = eSpecialSeismicDataLateralForceSystemType.Other;
        public eOmegaFactorOption OmegaFactorOption { get; set; } = eOmegaFactorOption.ProgramDefault;
        public double UserDefinedOmegaFactor { get; set; } = 0;
    }
}
