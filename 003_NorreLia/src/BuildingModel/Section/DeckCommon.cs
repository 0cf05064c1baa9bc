/*
 * Supplies the name, rib geometry, shear thickness and name ordering shared by deck area sections.
 * Sorting compares names only.
 */
using System;
using System.Drawing.Design;

namespace BuildingModel.Section
{
    public abstract class DeckCommon : IComparable
    {
        private string _name;
        private double _shearThickness;
        private double _ribWidthTop;
        private double _ribWidthBottom;
        private double _ribDepth;

        public double ShearThickness { get => _shearThickness; set => _shearThickness = value; }
        public double RibWidthTop { get => _ribWidthTop; set => _ribWidthTop = value; }
        public double RibWidthBottom { get => _ribWidthBottom; set => _ribWidthBottom = value; }
        public double RibDepth { get => _ribDepth; set => _ribDepth = value; }
        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// The argument is cast to IAreaSection, so comparing with an object of another type throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object other)
        {
            var v = (IAreaSection)other;
            return this.Name.CompareTo(v.Name);
        }

        public override string ToString()
        {
            return _name + " " + base.ToString();
        }
    }
}
