/*
 * Describes a section whose properties vary along its length as a set of segments, each linking a
 * From and To section with a length, a length type, and EI22 and EI33 variations.
 */
using LanraRix.Data;

namespace LanraRix.Models
{
    public class NonprismaticSection : ElementSection
    {
        public NonprismaticSegments Segments;

        public NonprismaticSection()
        {
            // A new section starts with an empty Segments set, not null.
            Segments = new NonprismaticSegments();
        }
    }

    public class NonprismaticSegment : Model
    {
        public ElementSection From { get; set; }

        public ElementSection To { get; set; }
        
        public double Length { get; set; }

        public AbsoluteOrRelative LengthType { get; set; }

        public Variation EI22 { get; set; }

        public Variation EI33 { get; set; }
    }

    public class NonprismaticSegments : Set<NonprismaticSegment>
    {

    }
}
