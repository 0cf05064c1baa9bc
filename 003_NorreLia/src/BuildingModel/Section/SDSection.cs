/*
 * Groups a base material with lists of pier-section rebars and polygons under a name. The
 * constructor creates both lists empty, and ConvertUnits walks them, asking each element to
 * convert itself. CompareTo orders sections by name.
 */
using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using System;
using System.Collections.Generic;

namespace BuildingModel.Section
{
    /// <summary>
    /// Section designer section
    /// </summary>
    public class SDSection : IComparable, IUnitConvertible<SDSection>
    {
        #region Fields
        private string _name;
        private IMaterial _baseMaterial;
        private List<PierSectionRebar> _rebars;
        private List<PierSectionPolygon> _pierSectionPolygons;
        #endregion
        #region Properties
        public IMaterial BaseMaterial
        {
            get => _baseMaterial;
            set => _baseMaterial = value;
        }
        public List<PierSectionRebar> Rebars
        {
            get => _rebars;
            set => _rebars = value;
        }

        public List<PierSectionPolygon> PierSectionPolygons
        {
            get => _pierSectionPolygons;
            set => _pierSectionPolygons = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }
        #endregion
        #region Override Methods
        public int CompareTo(object other)
        {
            // Casts straight to SDSection, so comparing with any other type throws
            // InvalidCastException.
            return Name.CompareTo(((SDSection)other).Name);
        }
        #endregion
        #region Convert Methods
        /// <summary>
        /// BaseMaterial is not touched here. If Rebars or PierSectionPolygons has been set to null,
        /// the foreach throws.
        /// </summary>
        public void ConvertUnits()
        {
            foreach (PierSectionRebar rebar in Rebars)
            {
                rebar.ConvertUnits();
            }

            foreach (PierSectionPolygon polygon in PierSectionPolygons)
            {
                polygon.ConvertUnits();
            }
        }
        #endregion

        #region Constructors
        public SDSection()
        {
            _rebars = new List<PierSectionRebar>();
            _pierSectionPolygons = new List<PierSectionPolygon>();
        }
        #endregion

        public override string ToString()
        {
            // base.ToString() is object's default, the full type name, giving for example "P1
            // BuildingModel.Section.SDSection".
            return _name + " " + base.ToString();
        }
    }
}
