/*
 * Keeps a named list of frame sections for automatic selection, along with a design type and a
 * starting section. Unless one is assigned, the starting section is chosen the first time it is
 * read, as the middle section by area, and is cached after that.
 */
using System.Collections.Generic;
using System.Linq;
namespace BuildingModel.Section
{
    public class FrameAutoSelectList
    {
        public string Name { get; set; }
        public List<IFrameSection> Sections { get; set; }
        public eDesignType DesignType { get; set; }

        private IFrameSection _startingSection;
        /// <summary>
        /// Example: areas 1, 2, 3, 4 sort to that order, and Count/2 = 2 picks area 3; with five
        /// sections, index 2 is the true median. Once the section is cached, later changes to
        /// Sections do not change it. Assigning null starts the lazy pick again.
        /// </summary>
        public IFrameSection StartingSection
        {
            get
            {
                if (_startingSection != null)
                    return _startingSection;

                if (Sections.Count == 0)
                    return null;
                var s = Sections.OrderBy(x=>x.Area).ToList();
                var sIndex = s.Count;
                _startingSection = s[sIndex/2];
                return _startingSection;
            }
            set
            {
                _startingSection = value;
            }
        }

        public override string ToString()
        {
            return Name + " " + base.ToString();
        }

        public FrameAutoSelectList()
        {
            Sections = new List<IFrameSection>();
            _startingSection = null;
        }
    }
}
