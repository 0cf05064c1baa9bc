/*
 * Carries the axial force, shears, torsion and moments on a pier at one location, for one load
 * case or combination, with optional dynamic max/min and step data. Clone assigns each property's
 * value to a new instance. ConvertUnits rescales the same instance: forces use the force format,
 * and torsion and moments use the length-times-force format.
 */
using BuildingModel.Loads;
using System;
using System.Text;
using BuildingModel.UnitConvertion;
using UnitsNet.Units;
using UnitsNet;
using UnitConverter = BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.AnalysisResult
{
    public class PierForce : ICloneable, IUnitConvertible<PierForce>
    {
        public eMaxMin DynamicMaxMin { get; set; }
        public eTopBottom Location { get; set; }
        public ILoadCase LoadCase { get; set; }
        public LoadCombination LoadCombo { get; set; }
        public double P { get; set; }   // In Forces
        public double V2 { get; set; }  // In Forces
        public double V3 { get; set; }  // In Forces
        public double T { get; set; }   // Load Forces ++Length
        public double M2 { get; set; }  // Load Forces ++Length
        public double M3 { get; set; }  // Load Forces ++Length
        public int StepNumber { get; set; }
        public eStepType StepType { get; set; }


        /// <summary>
        /// Both enums start as Unknown, so an unset location or dynamic extreme can be told apart
        /// from a real one. The numeric values start at zero.
        /// </summary>
        public PierForce()
        {
            DynamicMaxMin = eMaxMin.Unknown;
            Location = eTopBottom.Unknown;
        }

        public object Clone()
        {
            return new PierForce()
            {
                DynamicMaxMin = this.DynamicMaxMin,
                LoadCombo = this.LoadCombo,
                LoadCase = this.LoadCase,
                Location = this.Location,
                M2 = this.M2,
                M3 = this.M3,
                P = this.P,
                T = this.T,
                V2 = this.V2,
                V3 = this.V3,
                StepNumber = this.StepNumber,
                StepType = this.StepType
            };
        }

        /// <summary>
        /// This works in place, so calling it twice converts twice. Clone first to keep the
        /// unconverted values.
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

        /// <summary>
        /// This always throws NotSupportedException, whatever the arguments. Clone followed by
        /// ConvertUnits gives a converted copy instead.
        /// </summary>
        public PierForce ConvertUnitsAndClone(LengthUnit fromLengthUnit, LengthUnit toLengthUnit,
            ForceUnit fromForceUnit, ForceUnit toForceUnit, TemperatureUnit fromTempUnit,
            TemperatureUnit toTempUnit)
        {
            throw new NotSupportedException();
        }
    }
}
