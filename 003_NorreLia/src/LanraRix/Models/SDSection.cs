/*
 * Defines a wall design section type, its set, and a rebar schema pairing each Rebar with a
 * location Point.
 */
using LanraRix.Data;
using LanraRix.Geometry;

namespace LanraRix.Models
{
    public class SDSection : WallDesignSection { }

    public class SDSections : Set<SDSection> { }

    public class SDSectionRebarSchema : CheckDesignRebarSchema
    {
        public Couple<Rebar, Point> RebarLocation { get; set; }

        public SDSectionRebarSchema()
        {
            // Starts empty so new schemas have a usable RebarLocation.
            RebarLocation = new Couple<Rebar, Point>();
        }
    }
}
