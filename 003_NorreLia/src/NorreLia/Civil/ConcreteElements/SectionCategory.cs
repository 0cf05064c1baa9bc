/*
 * Categories keep one untyped section array; each subclass hides Sections behind a typed view that
 * casts every element on read, and the column category exposes the same storage under a second
 * name.
 */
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
        /// <summary>
        /// Returns the text "Main", which both subclasses assign as their default Name.
        /// </summary>
        public static string Main { get { return nameof(Main); } }
        protected Section[] _Sections;
        public Section[] Sections
        {
            get
            {
                return _Sections;
            }
        }
        /// <summary>
        /// The sections as the category's own section type; sections never set give an empty
        /// array.
        /// </summary>
        protected T[] SectionsAs<T>() => (_Sections ?? new Section[0]).Cast<T>().ToArray();
    }

    public class BeamSectionCategory : SectionCategory
    {
        public BeamSectionCategory()
        {
            Name = Main;
        }
        /// <summary>
        /// Each read builds a new array through Cast, so replacing items in it leaves the stored
        /// array unchanged, and an element of another section type throws InvalidCastException.
        /// Through a SectionCategory reference, the base Sections returns the stored array itself.
        /// </summary>
        new public BeamSection[] Sections { get { return SectionsAs<BeamSection>(); } set { _Sections = value; } }
    }
    public class ColumnSectionCategory : SectionCategory
    {
        public ColumnSectionCategory()
        {
            Name = Main;
        }
        new public ColumnSectionBase[] Sections { get { return SectionsAs<ColumnSectionBase>(); } set { _Sections = value; } }
        public ColumnSectionBase[] rebarNumberSort;
        /// <summary>
        /// Shares storage with Sections, so setting either one replaces both.
        /// </summary>
        public ColumnSectionBase[] NotSortedSections { get { return SectionsAs<ColumnSectionBase>(); } set { _Sections = value; } }
    }
}
