/*
 * Adds no members to PropertyBase; DesignSegment labels each strip force's design result with one
 * of these.
 */
using NorreLia.Common.PropertyContainers;
using NorreLia.Core.ModelingTools;
using System.Management;
using System.Runtime.CompilerServices;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class ForceDefinition : PropertyBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForceDefinition()
        {

        }
    }
}
