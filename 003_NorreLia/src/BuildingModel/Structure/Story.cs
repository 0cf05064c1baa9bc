/*
 * A story gathers the elements on one level of a building: frame members, area elements, nodes,
 * and the analysis and design results tied to that level, plus a reference to its Building. The
 * constructor starts every list and the floor-area dictionary empty. That lets the aggregate
 * properties, the label lookups and ConvertUnits iterate without null checks, as long as no setter
 * replaces a list with null. FrameElements and AreaElements flatten the typed lists into fresh
 * lists, FindFrameByLabel and FindAreaByLabel search them in a fixed order, and stories sort by
 * Elevation.
 */
using System;
using System.Collections.Generic;
using BuildingModel.AnalysisResult;
using BuildingModel.Section;
using BuildingModel.UnitConvertion;

namespace BuildingModel.Structure
{
    /// <summary>
    /// Represents a story which is one of the stories in a building
    /// </summary>
    public partial class Story : IComparable<Story>, IUnitConvertible<Story>
    {
        private List<Beam> _beams;
        private List<Brace> _braces;
        private List<Column> _columns;
        private double _elevation;
        private double _height;
        private double _liveLoadParticipationFactor;
        private List<NullElement> _nullElements;
        /// <summary>
        /// Holds another story's name as text; nothing here resolves it to a Story object.
        /// </summary>
        private string _similarTo;

        /// <summary>
        /// Left null by the constructor and not visited by ConvertUnits.
        /// </summary>
        private AssembledMass _assembledMass;

        /// <summary>
        /// Reference to the owning building; the constructor leaves it null until a caller sets it.
        /// </summary>
        private Building _building;
        /// <summary>
        /// The center-of-mass and center-of-rigidity nodes are null until assigned; ConvertUnits
        /// converts them only when they are present.
        /// </summary>
        private Node _centerMassNode;
        private CenterMassRigidity _centerMassRigidity;
        private Node _centerRigidityNode;
        private List<Floor> _floors;
        private List<Node> _nodes;
        private List<Opening> _openings;
        private string _name;
        private List<PierElement> _pierElements;
        private List<Ramp> _ramps;
        private List<SpandrelElement> _spandrelElements;

        private List<StoryFrame> _storyFrames;
        private List<StoryForce> _storyForces;
        private List<StoryStiffness> _storyStiffnesses;
        private List<Wall> _walls;
        /// <summary>
        /// Maps each area section to a double area value. The key is the section object itself, so
        /// lookups follow how IAreaSection implements equality.
        /// </summary>
        private Dictionary<IAreaSection, double> _floorArea;
        private List<AutoSeismicLoadToStory> _autoSeismicLoadsToStory;
        private List<Aj> _aj;

        public List<Beam> Beams
        {
            get => _beams;
            set => _beams = value;
        }

        public List<Column> Columns
        {
            get => _columns;
            set => _columns = value;
        }

        public List<Brace> Braces
        {
            get => _braces;
            set => _braces = value;
        }

        public List<NullElement> NullElements
        {
            get => _nullElements;
            set => _nullElements = value;
        }

        public List<Wall> Walls
        {
            get => _walls;
            set => _walls = value;
        }

        public List<Floor> Floors
        {
            get => _floors;
            set => _floors = value;
        }

        public List<Ramp> Ramps
        {
            get => _ramps;
            set => _ramps = value;
        }

        public List<Opening> Openings
        {
            get => _openings;
            set => _openings = value;
        }

        public List<Node> Nodes
        {
            get => _nodes;
            set => _nodes = value;
        }

        #region Analysis Result

        public List<StoryForce> StoryForces
        {
            get => _storyForces;
            set => _storyForces = value;
        }

        public List<StoryStiffness> StoryStiffnesses
        {
            get => _storyStiffnesses;
            set => _storyStiffnesses = value;
        }

        public CenterMassRigidity CenterMassRigidity
        {
            get => _centerMassRigidity;
            set => _centerMassRigidity = value;
        }

        public List<AutoSeismicLoadToStory> AutoSeismicLoadsToStory
        {
            get => _autoSeismicLoadsToStory;
            set => _autoSeismicLoadsToStory = value;
        }

        public List<Aj> Aj
        {
            get => _aj;
            set => _aj = value;
        }

        #endregion

        #region Design Result

        public List<SpandrelElement> SpandrelElements
        {
            get => _spandrelElements;
            set => _spandrelElements = value;
        }

        public List<PierElement> PierElements
        {
            get => _pierElements;
            set => _pierElements = value;
        }
        
        #endregion

        public Node CenterMassNode
        {
            get => _centerMassNode;
            set => _centerMassNode = value;
        }

        public Node CenterRigidityNode
        {
            get => _centerRigidityNode;
            set => _centerRigidityNode = value;
        }
        
        public List<StoryFrame> StoryFrames
        {
            get => _storyFrames;
            set => _storyFrames = value;
        }

        public Dictionary<IAreaSection, double> FloorArea
        {
            get => _floorArea;
            set => _floorArea = value;
        }

        public double LiveLoadParticipationFactor
        {
            get => _liveLoadParticipationFactor;
            set => _liveLoadParticipationFactor = value;
        }

        public Story()
        {
            _beams = new List<Beam>();
            _columns = new List<Column>();
            _braces = new List<Brace>();
            _nullElements = new List<NullElement>();

            _walls = new List<Wall>();
            _floors = new List<Floor>();
            _ramps = new List<Ramp>();
            _openings = new List<Opening>();

            _nodes = new List<Node>();

            //Analysis Result
            _storyForces = new List<StoryForce>();
            _storyStiffnesses = new List<StoryStiffness>();
            _autoSeismicLoadsToStory = new List<AutoSeismicLoadToStory>();
            _aj = new List<Aj>();

            //Design Result
            _spandrelElements = new List<SpandrelElement>();
            _pierElements = new List<PierElement>();

            _storyFrames = new List<StoryFrame>();

            _floorArea = new Dictionary<IAreaSection, double>();
            // Stays at 0.2 unless a caller assigns LiveLoadParticipationFactor; no other code here
            // changes it.
            _liveLoadParticipationFactor = 0.2; // This is an initial value
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public double Height
        {
            get => _height;
            set => _height = value;
        }

        public double Elevation
        {
            get => _elevation;
            set => _elevation = value;
        }

        public string SimilarTo
        {
            get => _similarTo;
            set => _similarTo = value;
        }

        /// <summary>
        /// Gets or sets the story assembled and lumped mass
        /// </summary>
        /// <value>
        /// The assembled mass.
        /// </value>
        public AssembledMass AssembledMass
        {
            get { return _assembledMass; }
            set { _assembledMass = value; }
        }

        public Building Building
        {
            get { return _building; }
            set { _building = value; }
        }

        /// <summary>
        /// Builds a new list on every read, in the order beams, columns, braces, null elements.
        /// Adding to or removing from the result leaves the story's own lists unchanged.
        /// </summary>
        public List<Frame> FrameElements
        {
            get
            {
                List<Frame> allFrames = new List<Frame>();
                allFrames.AddRange(Beams);
                allFrames.AddRange(Columns);
                allFrames.AddRange(Braces);
                allFrames.AddRange(NullElements);

                return allFrames;
            }
        }

        /// <summary>
        /// Follows the same pattern as FrameElements: a fresh list on each read, ordered floors,
        /// walls, ramps, openings.
        /// </summary>
        public List<Area> AreaElements
        {
            get
            {
                List<Area> areas = new List<Area>();
                areas.AddRange(Floors);
                areas.AddRange(Walls);
                areas.AddRange(Ramps);
                areas.AddRange(Openings);
                return areas;
            }
        }

        /// <summary>
        /// Finds the frame object by its label.
        /// </summary>
        public Frame FindFrameByLabel(string label)
        {
            // Searches beams, then columns, then null elements, then braces, and stops at the
            // first match; this differs from the order FrameElements uses. If the same label sits
            // in both Beams and Braces, the beam is returned; if no list holds it, the result is
            // null. Labels are compared with string ==, so the match is ordinal and
            // case-sensitive.
            Frame f = null;
            f = Beams.Find(b => b.Label == label);
            if (f == null)
                f = Columns.Find(c => c.Label == label);
            if (f == null)
                f = NullElements.Find(n => n.Label == label);
            if (f == null)
                f = Braces.Find(n => n.Label == label);
            return f;
        }

        /// <summary>
        /// Finds the area element object by its label.
        /// </summary>
        public Area FindAreaByLabel(string label)
        {
            // Searches floors, walls, openings, then ramps, and returns the first Area whose Label
            // equals the argument, or null when none matches.
            Area a = null;
            a = Floors.Find(f => f.Label == label);
            if (a == null)
                a = Walls.Find(f => f.Label == label);
            if (a == null)
                a = Openings.Find(o => o.Label == label);
            if (a == null)
                a = Ramps.Find(o => o.Label == label);
            return a;
        }

        /// <summary>
        /// Orders by Elevation only, so sorting a building's stories lists them from lowest
        /// elevation first. Two stories at the same elevation compare as 0.
        /// </summary>
        public int CompareTo(Story other)
        {
            return Elevation.CompareTo(other.Elevation);
        }

        /// <summary>
        /// Converts each child in turn and skips null entries inside the lists via ?.; the lists
        /// themselves must be non-null or the foreach throws. Elements and results are converted
        /// before the story's own Height and Elevation.
        /// </summary>
        public void ConvertUnits()
        {
            foreach (var e in Beams) { e?.ConvertUnits(); }
            foreach (var e in Columns) { e?.ConvertUnits(); }
            foreach (var e in Braces) { e?.ConvertUnits(); }
            foreach (var e in Walls) { e?.ConvertUnits(); }
            foreach (var e in Floors) { e?.ConvertUnits(); }
            foreach (var e in Ramps) { e?.ConvertUnits(); }
            foreach (var e in Openings) { e?.ConvertUnits(); }
            foreach (var e in Nodes) { e?.ConvertUnits(); }
            foreach (var e in StoryForces) { e?.ConvertUnits(); }
            CenterMassRigidity?.ConvertUnits();
            foreach (var e in AutoSeismicLoadsToStory) { e?.ConvertUnits(); }
            foreach (var e in PierElements) { e?.ConvertUnits(); }
            foreach (var e in SpandrelElements) { e?.ConvertUnits(); }
            CenterMassNode?.ConvertUnits();
            CenterRigidityNode?.ConvertUnits();

            // Both values are lengths, so they go through UnitConverter with the L format, and
            // each result replaces the stored value.
            Height = UnitConverter.Convert(Height, eUnitConvertionFormat.L);
            Elevation = UnitConverter.Convert(Elevation, eUnitConvertionFormat.L);
        }

        public override string ToString()
        {
            return $"{_name} {base.ToString()}";
        }
    }
}
