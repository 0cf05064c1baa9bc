/*
 * Describes a drop panel as a named area section with a thickness, modeling type and property
 * modifiers. Sorting goes by name, and unit conversion rescales the thickness as a length.
 */
using BuildingModel.UnitConvertion;
using System;
using UnitsNet.Units;

namespace BuildingModel.Section
{
    public class Drop : IAreaSection, IComparable
    {
        private string _name;
        private sAreaPropertyModifiers _propertyModifiers;
        private double _thickness;
        private eSlabModelingType _modelingType;

        public string Name { get => _name; set => _name = value; }
        public sAreaPropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        public double Thickness { get => _thickness; set => _thickness = value; }
        public eSlabModelingType ModelingType { get => _modelingType; set => _modelingType = value; }
        public double WeightPerUnitArea => throw new NotImplementedException();

        public int CompareTo(object other)
        {
            var v = (IAreaSection)other;
            return this.Name.CompareTo(v.Name);
        }

        /// <summary>
        /// Thickness is the only stored length, so it is the only value rescaled.
        /// </summary>
        public void ConvertUnits()
        {
            Thickness = UnitConverter.Convert(Thickness, 1, 0, 0);
        }
        public void ConvertUnits(LengthUnit fromLengthUnit, LengthUnit toLengthUnit, ForceUnit fromForceUnit, ForceUnit toForceUnit, TemperatureUnit fromTempUnit, TemperatureUnit toTempUnit)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unlike the other sections, the text is the bare name with no type name appended.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}
