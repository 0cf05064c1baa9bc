/*
 * Base for concrete sections whose identity is the name: the equality operators, Equals and
 * GetHashCode all compare or hash Name only, and the constructor starts with an empty name and new
 * concrete and steel objects.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public abstract class Section
    {
        public Section()
        {
            Name = string.Empty;
            Concrete = new Concrete();
            LongitudinalRebarMaterial = new Steel();
            ConfinementRebarMaterial = new Steel();
        }
        public string Name { get; set; }
        public abstract double Area { get; }
        public Concrete Concrete { get; set; }
        public Steel LongitudinalRebarMaterial { get; set; }
        public Steel ConfinementRebarMaterial { get; set; }
        public static bool operator ==(Section a, Section b)
        {
            // Two nulls are equal and one null is not; sections of different subclasses with the
            // same name still compare equal.
            if (a is null)
                return b is null;
            else if (b is null)
                return a is null;
            return a.Name == b.Name;
        }
        public static bool operator !=(Section a, Section b)
        {
            return !(a == b);
        }
        public override bool Equals(object obj)
        {
            var p = obj as Section;
            // Uses the overloaded operator, so a non-Section object reaches the null branch and
            // returns false.
            if (p == null)
                return false;
            return this == p;
        }
        public override int GetHashCode()
        {
            // Hashes Name to match equality, so Name must not change while the section is a
            // dictionary key or set member.
            return Name == null ? 0 : Name.GetHashCode();
        }
    }
}
