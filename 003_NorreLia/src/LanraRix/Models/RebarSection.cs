/*
 * Base rebar section type and a set that collects such sections.
 */
using LanraRix.Data;
namespace LanraRix.Models
{
    public class RebarSection : SectionBase { }

    public class RebarSections : Set<RebarSection> { }
}
