/*
 * Text alignment codes numbered from 1 (TopLeft) up to 24 (TopMid); zero, the default value, names
 * no member.
 */
namespace NorreLia.Application
{
    public enum Align
    {
        TopLeft = 1,

        TopCenter,

        TopRight,

        MiddleLeft,

        MiddleCenter,

        MiddleRight,

        BottomLeft,

        BottomCenter,

        BottomRight,

        BaseLeft,

        BaseCenter,

        BaseRight,

        BaseAlign,

        BottomAlign,

        MiddleAlign,

        TopAlign,

        BaseFit,

        BottomFit,

        MiddleFit,

        TopFit,

        BaseMid,

        BottomMid,

        MiddleMid,

        TopMid
    }
}
