/*
 * Vertical alignments numbered 0 (Base) to 3 (Top).
 */
namespace NorreLia.Application
{
    public enum VerticalAlign
    {
        Base,

        Bottom,

        Middle,

        Top
    }
}
