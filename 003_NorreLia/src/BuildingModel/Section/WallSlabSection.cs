/*
 * Area section for a wall or slab with separate membrane and bending thicknesses, a material, two
 * rebar material references and property modifiers. Thickness takes the smaller of the two
 * thicknesses while WeightPerUnitArea uses the larger, so the two derived values can come from
 * different thicknesses. Sections order by name, and ConvertUnits rescales only the two
 * thicknesses.
 */
using BuildingModel.Material;
using System;

namespace BuildingModel.Section
{
    public class WallSlabSection : IAreaSection, IComparable
    {
        private string _name;
        private bool _oneWay;
        private eSlabModelingType _type;
        private double _membraneThickness;
        private double _bendingThickness;
        private sAreaPropertyModifiers _propertyModifiers;
        private IMaterial _material;
        private global::BuildingModel.Material.Rebar _longitudinalRebarMaterial;
        private global::BuildingModel.Material.Rebar _confinementRebarMaterial;

        public global::BuildingModel.Material.Rebar LongitudinalRebarMaterial { get => _longitudinalRebarMaterial; set => _longitudinalRebarMaterial = value; }
        public global::BuildingModel.Material.Rebar ConfinementRebarMaterial { get => _confinementRebarMaterial; set => _confinementRebarMaterial = value; }
        public string Name { get => _name; set => _name = value; }
        public bool OneWay { get => _oneWay; set => _oneWay = value; }
        public eSlabModelingType Type { get => _type; set => _type = value; }
        public double MembraneThickness { get => _membraneThickness; set => _membraneThickness = value; }
        public double BendingThickness { get => _bendingThickness; set => _bendingThickness = value; }
        public sAreaPropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        public IMaterial Material { get => _material; set => _material = value; }

        /// <summary>
        /// For example, membrane 0.25 and bending 0.20 give a Thickness of 0.20.
        /// </summary>
        public double Thickness => Math.Min(BendingThickness, MembraneThickness);

        public double WeightPerUnitArea
        {
            get
            {
                // Material must be a Concrete. For any other material the as-cast yields null, and
                // reading WeightPerUnitVolume then throws NullReferenceException.
                double weigthPerVolume = (Material as Concrete).WeightPerUnitVolume;
                double maxThickness0 = Math.Max(MembraneThickness, BendingThickness);
                // The weight is the unit volume weight times the thicker value. For example, 24
                // with thicknesses 0.25 and 0.20 gives 24 * 0.25 = 6.
                return weigthPerVolume * maxThickness0;
            }
        }

        /// <summary>
        /// The ordering is by name, as in the other area sections. other must implement
        /// IAreaSection, or the cast throws.
        /// </summary>
        public int CompareTo(object other)
        {
            IAreaSection oth = (IAreaSection)other;

            return Name.CompareTo(oth.Name);
        }

        /// <summary>
        /// Only the two thicknesses are treated as lengths. The materials and modifiers are left
        /// unchanged.
        /// </summary>
        public void ConvertUnits()
        {
            MembraneThickness = UnitConvertion.UnitConverter.Convert(MembraneThickness, eUnitConvertionFormat.L);
            BendingThickness = UnitConvertion.UnitConverter.Convert(BendingThickness, eUnitConvertionFormat.L);
        }

        /// <summary>
        /// Prints the name followed by the default object string, which is the full type name.
        /// </summary>
        public override string ToString()
        {
            return _name + " " + base.ToString();
        }
    }
}
