/*
 * Holds the data shared by every column section: name, design check type, material, property
 * modifiers, rebar layout and the longitudinal and confinement rebar materials. The protected
 * constructor starts every property modifier at 1, so a new column has a complete modifier set
 * before any caller touches it. Derived classes, such as the round column, add geometry and read
 * Material and RebarPattern from here.
 */
using BuildingModel.Material;
using BuildingModel.RebarPattern;
using BuildingModel.UnitConvertion;
using UnitsNet.Units;

namespace BuildingModel.Section
{
    public abstract class Column
    {
        private string _name;
        private eCheckDesign _reinforcementType;
        private IMaterial _material;
        private sFramePropertyModifiers _propertyModifiers;
        private IColumnRebarPattern _rebarPattern;
        private global::BuildingModel.Material.Rebar _rebarMaterialLong;
        private global::BuildingModel.Material.Rebar _rebarMaterialConf;

        public string Name { get => _name; set => _name = value; }
        public eCheckDesign ReinforcementType { get => _reinforcementType; set => _reinforcementType = value; }
        public IMaterial Material { get => _material; set => _material = value; }
        public sFramePropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        public IColumnRebarPattern RebarPattern { get => _rebarPattern; set => _rebarPattern = value; }
        public global::BuildingModel.Material.Rebar LongitudinalRebarMaterial { get => _rebarMaterialLong; set => _rebarMaterialLong = value; }
        public global::BuildingModel.Material.Rebar ConfinementRebarMaterial { get => _rebarMaterialConf; set => _rebarMaterialConf = value; }

        /// <summary>
        /// Object's ToString supplies the runtime type name, so the text reads as the name followed
        /// by the concrete class.
        /// </summary>
        public override string ToString()
        {
            return _name + " " + base.ToString();
        }

        /// <summary>
        /// All eight modifier fields are set to 1 here; a caller that assigns a new modifier set
        /// replaces all of them together.
        /// </summary>
        protected Column()
        {
            _propertyModifiers = new sFramePropertyModifiers()
            {
                Area = 1,
                As2 = 1,
                As3 = 1,
                I22 = 1,
                I33 = 1,
                Mass = 1,
                Torsion = 1,
                Weight = 1,
            };
        }
    }
}
