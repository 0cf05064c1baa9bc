/*
 * Holds the six internal force components of one frame result. Each result is tagged either with a
 * single load case and its step, or with a load combination. Callers can read one component by
 * force type, or convert the units of all six components in place.
 */
using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using System;
using System.Text;
using UnitsNet.Units;

namespace BuildingModel.AnalysisResult
{
    public class FrameForces : IUnitConvertible<FrameForces>
    {
        public BuildingModel.Loads.ILoadCase LoadCase { get; set; }

        public BuildingModel.Loads.LoadCombination Combo { get; set; }

        public double P { get; set; }

        public double V2 { get; set; }

        public double V3 { get; set; }

        public double T { get; set; }

        public double M2 { get; set; }

        public double M3 { get; set; }

        public int StepNumber { get; set; }

        public eStepType StepType { get; set; }


        public FrameForces() { }

        /// <summary>
        /// Load-case result: Combo is cleared, so the source is given by LoadCase together with
        /// StepNumber and StepType.
        /// </summary>
        public FrameForces(ILoadCase loadCase, double p, double v2, double v3, double t, double m2, double m3, int stepNumber, eStepType stepType)
        {
            LoadCase = loadCase;
            Combo = null;
            P = p;
            V2 = v2;
            V3 = v3;
            T = t;
            M2 = m2;
            M3 = m3;
            StepNumber = stepNumber;
            StepType = stepType;
        }

        /// <summary>
        /// Combination result: LoadCase is cleared, and since no step is passed, StepNumber stays 0
        /// and StepType keeps its enum default.
        /// </summary>
        public FrameForces(LoadCombination combo, double p, double v2, double v3, double t, double m2, double m3)
        {
            LoadCase = null;
            Combo = combo;
            P = p;
            V2 = v2;
            V3 = v3;
            T = t;
            M2 = m2;
            M3 = m3;
        }

        public double GetValue(eForceType forceType)
        {
            switch (forceType)
            {
                case eForceType.P: return P;
                case eForceType.M2: return M2;
                case eForceType.M3: return M3;
                case eForceType.T: return T;
                case eForceType.V2: return V2;
                // Any value not matched above, V3 included, falls through to here, so an
                // unexpected force type returns V3 rather than failing.
                default: return V3;
            }
        }

        /// <summary>
        /// Overwrites the stored values: P, V2 and V3 use the force format, while T, M2 and M3 use
        /// the length-times-force format; a second call converts the already converted numbers
        /// again.
        /// </summary>
        public void ConvertUnits()
        {
            P = UnitConverter.Convert(P, eUnitConvertionFormat.F);
            V2 = UnitConverter.Convert(V2, eUnitConvertionFormat.F);
            V3 = UnitConverter.Convert(V3, eUnitConvertionFormat.F);
            T = UnitConverter.Convert(T, eUnitConvertionFormat.LF);
            M2 = UnitConverter.Convert(M2, eUnitConvertionFormat.LF);
            M3 = UnitConverter.Convert(M3, eUnitConvertionFormat.LF);
        }
    }
}
