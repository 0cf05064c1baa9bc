using BuildingModel.Geometry;
using BuildingModel.UnitConvertion;
using UnitsNet.Units;
using static BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Section
{
    /// <summary>
    /// One reinforcing bar placed at a point of a wall section, with bar size and steel material
    /// held separately.
    /// </summary>
    public class PierSectionRebar : IUnitConvertible<PierSectionRebar>
    {
        #region Private Variables

        private string fxc;
        private Point2D fxd;
        private Rebar fxe;
        private BuildingModel.Material.Rebar fxf;

        #endregion

        #region IPierSection

        public string ShapeName { get => fxc; set => fxc = value; }
        public Point2D Location { get => fxd; set => fxd = value; }
        public Rebar Rebar { get => fxe; set => fxe = value; }
        public BuildingModel.Material.Rebar Material { get => fxf; set => fxf = value; }

        #endregion


        #region IUnitConvertible

        /// <summary>
        /// Only the location is scaled; the bar's own diameter and area are left untouched. Scales
        /// in place, so it must run once only.
        /// </summary>
        public void ConvertUnits()
        {
            //convert units
            if (Location != null)
            {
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
