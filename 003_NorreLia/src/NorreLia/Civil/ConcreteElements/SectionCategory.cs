using NorreLia.Data;
using System.Linq;

namespace NorreLia.Civil.ConcreteElements
{
    public abstract class SectionCategory
    {
        public SectionCategory()
        {
        }
        public string Name { get; set; }
        public static string Main { get { return nameof(Main); } }
        protected Section[] _Sections;
        public Section[] Sections
        {
            get
            {
                return _Sections;
            }
        }
    }

    public class BeamSectionCategory : SectionCategory
    {
        public BeamSectionCategory()
        {
            Name = Main;
        }
        new public BeamSection[] Sections { get { return (_Sections ?? new Section[0]).Cast<BeamSection>().ToArray(); } set { _Sections = value; } }
    }
    public class ColumnSectionCategory : SectionCategory
    {
        public ColumnSectionCategory()
        {
            Name = Main;
        }
        new public ColumnSectionBase[] Sections { get { return (_Sections ?? new Section[0]).Cast<ColumnSectionBase>().ToArray(); } set { _Sections = value; } }
        public ColumnSectionBase[] rebarNumberSort;
        public ColumnSectionBase[] NotSortedSections { get { return (_Sections ?? new Section[0]).Cast<ColumnSectionBase>().ToArray(); } set { _Sections = value; } }
    }
}
