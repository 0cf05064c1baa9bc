using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using System;

namespace BuildingModel.Section
{
    /// <summary>
    /// #property : SlabDepth_tc - Tổng chiều dày tấm sàn thép bê tông liên hợp, tính từ mặt trên của tấm sàn thép thu gọn, đơn vị mm.<para/>
    /// #property : DeckStudDiameter - Đường kính của chốt neo, đơn vị mm.<para/>
    /// #property : DeckStudHeight_hs - Chiều cao chốt neo trên tấm sàn thép, đơn vị mm.<para/>
    /// #property : DeckStudTensileStrength - Cường độ chịu kéo của chốt neo hàn, đơn vị Mpa.
    /// #property : SlabMaterial
    /// </summary>
    public class SolidSlabDeck : IAreaSection, IComparable
    {
        #region Fields
        private string _name;

        //chiều cao toàn phần
        private double _slabDepth_tc;
        //Đường kính của chốt neo
        private double _deckStudDiameter;
        //Chiều cao chốt neo trên tấm sàn
        private double _deckStudHeight_hs;
        //Cường độ chịu kéo của chốt neo hàn
        private double _deckStudTensileStrength;
        private Concrete _slabMaterial;
        private sAreaPropertyModifiers _propertyModifiers;
        private global::BuildingModel.Material.Rebar _longitudinalRebarMaterial;
        private global::BuildingModel.Material.Rebar _confinementRebarMaterial;
        #endregion
        #region Properties
        public global::BuildingModel.Material.Rebar LongitudinalRebarMaterial { get => _longitudinalRebarMaterial; set => _longitudinalRebarMaterial = value; }
        public global::BuildingModel.Material.Rebar ConfinementRebarMaterial { get => _confinementRebarMaterial; set => _confinementRebarMaterial = value; }

        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// Chiều cao toàn phần
        /// </summary>
        public double SlabDepth_tc { get => _slabDepth_tc; set => _slabDepth_tc = value; }
        public double Thickness => _slabDepth_tc;
        /// <summary>
        /// Đường kính của chốt neo
        /// </summary>
        public double DeckStudDiameter { get => _deckStudDiameter; set => _deckStudDiameter = value; }
        /// <summary>
        /// Chiều cao chốt neo trên tấm sàn
        /// </summary>
        public double DeckStudHeight_hs { get => _deckStudHeight_hs; set => _deckStudHeight_hs = value; }
        /// <summary>
        /// Cường độ chịu kéo của chốt neo hàn
        /// </summary>
        public double DeckStudTensileStrength { get => _deckStudTensileStrength; set => _deckStudTensileStrength = value; }
        public Concrete SlabMaterial { get => _slabMaterial; set => _slabMaterial = value; }
        public sAreaPropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        #endregion
        #region Method
        public int CompareTo(object other)
        {
            // Any IAreaSection can be compared, and the order is decided by Name alone.
            var t = (IAreaSection)other;
            return Name.CompareTo(t.Name);
        }

        /// <summary>
        /// The three geometric values are converted as lengths. The stud tensile strength is
        /// converted as force per length squared, which is stress. Each property must go through
        /// the format that matches its dimension.
        /// </summary>
        public void ConvertUnits()
        {
            SlabDepth_tc = UnitConverter.Convert(SlabDepth_tc, eUnitConvertionFormat.L);
            DeckStudDiameter = UnitConverter.Convert(DeckStudDiameter, eUnitConvertionFormat.L);
            DeckStudHeight_hs = UnitConverter.Convert(DeckStudHeight_hs, eUnitConvertionFormat.L);
            // Tensile strength is a stress, so it uses F_L2 rather than the L format used for the
            // three lengths above.
            DeckStudTensileStrength = UnitConverter.Convert(DeckStudTensileStrength, eUnitConvertionFormat.F_L2);
        }

        public override string ToString()
        {
            return _name + " " + base.ToString();
        }
        #endregion
        #region Constructors
        public SolidSlabDeck()
        {
        }
        #endregion
    }
}
