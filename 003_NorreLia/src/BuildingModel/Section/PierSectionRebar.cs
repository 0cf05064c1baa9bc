/*
 * Places a single bar in a pier section with a shape name and a 2D location. The bar size is a
 * Section.Rebar and its steel is a Material.Rebar, which are two distinct types sharing a name.
 * ConvertUnits rescales only the location's coordinates as lengths.
 */
using BuildingModel.Geometry;
using BuildingModel.UnitConvertion;
using UnitsNet.Units;
using static BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Section
{
    public class PierSectionRebar : IUnitConvertible<PierSectionRebar>
    {
        #region Private Variables

        private string _shapeName;
        private Point2D _location;
        private Rebar _rebar;
        private BuildingModel.Material.Rebar _material;

        #endregion

        #region IPierSection

        public string ShapeName { get => _shapeName; set => _shapeName = value; }
        public Point2D Location { get => _location; set => _location = value; }
        public Rebar Rebar { get => _rebar; set => _rebar = value; }
        public BuildingModel.Material.Rebar Material { get => _material; set => _material = value; }

        #endregion


        #region IUnitConvertible

        public void ConvertUnits()
        {
            //convert units
            if (Location != null)
            {
                // Location is optional and is left untouched when null. The bar's diameter and
                // area are not converted here.
                Location.LocX = Convert(Location.LocX, eUnitConvertionFormat.L);
                Location.LocY = Convert(Location.LocY, eUnitConvertionFormat.L);
            }
        }

        #endregion

        #region Overrides
        public override string ToString()
        {
            return ShapeName + " " + base.ToString();
        }

        #endregion
    }
}
