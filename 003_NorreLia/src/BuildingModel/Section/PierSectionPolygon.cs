/*
 * Pairs a shape name and a material with a polygon outline for a pier section. ConvertUnits
 * rescales every point of that polygon in place, passing each X and Y through
 * UnitConverter.Convert with the length format. Each call applies Convert again to the values the
 * points currently hold.
 */
using BuildingModel.Geometry;
using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using UnitsNet.Units;
using static BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Section
{
    public class PierSectionPolygon : IUnitConvertible<PierSectionPolygon>
    {
        #region Private Variables

        private string _shapeName;
        private Polygon _polygon;
        private IMaterial _material;

        #endregion

        #region IPierSection
        public string ShapeName { get => _shapeName; set => _shapeName = value; }
        public Polygon Polygon { get => _polygon; set => _polygon = value; }
        public IMaterial Material { get => _material; set => _material = value; }

        #endregion

        #region IUnitConvertible

        /// <summary>
        /// Relies on Polygon being non-null. The constructor supplies one, but assigning null to
        /// Polygon makes this loop throw.
        /// </summary>
        public void ConvertUnits()
        {
            //convert units
            foreach (var v in Polygon.Points)
            {
                v.LocX = Convert(v.LocX, eUnitConvertionFormat.L);
                v.LocY = Convert(v.LocY, eUnitConvertionFormat.L);
            }
        }
        #endregion

        #region Constructor

        public PierSectionPolygon()
        {
            Polygon = new Polygon();
            Material = null;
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
