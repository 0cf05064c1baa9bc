namespace NorreLia.Civil.ConcreteElements
{
    /// <summary> 
    /// A simple class representing a deck
    /// </summary>
    public class Deck
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Deck"/> class.
        /// </summary>
        public Deck()
        {
        }
        /// <summary>
        /// Name of Deck
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The depth of the concrete slab (in meters)
        /// </summary>
        public double tc { get; set; }
        /// <summary>
        /// Height of a rib (in)
        /// </summary>
        public double hr { get; set; }
        /// <summary>
        /// Average width of a rib (in)
        /// </summary>
        public double wr { get; set; }
        /// <summary>
        /// Spacing of ribs (in)
        /// </summary>
        public double Sr { get; set; }
        /// <summary>
        /// Depth of a composite deck to the neutral axis of the steel sheet (in)
        /// </summary>
        public double D { get; set; }
        /// <summary>
        /// Thickness of a flat-rolled steel sheet (in)
        /// </summary>
        public double hs { get; set; }
        /// <summary>
        /// Ultimate reaction of a single stud (kip)
        /// </summary>
        public double Fu { get; set; }
        /// <summary>
        /// Concrete Material
        /// </summary>
        public Concrete Material { get; set; }
    }
}
