/*
 * Holds a plain slab section: name, thickness, material, modeling type, one-way flag, property
 * modifiers, and materials for longitudinal and confinement rebar. Every property is plain storage
 * with no validation. Thickness is the only value that ConvertUnits rescales. CompareTo orders by
 * name against any IAreaSection. ToString joins the name and the type name.
 */
using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using System;

namespace BuildingModel.Section
{
    /// <summary>
    /// #field : ModelingType
    /// #field : Name
    /// #field : Thickness - Đơn vị sử dụng <raw-latex>\text{in}</raw-latex> hoặc <raw-latex>\text{cm}</raw-latex>
    /// </summary>
    public class Slab : IAreaSection, IComparable
    {
        #region Fields
        
        /// <summary>
        /// Name of Slab
        /// </summary>
        private string _name;
        private sAreaPropertyModifiers _propertyModifiers;
        private double _thickness;
        private IMaterial _material;
        /// <summary>
        /// Select Model For Slab
        /// </summary>
        private eSlabModelingType _modelingType;

        private bool _oneWay;

        #endregion

        private global::BuildingModel.Material.Rebar _longitudinalRebarMaterial;

        private global::BuildingModel.Material.Rebar _confinementRebarMaterial;

        #region Properties
        public global::BuildingModel.Material.Rebar LongitudinalRebarMaterial
        {
            get => _longitudinalRebarMaterial;
            set => _longitudinalRebarMaterial = value;
        }

        public global::BuildingModel.Material.Rebar ConfinementRebarMaterial
        {
            get => _confinementRebarMaterial;
            set => _confinementRebarMaterial = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public sAreaPropertyModifiers PropertyModifiers
        {
            get => _propertyModifiers;
            set => _propertyModifiers = value;
        }

        public double Thickness
        {
            get => _thickness;
            set => _thickness = value;
        }
        public eSlabModelingType ModelingType
        {
            get => _modelingType;
            set => _modelingType = value;
        }

        public IMaterial Material { get => _material; set => _material = value; }

        public bool OneWay { get => _oneWay; set => _oneWay = value; }
        #endregion
        #region Methods
        public int CompareTo(object other)
        {
            // Accepts any IAreaSection, so slabs and ribbed sections can be sorted together by
            // name. Any other type throws InvalidCastException.
            var t = (IAreaSection)other;
            return Name.CompareTo(t.Name);
        }

        /// <summary>
        /// Only the length is converted. The material, the two rebar materials, the modifiers and
        /// the one-way flag are left unchanged, and repeated calls convert the thickness again.
        /// </summary>
        public void ConvertUnits()
        {
            Thickness = UnitConverter.Convert(Thickness, eUnitConvertionFormat.L);
        }

        public override string ToString()
        {
            // With object's default ToString this yields, for example, "S200
            // BuildingModel.Section.Slab". A null name gives just a leading space before the type
            // name.
            return _name + " " + base.ToString();
        }
        #endregion
        #region Constructors
        public Slab()
        {
        }
        #endregion
    }
}
