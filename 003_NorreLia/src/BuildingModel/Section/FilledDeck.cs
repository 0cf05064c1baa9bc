/*
 * Describes a composite floor of concrete cast over a profiled steel deck with studs. Rib geometry
 * and name ordering come from DeckCommon, and this class adds slab depth, rib spacing, deck
 * weight, stud data and the concrete, steel and rebar materials. The area-section members
 * Thickness and WeightPerUnitArea are read straight from the slab depth and the stored deck
 * weight, so only those stored fields need converting.
 */
using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using System;
using UnitsNet.Units;

namespace BuildingModel.Section
{
    public class FilledDeck : DeckCommon, IAreaSection
    {
        /// <summary>
        /// The _tc, _sr and _hs suffixes stay as they are; the suffixed values are plain lengths
        /// like the stud diameter.
        /// </summary>
        private double _slabDepth_tc,
            _ribSpacing_sr,
            _deckUnitWeightPerArea,
            _deckStudDiameter,
            _deckStudHeight_hs,
            _deckStudTensileStrength;
        private Concrete _slabMaterial;
        private sAreaPropertyModifiers _propertyModifiers;
        private Steel _deckMaterial;
        private global::BuildingModel.Material.Rebar _longitudinalRebarMaterial;
        private global::BuildingModel.Material.Rebar _confinementRebarMaterial;

        public global::BuildingModel.Material.Rebar LongitudinalRebarMaterial { get => _longitudinalRebarMaterial; set => _longitudinalRebarMaterial = value; }
        public global::BuildingModel.Material.Rebar ConfinementRebarMaterial { get => _confinementRebarMaterial; set => _confinementRebarMaterial = value; }
        public Steel DeckMaterial { get => _deckMaterial; set => _deckMaterial = value; }
        public double SlabDepth_tc { get => _slabDepth_tc; set => _slabDepth_tc = value; }
        public double RibSpacing_sr { get => _ribSpacing_sr; set => _ribSpacing_sr = value; }
        public double DeckUnitWeightPerArea { get => _deckUnitWeightPerArea; set => _deckUnitWeightPerArea = value; }
        public double DeckStudDiameter { get => _deckStudDiameter; set => _deckStudDiameter = value; }
        public double DeckStudHeight_hs { get => _deckStudHeight_hs; set => _deckStudHeight_hs = value; }
        public double DeckStudTensileStrength { get => _deckStudTensileStrength; set => _deckStudTensileStrength = value; }
        public Concrete SlabMaterial { get => _slabMaterial; set => _slabMaterial = value; }
        public sAreaPropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        /// <summary>
        /// Only the slab depth counts as the section thickness; the rib depth stored in DeckCommon
        /// is not added.
        /// </summary>
        public double Thickness => SlabDepth_tc;
        /// <summary>
        /// Returns the stored deck weight as given; the concrete weight is not included.
        /// </summary>
        public double WeightPerUnitArea => _deckUnitWeightPerArea;

        /// <summary>
        /// Lengths are converted with the arguments (1, 0, 0). The per-area deck weight and the
        /// stud tensile strength pass (-2, 1, 0), matching a force per squared length. Rib widths,
        /// rib depth and shear thickness from DeckCommon are not converted by this method.
        /// </summary>
        public void ConvertUnits()
        {
            SlabDepth_tc = UnitConverter.Convert(SlabDepth_tc, 1, 0, 0);
            RibSpacing_sr = UnitConverter.Convert(RibSpacing_sr, 1, 0, 0);
            DeckUnitWeightPerArea = UnitConverter.Convert(DeckUnitWeightPerArea, -2, 1, 0);
            DeckStudDiameter = UnitConverter.Convert(DeckStudDiameter, 1, 0, 0);
            DeckStudHeight_hs = UnitConverter.Convert(DeckStudHeight_hs, 1, 0, 0);
            DeckStudTensileStrength = UnitConverter.Convert(DeckStudTensileStrength, -2, 1, 0);
        }
        public void ConvertUnits(LengthUnit fromLengthUnit, LengthUnit toLengthUnit, ForceUnit fromForceUnit, ForceUnit toForceUnit, TemperatureUnit fromTempUnit, TemperatureUnit toTempUnit)
        {
            throw new NotImplementedException();
        }
    }
}
