/*
 * Holds a named set of area sections and picks a starting section for auto-selection. If no
 * section has been set, the middle section by thickness is chosen on first read and cached.
 */
using System.Collections.Generic;
using System.Linq;

namespace BuildingModel.Section
{
    public class AreaAutoSelectList
    {
        private string _name;
        private List<IAreaSection> _sections;
        private IAreaSection _startingSection;

        public AreaAutoSelectList()
        {
            _sections = new List<IAreaSection>();
            _startingSection = null;
        }

        public string Name { get => _name; set => _name = value; }
        public List<IAreaSection> Sections { get => _sections; set => _sections = value; }
        /// <summary>
        /// Reads back an explicit value if one was set. Otherwise it sorts by thickness and takes
        /// index count / 2, the upper-middle for even counts. For example, thicknesses 100, 150,
        /// 200, 250 give index 2, so 200. An empty list returns null and caches nothing.
        /// </summary>
        public IAreaSection StartingSection
        {
            get
            {
                if (_startingSection != null)
                {
                    return _startingSection;
                }
                else
                {
                    if (Sections.Count == 0)
                    {
                        return null;
                    }
                    List<IAreaSection> sortedSections = Sections.OrderBy(s => s.Thickness).ToList();
                    int count = sortedSections.Count;
                    _startingSection = sortedSections[count / 2];
                    return _startingSection;
                }
            }
            set { _startingSection = value; }
        }

        public override string ToString()
        {
            // Since the base is object, this gives the name followed by the type name.
            return Name + " " + base.ToString();
        }
    }
}
