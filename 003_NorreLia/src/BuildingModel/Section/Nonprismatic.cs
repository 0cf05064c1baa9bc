/*
 * Describes a frame section as a name, a material, property modifiers and an ordered list of
 * segments, each joining a start section and an end section. Its Area and WeightPerUnitLength are
 * constant zeros and do not depend on the segments. Instances sort by Name against any
 * IFrameSection.
 */
using System.Collections.Generic;
using BuildingModel.Geometry;
using BuildingModel.Material;
using BuildingModel.RebarPattern;
using BuildingModel.UnitConvertion;
using UnitsNet.Units;
using static BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Section
{
    public class Nonprismatic : IFrameSection, System.IComparable
    {
        #region Private Variables

        private string _name;
        private IMaterial _material;
        private sFramePropertyModifiers _propertyModifiers;
        private List<NonprismaticSegment> _segments;

        #endregion

        #region Constructor
        /// <summary>
        /// Casts to IFrameSection, so comparing with any other type throws InvalidCastException. A
        /// null Name on this instance throws NullReferenceException.
        /// </summary>
        public int CompareTo(object other)
        {
            IFrameSection otherf = (IFrameSection)other;

            return this.Name.CompareTo(otherf.Name);
        }

        public Nonprismatic()
        {
            _material = null;
            // Segments starts empty rather than null, so callers can add to it at once.
            // PropertyModifiers is not set here.
            _segments = new List<NonprismaticSegment>();
        }

        #endregion

        #region IFrameSection
        public string Name { get => _name; set => _name = value; }
        public IMaterial Material { get => _material; set => _material = value; }
        public double Area => 0.0;
        public sFramePropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }

        public double WeightPerUnitLength => 0.0;

        public List<NonprismaticSegment> Segments { get => _segments; set => _segments = value; }

        public override string ToString()
        {
            return Name + " " + base.ToString();
        }


        #endregion
    }
}
