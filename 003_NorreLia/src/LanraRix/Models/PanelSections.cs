/*
 * Builds the section hierarchy for panels, columns and decks: SectionBase carries a Material,
 * PanelSection adds thickness and two rebar materials, and deck types layer shear, rib and deck
 * features on top. Column sections hold a rebar schema plus circular or rectangular dimensions.
 * Constructors create the nested feature objects, so a new instance starts with these members
 * filled in.
 */
using LanraRix.Data;

namespace LanraRix.Models
{
    public class PanelSection : SectionBase
    {
        public double Thickness { get; set; }

        public RebarMaterial Longitudenal { get; set; }

        public RebarMaterial Confinement { get; set; }
    }

    public class PanelSections : Set<PanelSection> { }

    public abstract class SectionBase : NamedElement
    {
        public Material Material { get; set; }
    }

    public class ColumnCircularSection : ColumnSection
    {
        public double Diameter { get; set; }

        /// <summary>
        /// Derived on each read, so it follows Diameter; a Diameter of 0.6 gives 0.3.
        /// </summary>
        public double Radius => Diameter / 2.0;
    }

    public class ColumnRectangularSection : ColumnSection
    {
        public double Width { get; set; }

        public double Depth { get; set; }
    }

    public class ColumnSection : ElementSection
    {
        public ColumnRebarSchema RebarSchema { get; set; }


        public ColumnSection()
        {
            RebarSchema = new ColumnRebarSchema();

        }
    }

    public class Deck : DeckBase
    {
        public ShearFeatures Shear { get; set; }

        public Deck()
        {
            // Runs before the SubDeck constructor, so FilledDeck and UnfilledDeck get Shear, Rib
            // and Deck all populated.
            Shear = new ShearFeatures();
        }
    }

    public class SubDeck : Deck
    {
        public RibFeatures Rib { get; set; }
        public DeckFeatures Deck { get; set; }

        public SubDeck()
        {
            Rib = new RibFeatures();
            Deck = new DeckFeatures();
        }
    }

    public class RibFeatures : Model
    {
        public double Depth { get; set; }

        public double TopWidth { get; set; }

        public double BottomWidth { get; set; }

        public double Spacing { get; set; }
    }

    public class ShearFeatures : Model
    {
        public double StudDiameter { get; set; }

        public double StudHeight { get; set; }

        public double StudTensileStrength { get; set; }
    }
    public class DeckFeatures : Model
    {
        public double ShearThickness { get; set; }

        public double UnitWeight { get; set; }
    }

    /// <summary>
    /// Adds nothing to PanelSection; it only marks the common base of the deck types.
    /// </summary>
    public class DeckBase : PanelSection { }

    public class FilledDeck : SubDeck { }

    public class SolidDeck : Deck { }

    public class UnfilledDeck : SubDeck { }
}
