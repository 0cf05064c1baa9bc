/*
 * Acts as the root container of a foundation model and keeps each kind of definition or element in
 * its own list. The lists cover section and rebar definitions, concrete and rebar materials, soil
 * properties, spring points and lines, load cases, patterns and combinations, design strips, and
 * nodes, beams, columns and slabs. Elements refer to other objects directly; a Structure.Slab, for
 * example, holds its Node objects, a section and a soil property. Nothing in this class ties those
 * references to the entries of these lists. Keeping them consistent is left to the code that fills
 * the model.
 */
using System.Collections.Generic;
using BuildingModel.FoundationModel.Loads;
using BuildingModel.FoundationModel.LoadAssign;
using BuildingModel.FoundationModel.Section;
using BuildingModel.Loads;
using static System.Net.Mime.MediaTypeNames;
using BuildingModel.Section;
using BuildingModel.FoundationModel.Properties;

namespace BuildingModel.FoundationModel.Structure
{
    public class Foundation
    {

        //SectionDefinitions
        private List<Section.Beam> _beamSections;
        /// <summary>
        /// Section.Beam and the other Section-qualified types are cross-section definitions.
        /// Elements such as the slabs below point at these definitions through their own Section
        /// property.
        /// </summary>
        public List<Section.Beam> BeamSections { get { return _beamSections; } set { _beamSections = value; } }
        private List<Section.Column> _columnSections;
        public List<Section.Column> ColumnSections { get { return _columnSections; } set { _columnSections = value; } }
        private List<Section.Slab> _slabSections;
        public List<Section.Slab> SlabSections { get { return _slabSections; } set { _slabSections = value; } }
        private List<Section.Wall> _wallSections;
        public List<Section.Wall> WallSections { get { return _wallSections; } set { _wallSections = value; } }
        //Rebars
        private List<BuildingModel.Section.Rebar> _rebars;
        /// <summary>
        /// This Rebar is named by its full namespace to keep it apart from the Material.Rebar list
        /// below. Two different Rebar types are in use.
        /// </summary>
        public List<BuildingModel.Section.Rebar> Rebars { get { return _rebars; } set { _rebars = value; } }
        //MaterialDefinitions
        private List<Material.Concrete> _concreteMaterials;
        public List<Material.Concrete> ConcreteMaterials { get { return _concreteMaterials; } set { _concreteMaterials = value; } }
        private List<Material.Rebar> _rebarMaterials;
        public List<Material.Rebar> RebarMaterials { get { return _rebarMaterials; } set { _rebarMaterials = value; } }
        //SoilProperty
        private List<Soil> _soilProperties;
        public List<Soil> SoilProperties { get { return _soilProperties; } set { _soilProperties = value; } }
        //SpringPoints
        private List<SpringPoint> _springPoints;
        public List<SpringPoint> SpringPoints { get { return _springPoints; } set { _springPoints = value; } }
        //SpringLines
        private List<SpringLine> _springLines;
        public List<SpringLine> SpringLines { get { return _springLines; } set { _springLines = value; } }
        //LoadCase_LoadPattern
        private List<ILoadCase> _loadCases;
        /// <summary>
        /// Load cases and patterns are stored through interfaces, so the lists can hold any
        /// implementation side by side.
        /// </summary>
        public List<ILoadCase> LoadCases { get { return _loadCases; } set { _loadCases = value; } }
        private List<ILoadPattern> _loadPatterns;
        public List<ILoadPattern> LoadPatterns { get { return _loadPatterns; } set { _loadPatterns = value; } }
        private List<Loads.Combo> _loadCombinations;
        /// <summary>
        /// Combo is qualified with Loads because two Loads namespaces are imported. The qualifier
        /// picks one of them.
        /// </summary>
        public List<Loads.Combo> LoadCombinations { get { return _loadCombinations; } set { _loadCombinations = value; } }

        //DesignStrips
        private List<DesignStrip> _designStrips;
        public List<DesignStrip> DesignStrips { get { return _designStrips; } set { _designStrips = value; } }

        //Nodes
        private List<Node> _nodes;
        public List<Node> Nodes { get { return _nodes; } set { _nodes = value; } }
        //Beams
        private List<Beam> _beams;
        public List<Beam> Beams { get { return _beams; } set { _beams = value; } }
        //Columns
        private List<Column> _columns;
        public List<Column> Columns { get { return _columns; } set { _columns = value; } }
        //Slabs
        private List<Slab> _slabs;
        /// <summary>
        /// Slab here resolves to the Structure element class in this namespace, not the
        /// Section.Slab definition held in SlabSections.
        /// </summary>
        public List<Slab> Slabs { get { return _slabs; } set { _slabs = value; } }


        //Contructor
        public Foundation()
        {
            // Every list is created empty, so a new model can be filled with Add calls and
            // enumerated without null checks. Any setter can later replace a list, including with
            // null.
            _beamSections = new List<Section.Beam>();
            _columnSections = new List<Section.Column>();
            _slabSections = new List<Section.Slab>();
            _wallSections = new List<Section.Wall>();
            _rebars = new List<BuildingModel.Section.Rebar>();
            _concreteMaterials = new List<Material.Concrete>();
            _rebarMaterials = new List<Material.Rebar>();
            _soilProperties = new List<Soil>();
            _springPoints = new List<SpringPoint>();
            _springLines = new List<SpringLine>();
            _loadCases = new List<ILoadCase>();
            _loadPatterns = new List<ILoadPattern>();
            _loadCombinations = new List<Loads.Combo>();
            _designStrips = new List<DesignStrip>();
            _nodes = new List<Node>();
            _beams = new List<Beam>();
            _columns = new List<Column>();
            _slabs = new List<Slab>();
        }


    }
}
