/*
 * Slab sections add a modeling type to panels; Waffle is a ribbed slab.
 */
using System;

namespace LanraRix.Models
{
    public class SlabSection : PanelSection
    {
        public ModelingType Type { get; set; }
    }
    public class Waffle : RibbedBase
    {

    }
}
