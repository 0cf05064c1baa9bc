/*
 * Holds one set of base reaction results (three forces, three moments and a reference point) for a
 * load case or load combination at an analysis step. It rescales those numbers in place through
 * the shared UnitConverter.
 */
using System.Runtime.CompilerServices;


using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using UnitsNet.Units;

namespace BuildingModel.AnalysisResult
{
    public partial class BaseReaction : IUnitConvertible<ResponseSpectrumBaseReaction>
    {
        public ILoadCase LoadCase { get; set; }
        public LoadCombination LoadCombination { get; set; }
        public double FX { get; set; }
        public double FY { get; set; }
        public double FZ { get; set; }
        public double MX { get; set; }
        public double MY { get; set; }
        public double MZ { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public int StepNumber { get; set; }
        public eStepType StepType { get; set; }

        /// <summary>
        /// Overwrites each value with its converted value: forces use format F, moments LF and
        /// coordinates L. Step, case and combination stay unchanged, and a second call converts the
        /// already converted values again.
        /// </summary>
        public void ConvertUnits()
        {
            FX = UnitConverter.Convert(FX, eUnitConvertionFormat.F);
            FY = UnitConverter.Convert(FY, eUnitConvertionFormat.F);
            FZ = UnitConverter.Convert(FZ, eUnitConvertionFormat.F);
            MX = UnitConverter.Convert(MX, eUnitConvertionFormat.LF);
            MY = UnitConverter.Convert(MY, eUnitConvertionFormat.LF);
            MZ = UnitConverter.Convert(MZ, eUnitConvertionFormat.LF);
            X = UnitConverter.Convert(X, eUnitConvertionFormat.L);
            Y = UnitConverter.Convert(Y, eUnitConvertionFormat.L);
            Z = UnitConverter.Convert(Z, eUnitConvertionFormat.L);
        }
    }
}
