/*
 * Area section with an overall depth, a slab thickness, stem widths at top and bottom, and
 * spacings along two axes, plus a modelling type and property modifiers. Thickness reports only
 * the slab thickness, not the overall depth. Sections sort by name through CompareTo, and
 * ConvertUnits rescales the six length values in place.
 */
using System;

namespace BuildingModel.Section
{
    public class Waffle : IAreaSection, IComparable
    {
        private string _name;
        private sAreaPropertyModifiers _propertyModifiers;
        private double _overalDepth;
        private eSlabModelingType _modelingType;
        private double _slabThickness;
        private double _stemWidthAtTop;
        private double _stemWidthAtBottom;
        private double _ribSpacingAxis1;
        private double _ribSpacingAxis2;

        public string Name { get => _name; set => _name = value; }
        public sAreaPropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        public double OveralDepth { get => _overalDepth; set => _overalDepth = value; }
        public eSlabModelingType ModelingType { get => _modelingType; set => _modelingType = value; }
        public double SlabThickness { get => _slabThickness; set => _slabThickness = value; }
        public double StemWidthAtTop { get => _stemWidthAtTop; set => _stemWidthAtTop = value; }
        public double StemWidthAtBottom { get => _stemWidthAtBottom; set => _stemWidthAtBottom = value; }
        public double RibSpacingAxis1 { get => _ribSpacingAxis1; set => _ribSpacingAxis1 = value; }
        public double RibSpacingAxis2 { get => _ribSpacingAxis2; set => _ribSpacingAxis2 = value; }
        /// <summary>
        /// This returns the slab thickness field rather than OveralDepth, so code reading
        /// IAreaSection.Thickness never sees the overall depth.
        /// </summary>
        public double Thickness => _slabThickness;

        /// <summary>
        /// other is cast to IAreaSection, so an object of another type throws InvalidCastException.
        /// A null other, or a null Name on this section, throws NullReferenceException. Ordering
        /// uses string.CompareTo, which is culture-sensitive.
        /// </summary>
        public int CompareTo(object other)
        {
            IAreaSection oth = (IAreaSection)other;

            return Name.CompareTo(oth.Name);
        }

        public void ConvertUnits()
        {
            OveralDepth = UnitConvertion.UnitConverter.Convert(OveralDepth, eUnitConvertionFormat.L);
            SlabThickness = UnitConvertion.UnitConverter.Convert(SlabThickness, eUnitConvertionFormat.L);
            StemWidthAtTop = UnitConvertion.UnitConverter.Convert(StemWidthAtTop, eUnitConvertionFormat.L);
            StemWidthAtBottom = UnitConvertion.UnitConverter.Convert(StemWidthAtBottom, eUnitConvertionFormat.L);
            RibSpacingAxis1 = UnitConvertion.UnitConverter.Convert(RibSpacingAxis1, eUnitConvertionFormat.L);
            RibSpacingAxis2 = UnitConvertion.UnitConverter.Convert(RibSpacingAxis2, eUnitConvertionFormat.L);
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
