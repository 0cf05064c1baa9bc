/*
 * Dimension kinds Aligned, Rotated and Angular, numbered 0 to 2.
 */
namespace NorreLia.Application
{
    public enum DimensionType
    {
        Aligned,

        Rotated,

        Angular
    }
}
