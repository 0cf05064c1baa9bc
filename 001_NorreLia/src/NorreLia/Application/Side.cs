/*
 * Position relative to a shape: Left is −1, On 0, Right 1, then In through NotDetected.
 */
namespace NorreLia.Application
{
    public enum Side
    {
        Left = -1,

        On,

        Right,

        In,

        Out,

        Ray,

        NotDetected
    }
}
