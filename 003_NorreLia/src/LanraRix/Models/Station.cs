/*
 * Describes a building's vertical layout: stations place a section at a location along an element,
 * stories are elevated levels that each own sets of joints, panels, walls, framing and other
 * elements, and the stories set keeps a separate base level.
 */
using LanraRix.Data;

namespace LanraRix.Models
{
    public class Station : Model
    {
        public double Location { get; set; }
        public ElementSection Section { get; set; }
    }

    public class Stations : Set<Station>
    { }

    public class Base : StoryBase
    { }

    public class Story : StoryBase
    {
        public double Height { get; set; }
        public Joints Joints { get; set; }
        public Panels Panels { get; set; }
        public Openings Openings { get; set; }
        public Meshes Meshes { get; set; }
        public Walls Walls { get; set; }
        public Beams Beams { get; set; }
        public Columns Columns { get; set; }
        public Braces Braces { get; set; }
        public Edges Edges { get; set; }

        /// <summary>
        /// Every set starts empty rather than null, so callers can add elements to a new story
        /// right away.
        /// </summary>
        public Story()
        {
            Joints = new Joints();
            Panels = new Panels();
            Openings = new Openings();
            Meshes = new Meshes();
            Walls = new Walls();
            Beams = new Beams();
            Columns = new Columns();
            Braces = new Braces();
            Edges = new Edges();
        }
    }

    public class Stories : Set<Story>
    {
        public Base Base { get; set; }
    }

    public abstract class StoryBase : StructureElement
    {
        public double Elevation { get; set; }
    }
}
