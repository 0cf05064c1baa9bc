/*
 * Pier overwrite for a uniform layout: end corner and edge rebar with edge spacing, cover,
 * material and design check mode, plus flags marking the rebars and material as
 * program-calculated.
 */
using BuildingModel.Section;
using BuildingModel.Material;

namespace BuildingModel.Overwrite
{
    public class PierOverwriteUniform : CommonPierOverwrite, IPierOverwrite
    {
        public bool EndCornerRebarProgramCalculated { get; set; }
        public bool EdgeRebarProgramCalculated { get; set; }
        public bool MaterialProgramCalculated { get; set; }
        /// <summary>
        /// Qualified because both the Section and Material namespaces are imported, and Material
        /// also defines a Rebar class.
        /// </summary>
        public Section.Rebar EndCornerRebar { get; set; }
        public Section.Rebar EdgeRebar { get; set; }
        public double EdgeRebarSpacing { get; set; }
        public IMaterial Material { get; set; }
        public eCheckDesign CheckDesign { get; set; }
        public double Cover { get; set; }
    }
}
