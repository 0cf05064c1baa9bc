/*
 * Whether intersection extends neither, the first, the second or both operands.
 */
namespace NorreLia.Application
{
    public enum IntersectType
    {
        OnBoth,

        Extend1st,

        Extend2nd,

        ExtendBoth
    }
}
