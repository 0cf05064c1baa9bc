/*
 * Holds the minimum path length below which RebarPath discards a rebar.
 */
namespace NorreLia.Core.Slab.ModelingTools
{
    static class RebarSettings
    {
        internal static double MinLength = 0.1;
    }
}
