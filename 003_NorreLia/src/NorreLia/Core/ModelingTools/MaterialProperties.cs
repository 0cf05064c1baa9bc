/*
 * Holds the material strengths and a rebar property list. The constructor sets Fy to 40e6 Pa and
 * Fc to 21e5 Pa, and leaves RebarProperties null.
 */
using NorreLia.Common.Core.Slab.ModelingTools;
using System.Collections.Generic;

namespace NorreLia.Core.ModelingTools
{
    public class MaterialProperties
    {
        public double Fy;
        public double Fc;
        public List<RebarProperties> RebarProperties;

        public MaterialProperties()
        {
            Fy = 40 * 1e6; //Pa
            Fc = 21 * 1e5; //Pa
        }
    }
}
