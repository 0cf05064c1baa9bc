using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using System;

namespace BuildingModel.Section
{
    /// <summary>
    /// #property : RibSpacing_sr - Khoảng hở thông thủy, đơn vị <raw-latex>\text{mm}</raw-latex><para/>
    /// #property : DeckShearThickness - Bề dày ô song, đơn vị <raw-latex>\text{mm}</raw-latex><para/>
    /// #property : DeckUnitWeightPerArea - Trọng lượng trên m2 của sàn thép, đơn vị <raw-latex>\text{N/m}^2</raw-latex><para/>
    /// #property : SlabDepth - Tổng chiều dày tấm sàn<para/>
    /// </summary>
    public class UnfilledDeck : DeckCommon, IAreaSection
    {
        #region Fields
        /// <summary>
        /// Khoảng hở thông thủy
        /// </summary>
        private double _ribSpacing_sr;
        /// <summary>
        /// Bề dày ô song
        /// </summary>
        private double _deckShearThickness;
        /// <summary>
        /// Trọng lượng trên m2 của sàn thép (N/m2)
        /// </summary>
        private double _deckUnitWeightPerArea;
        private Steel _deckMaterial;
        private sAreaPropertyModifiers _propertyModifiers;
        private double _slabDepth;
        #endregion
        #region Properties
        /// <summary>
        /// Khoảng hở thông thủy, đơn vị <raw-latex>\text{mm}</raw-latex>
        /// </summary>
        public double RibSpacing_sr { get => _ribSpacing_sr; set => _ribSpacing_sr = value; }
        /// <summary>
        /// Bề dày ô song, đơn vị <raw-latex>\text{mm}</raw-latex>
        /// </summary>
        public double DeckShearThickness { get => _deckShearThickness; set => _deckShearThickness = value; }
        /// <summary>
        /// Trọng lượng trên m2 của sàn thép, đơn vị <raw-latex>\text{N/m}^2</raw-latex>
        /// </summary>
        public double DeckUnitWeightPerArea { get => _deckUnitWeightPerArea; set => _deckUnitWeightPerArea = value; }
        public Steel DeckMaterial { get => _deckMaterial; set => _deckMaterial = value; }
        public sAreaPropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }

        /// <summary>
        /// Tổng chiều dày tấm sàn
        /// </summary>
        public double SlabDepth { get => _slabDepth; set => _slabDepth = value; }
        public double Thickness => _slabDepth;
        #endregion
        #region Methods
        /// <summary>
        /// The weight per area is converted as force per length squared, like a stress, while the
        /// rib spacing, shear thickness and depth are converted as lengths. DeckMaterial and the
        /// modifiers are untouched. Comparison and Name come from DeckCommon, not from this class.
        /// </summary>
        public void ConvertUnits()
        {
            RibSpacing_sr = UnitConverter.Convert(RibSpacing_sr, eUnitConvertionFormat.L);
            DeckShearThickness = UnitConverter.Convert(DeckShearThickness, eUnitConvertionFormat.L);
            // This value is a force per area, so it takes F_L2 and not L.
            DeckUnitWeightPerArea = UnitConverter.Convert(DeckUnitWeightPerArea, eUnitConvertionFormat.F_L2);
            SlabDepth = UnitConverter.Convert(SlabDepth, eUnitConvertionFormat.L);
        }

        #endregion
        #region Constructors
        public UnfilledDeck()
        {
        }
        #endregion
    }
}
