/*
 * Sign values: Positive is 1, Negative −1, Neutral 0.
 */
namespace NorreLia.Application
{
    public enum Polar
    {
        Positive = 1,

        Negative = -1,

        Neutral = 0
    }
}
