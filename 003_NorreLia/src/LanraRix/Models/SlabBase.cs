/*
 * Slab and RibbedBase share SlabBase's flag for one-way load distribution.
 */
namespace LanraRix.Models
{
    public class RibbedBase : SlabBase { }
    public class Slab : SlabBase { }

    public class SlabBase : SlabSection
    {
        public bool OneWayLoadDistribution { get; set; }
    }
}
