/*
 * Abstract base for a design code, giving a bending length and an extension length from a
 * diameter, plus a display title.
 */
namespace NorreLia.Core.ModelingTools
{
    public abstract class DesignCode
    {
        public abstract double BendingLength(double diameter);
        public abstract double ExtensionLength(double diameter);
        public abstract string Title { get; }
    }
}
