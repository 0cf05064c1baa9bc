/*
 * Plain data holder with no behavior of its own: it groups a rebar mesh, a rebar count, a list of
 * design cross sections and a rebar position.
 */
using NorreLia.Common.Core.Slab.ModelingTools;
using System.Collections.Generic;

namespace NorreLia.Core.ModelingTools
{
    public class DesignDraft
    {
        public RebarMesh RebarMesh;
        public int RebarQuantity;
        public List<NorreLia.Core.Slab.ModelingTools.DesignCrossSection> DesignCrossSections;
        public RebarPosition RebarPosition;
    }
}
