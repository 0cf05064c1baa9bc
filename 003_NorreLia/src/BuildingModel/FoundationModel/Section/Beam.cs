/*
 * Holds one beam cross-section definition as plain mutable state: a name, a material, a depth with
 * separate top and bottom widths, longitudinal and shear rebar, and top and bottom cover. Each
 * property reads and writes its backing field directly. No property checks its value, so nothing
 * keeps dimensions positive or references non-null.
 */
using BuildingModel.Material;

namespace BuildingModel.FoundationModel.Section
{
    public class Beam
    {
        //Name
        private string _name;
        public string Name { get { return _name; } set { _name = value; } }
        //Material
        private IMaterial _material;
        public IMaterial Material { get { return _material; } set { _material = value; } }
        //Dimension
        private double _depth;
        public double Depth { get { return _depth; } set { _depth = value; } }
        /// <summary>
        /// Top and bottom widths are stored separately, so a section whose width changes over its
        /// depth can be described.
        /// </summary>
        private double _widthTop;
        public double WidthTop { get { return _widthTop; } set { _widthTop = value; } }
        private double _widthBottom;
        public double WidthBottom { get { return _widthBottom; } set { _widthBottom = value; } }
        //Rebar
        private Rebar _rebarMaterialLongitudinal;
        public Rebar RebarMaterialLongitudinal { get { return _rebarMaterialLongitudinal; } set { _rebarMaterialLongitudinal = value; } }
        private Rebar _rebarMaterialShear;
        public Rebar RebarMaterialShear { get { return _rebarMaterialShear; } set { _rebarMaterialShear = value; } }

        private double _coverTop;
        public double CoverTop { get { return _coverTop; } set { _coverTop = value; } }
        private double _coverBottom;
        public double CoverBottom { get { return _coverBottom; } set { _coverBottom = value; } }


        /// <summary>
        /// The constructor sets nothing. References stay null and dimensions stay zero until a
        /// caller assigns them.
        /// </summary>
        public Beam() { }
    }
}
