/*
 * Seven named colors numbered 0 (Black) to 6 (Magenta).
 */
namespace NorreLia.Application
{
    public enum ColorName
    {
        Black,

        Red,

        Yellow,

        Green,

        Cyan,

        Blue,

        Magenta
    }
}
