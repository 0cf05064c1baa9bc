/*
 * Confinement rebar pattern that adds spacing, a circular confinement type code and an error text.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public class ConfinementRebarPattern : RebarPattern
    {
        public double Spacing { get; set; }
        public int CircularConfinementType { get; set; }
        public string Error { get; set; }
    }
}
