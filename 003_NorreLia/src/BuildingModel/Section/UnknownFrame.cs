/*
 * A frame section that holds only a name, a material and property modifiers. Area, Vc,
 * BiggestDimension, WeightPerUnitLength and Ig are all fixed at zero, and ConvertUnits has nothing
 * to rescale. Instances sort by Name against any IFrameSection, so a non-section argument throws
 * InvalidCastException.
 */
using BuildingModel.UnitConvertion;
using UnitsNet.Units;
using static BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Section
{
    public class UnknownFrame : IFrameSection, System.IComparable
    {
        #region Private Variables

        private string _name;
        private Material.IMaterial _material;
        private sFramePropertyModifiers _propertyModifiers;

        #endregion

        #region IFrameSection

        public string Name { get => _name; set => _name = value; }
        public Material.IMaterial Material { get => _material; set => _material = value; }
        public double Area => 0;
        public double Vc => 0;
        /// <summary>
        /// No constructor sets these, unlike RectangleBeam's all-1.0 defaults, so they stay unset
        /// until assigned.
        /// </summary>
        public sFramePropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        public double BiggestDimension => 0;

        public double WeightPerUnitLength => 0;

        public double Ig => 0;

        #endregion

        #region Method

        public int CompareTo(object other)
        {
            IFrameSection otherf = (IFrameSection)other;

            return this.Name.CompareTo(otherf.Name);
        }

        #endregion

        #region IUnitConvertible

        public void ConvertUnits() { }

        #endregion

        #region Overrides

        public override string ToString()
        {
            return _name + " " + base.ToString();
        }

        #endregion
    }
}
