/*
 * Pier overwrite that adds bottom and top sections and a check-or-design choice to the inherited
 * pier settings. The sections start null and CheckDesign starts at its enum's zero value.
 */
using BuildingModel.Section;

namespace BuildingModel.Overwrite
{
    public class PierOverwriteGeneral : CommonPierOverwrite, IPierOverwrite
    {
        public SDSection SectionBottom { get => _sectionBottom; set => _sectionBottom = value; }
        public SDSection SectionTop { get => _sectionTop; set => _sectionTop = value; }
        public eCheckDesign CheckDesign { get => _checkDesign; set => _checkDesign = value; }

        private SDSection _sectionBottom;
        private SDSection _sectionTop;
        private eCheckDesign _checkDesign;
        public PierOverwriteGeneral():base()
        {

        }
    }
}
