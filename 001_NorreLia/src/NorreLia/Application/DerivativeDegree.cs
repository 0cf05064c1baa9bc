/*
 * Derivative order: First is 0, Second is 1, the default.
 */
namespace NorreLia.Application
{
    public enum DerivativeDegree
    {
        First,

        Second
    }
}
