/*
 * Color methods numbered upward from 192: ByBlock is 193, ByColor 194.
 */
namespace NorreLia.Application
{
    public enum ColorMethod
    {
        ByLayer = 192,

        ByBlock,

        ByColor
    }
}
