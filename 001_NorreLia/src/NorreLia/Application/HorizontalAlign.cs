/*
 * Horizontal alignments numbered 0 (Left) to 5 (Fit).
 */
namespace NorreLia.Application
{
    public enum HorizontalAlign
    {
        Left,

        Center,

        Right,

        Align,

        Middle,

        Fit
    }
}
