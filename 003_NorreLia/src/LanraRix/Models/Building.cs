/*
 * Building extends Structure with a set of model collections: load patterns, uniform load sets,
 * materials, panel and element sections, slab/deck sections, rebars and stories. The constructor
 * runs the Structure constructor and then gives each collection its own new instance, so each
 * member is non-null on a new object. Each property reads and writes its private field directly,
 * and LoadSets is a public field, so any of them can later be swapped for another instance.
 */
namespace LanraRix.Models
{
    public class Building : Structure
    {
        /// <summary>
        /// Loads patterns
        /// </summary>
        private Loads loads;
        /// <summary>
        /// Uniform LoadSets
        /// </summary>
        public UniformLoadSets LoadSets;
        /// <summary>
        /// Building Materials
        /// </summary>
        private Materials materials;
        /// <summary>
        /// Building Panel Sections
        /// </summary>
        private PanelSections panelSections;
        /// <summary>
        /// Building Element Sections
        /// </summary>
        private ElementSections elementSections;
        /// <summary>
        /// Slab / Deck Sections
        /// </summary>
        private SDSections sdSections;
        /// <summary>
        /// Rebars definition
        /// </summary>
        private Rebars rebars;
        /// <summary>
        /// Model Stories
        /// </summary>
        private Stories stories;

        public Loads Loads
        {
            get => loads; set => loads = value;
        }

        public Materials Materials
        {
            get => materials; set => materials = value;
        }

        public PanelSections PanelSections
        {
            get => panelSections; set => panelSections = value;
        }

        public ElementSections ElementSections
        {
            get => elementSections; set => elementSections = value;
        }

        public SDSections SDSections
        {
            get => sdSections; set => sdSections = value;
        }

        public Rebars Rebars
        {
            get => rebars; set => rebars = value;
        }
        public Stories Stories
        {
            get => stories; set => stories = value;
        }
        /// <summary>
        /// Each new Building creates separate collection instances, so the collections of two newly
        /// built buildings start unshared.
        /// </summary>
        public Building() : base()
        {
            loads = new Loads();
            // LoadSets is assigned here like the private fields, because as a public field it has
            // no initialiser of its own.
            LoadSets = new UniformLoadSets();
            materials = new Materials();
            panelSections = new PanelSections();
            elementSections = new ElementSections();
            sdSections = new SDSections();
            rebars = new Rebars();
            stories = new Stories();
        }
    }
}
