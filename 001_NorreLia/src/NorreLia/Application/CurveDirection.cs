/*
 * Curve direction as a sign: CW is 1, CCW −1 and Neutral 0.
 */
namespace NorreLia.Application
{
    public enum CurveDirection
    {
        CW = 1,

        CCW = -1,

        Neutral = 0
    }
}
