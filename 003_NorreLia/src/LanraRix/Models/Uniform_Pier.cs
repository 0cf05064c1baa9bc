
/*
 * Declares a pier rebar layout with corner and edge bars, spacing and clear cover, plus unknown,
 * wall-design and wall section types with no added members.
 */
namespace LanraRix.Models
{
    public class UniformPierSectionRebarSchema : CheckDesignRebarSchema
    {
        public Rebar Corner { get; set; }
        public Rebar Edge { get; set; }
        public double Spacing { get; set; }
        public double ClearCover { get; set; }
    }

    public class UnknownSection : ElementSection
    { }

    public class WallDesignSection : SectionBase
    { }

    public class WallSection : SlabSection
    { }
}
