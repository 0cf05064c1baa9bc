/*
 * Holds a whole structural building model in memory: stories with their nodes and elements,
 * materials, sections, load definitions, analysis settings and imported analysis results.
 * CalculateModes reads the per-mode cumulative mass ratios in ModalParticipationMassRatios and
 * sorts modes into X, Y or torsional families. For each kept mode, CalculateShapeMode builds a
 * normalized shape from the story displacements in BuildingModes, so both lists must be filled
 * before the call. Story navigation orders stories by elevation, and FindNodeFromStoryToBase uses
 * it to search downward for a node label. ConvertUnits walks the collections and converts each
 * item in place through its concrete type.
 */
using BuildingModel.Assignments;
using BuildingModel.Codes;
using BuildingModel.Loads;
using BuildingModel.Section;
using System.Collections.Generic;
using System.Linq;

using UnitsNet.Units;
using UnitsNet;
using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using System;
using BuildingModel.AnalysisResult;


namespace BuildingModel.Structure
{
    /// <summary>
    /// Unit conversion works in place through ConvertUnits; the cloning variant of the interface is
    /// not available and throws.
    /// </summary>
    public class Building : IUnitConvertible<Building>
    {
        #region Fields
        List<Story> _stories;
        List<IMaterial> _materials;
        List<IFrameSection> _frameSections;
        List<Node> _nodes;
        /// <summary>
        /// Written out in full because both BuildingModel.Section and BuildingModel.Material
        /// declare a Rebar type and both namespaces are imported.
        /// </summary>
        List<BuildingModel.Section.Rebar> _rebars;
        List<IAreaSection> _areaSections;
        List<ILoadPattern> _loadPatterns;
        List<ILoadCase> _loadCases;
        FrameCode _frameCode;
        ShearwallCode _shearwallCode;
        List<SupportReactions> _supportReactions;
        List<IResponseSpectrumFunction> _responseSpectrumFunctions;
        List<LoadCombination> _loadCombinations;
        List<ShellUniformLoadSet> _shellUniformLoadSets;
        List<ResponseSpectrumBaseReaction> _responseSpectrumBaseReactions;
        List<BaseReaction> _baseReactions;
        List<ModalParticipationMassRatio> _modalParticipationMassRatios;
        List<ModalLoadParticipationRatio> _modalLoadParticipationRatios;
        List<ModalParticipationFactor> _modalParticipationFactors;

        List<Diaphragm> _diaphragms;
        List<string> _pierNames;
        List<string> _spandrelNames;
        List<FrameAutoSelectList> _frameAutoSelectLists;
        List<AreaAutoSelectList> _areaAutoSelectLists;

        ControlParameters _controlParameters;
        /// <summary>
        /// Unlike the other fields, the mass source, special seismic data, project information and
        /// live load reduction preference get no value in the constructor. They stay null until a
        /// caller sets them.
        /// </summary>
        MassSource _massSource;
        SpecialSeismicData _specialSeismicData;
        AnalysisOption _analysisOption;
        ProjectInformation _projectInformation;
        LiveLoadReductionPreference _liveLoadReductionPreference;
        List<SDSection> _sdSections;
        List<BuildingMode> _buildingModes;
        List<Mode> _modes;
        #endregion

        /// <summary>
        /// Each collection starts empty, so the loops in ConvertUnits and CalculateModes run on a
        /// new Building without null checks, as long as no setter later assigns null.
        /// </summary>
        public Building()
        {
            _stories = new List<Story>();
            _materials = new List<IMaterial>();
            _frameSections = new List<IFrameSection>();
            _nodes = new List<Node>();
            _rebars = new List<BuildingModel.Section.Rebar>();
            _areaSections = new List<IAreaSection>();
            _loadPatterns = new List<ILoadPattern>();
            _loadCases = new List<ILoadCase>();
            _frameCode = new FrameCode();
            _shearwallCode = new ShearwallCode();
            _supportReactions = new List<SupportReactions>();
            _responseSpectrumFunctions = new List<IResponseSpectrumFunction>();
            _loadCombinations = new List<LoadCombination>();
            _shellUniformLoadSets = new List<ShellUniformLoadSet>();
            _responseSpectrumBaseReactions = new List<ResponseSpectrumBaseReaction>();
            _baseReactions = new List<BaseReaction>();
            _modalParticipationMassRatios = new List<ModalParticipationMassRatio>();
            _modalLoadParticipationRatios = new List<ModalLoadParticipationRatio>();
            _modalParticipationFactors = new List<ModalParticipationFactor>();
            _diaphragms = new List<Diaphragm>();
            _pierNames = new List<string>();
            _spandrelNames = new List<string>();
            _frameAutoSelectLists = new List<FrameAutoSelectList>();
            _areaAutoSelectLists = new List<AreaAutoSelectList>();
            _controlParameters = new ControlParameters();
            _analysisOption = new AnalysisOption();
            _sdSections = new List<SDSection>();
            _buildingModes = new List<BuildingMode>();
            _modes = new List<Mode>();
        }

        #region Public properties

        /// <summary>
        /// Setters replace the list reference itself, so a caller still holding the old list no
        /// longer sees the building's contents.
        /// </summary>
        public List<Story> Stories { get => _stories; set => _stories = value; }
        public List<IMaterial> Materials { get => _materials; set => _materials = value; }
        public List<IFrameSection> FrameSections { get => _frameSections; set => _frameSections = value; }
        public List<Node> Nodes { get => _nodes; set => _nodes = value; }
        public List<BuildingModel.Section.Rebar> Rebars { get => _rebars; set => _rebars = value; }
        public List<IAreaSection> AreaSections { get => _areaSections; set => _areaSections = value; }
        public List<ILoadPattern> LoadPatterns { get => _loadPatterns; set => _loadPatterns = value; }
        public List<ILoadCase> LoadCases { get => _loadCases; set => _loadCases = value; }
        public FrameCode FrameCode { get => _frameCode; set => _frameCode = value; }
        public ShearwallCode ShearwallCode { get => _shearwallCode; set => _shearwallCode = value; }
        public List<SupportReactions> SupportReactions { get => _supportReactions; set => _supportReactions = value; }
        public List<IResponseSpectrumFunction> ResponseSpectrumFunctions { get => _responseSpectrumFunctions; set => _responseSpectrumFunctions = value; }
        public List<LoadCombination> LoadCombinations { get => _loadCombinations; set => _loadCombinations = value; }
        public List<ResponseSpectrumBaseReaction> ResponseSpectrumBaseReactions { get => _responseSpectrumBaseReactions; set => _responseSpectrumBaseReactions = value; }
        public List<ModalParticipationMassRatio> ModalParticipationMassRatios { get => _modalParticipationMassRatios; set => _modalParticipationMassRatios = value; }
        public List<ModalLoadParticipationRatio> ModalLoadParticipationRatios { get => _modalLoadParticipationRatios; set => _modalLoadParticipationRatios = value; }
        public List<ModalParticipationFactor> ModalParticipationFactors { get => _modalParticipationFactors; set => _modalParticipationFactors = value; }

        public List<Diaphragm> Diaphragms { get => _diaphragms; set => _diaphragms = value; }
        public List<string> PierNames { get => _pierNames; set => _pierNames = value; }
        public List<string> SpandrelNames { get => _spandrelNames; set => _spandrelNames = value; }
        public ControlParameters ControlParameters { get => _controlParameters; set => _controlParameters = value; }
        /// <summary>
        /// Controlling definition and check for mass
        /// </summary>
        public MassSource MassSource { get => _massSource; set => _massSource = value; }
        public SpecialSeismicData SpecialSeismicData { get => _specialSeismicData; set => _specialSeismicData = value; }
        public AnalysisOption AnalysisOption { get => _analysisOption; set => _analysisOption = value; }
        public ProjectInformation ProjectInformation { get => _projectInformation; set => _projectInformation = value; }
        public LiveLoadReductionPreference LiveLoadReductionPreference { get => _liveLoadReductionPreference; set => _liveLoadReductionPreference = value; }
        public List<BuildingMode> BuildingModes { get => _buildingModes; set => _buildingModes = value; }
        public List<Mode> Modes { get => _modes; set => _modes = value; }
        public List<SDSection> SdSections { get => _sdSections; set => _sdSections = value; }
        public List<ShellUniformLoadSet> ShellUniformLoadSets { get => _shellUniformLoadSets; set => _shellUniformLoadSets = value; }
        public List<FrameAutoSelectList> FrameAutoSelectLists { get => _frameAutoSelectLists; set => _frameAutoSelectLists = value; }
        public List<AreaAutoSelectList> AreaAutoSelectLists { get => _areaAutoSelectLists; set => _areaAutoSelectLists = value; }
        #endregion
        #region Methods

        /// <summary>
        /// Rebuilds Modes from the mass ratio table, which holds cumulative percentages per mode.
        /// The table needs one entry for each mode number from 1 up to the highest. A mode's own
        /// share is its cumulative value minus that of the previous mode, and the mode is kept only
        /// when one direction clearly dominates.
        /// </summary>
        public void CalculateModes()
        {
            // Without mass ratios there is nothing to classify, and Modes keeps its previous
            // contents.
            if (ModalParticipationMassRatios.Count == 0)
            {
                return;
            }
            List<Mode> modes = new List<Mode>();
            // The highest mode number sets how many modes are visited.
            int numberOfMode = ModalParticipationMassRatios.Select(m => m.Mode).Max();

            double sumUX;
            double sumUY;
            double sumRX;
            double sumRY;
            double sumRZ;

            eModeDirection direction = eModeDirection.UX;

            // Each counter caps its family at three modes and also numbers the modes within that
            // family.
            int checkUX = 0;
            int checkUY = 0;
            int checkRZ = 0;
            // Ensures at most one combined mode is recorded.
            int found = 0;
            for (int i = 1; i <= numberOfMode; i++)
            {
                ModalParticipationMassRatio eigenVector = ModalParticipationMassRatios.Find(m => m.Mode == i);
                Mode mode = new Mode();
                //check vector with high mass participation only 1 direction
                if (found < 1 &&
                    eigenVector.SumUX > 90 &&
                    eigenVector.SumUY > 90 &&
                    eigenVector.SumRZ > 90)
                {
                    // The first mode at which cumulative UX, UY and RZ all pass 90 percent is
                    // stored as a combined mode with direction None. Processing then continues, so
                    // the same mode can also be classified below as a separate Mode object.
                    mode.Direction = eModeDirection.None;
                    double period2 = eigenVector.Period;
                    // Angular frequency is 2π/T and frequency is 1/T; for T = 0.5 s that gives 2
                    // Hz and about 12.57 rad/s.
                    double omega2 = 2 * Math.PI / (period2);
                    double freq2 = 1 / period2;
                    mode.Period = period2;
                    mode.Frequency = freq2;
                    mode.NumberEtabs = i;
                    mode.Omega = omega2;
                    mode.NumberOfDirection = 1;
                    modes.Add(mode);
                    found = 1;
                }
                // After the first mode, the cumulative ratio equals that mode's own share, so no
                // subtraction is needed.
                if (i == 1)
                {
                    sumUX = eigenVector.SumUX;
                    sumUY = eigenVector.SumUY;
                    sumRX = eigenVector.SumRX;
                    sumRY = eigenVector.SumRY;
                    sumRZ = eigenVector.SumRZ;
                }
                else
                {
                    // Turns cumulative values into this mode's share; for example, cumulative UX
                    // of 60 at mode 1 and 75 at mode 2 gives mode 2 a UX share of 15.
                    ModalParticipationMassRatio lastEigenvector = ModalParticipationMassRatios.Find(m => m.Mode == i - 1);
                    sumUX = eigenVector.SumUX - lastEigenvector.SumUX;
                    sumUY = eigenVector.SumUY - lastEigenvector.SumUY;
                    sumRX = eigenVector.SumRX - lastEigenvector.SumRX;
                    sumRY = eigenVector.SumRY - lastEigenvector.SumRY;
                    sumRZ = eigenVector.SumRZ - lastEigenvector.SumRZ;
                }
                double modalParticipationFactor = 0;
                // Only UX, UY and RZ compete for the dominant share; RX and RY serve only as extra
                // conditions in the coupled branches.
                List<double> listSums = new List<double>() { sumUX, sumUY, sumRZ };
                double maxSum = listSums.Max();
                double factor = 0.8;
                // The threshold is 80 percent of the largest share. For shares UX 50, UY 2 and RZ
                // 45, the maximum is 50 and the threshold is 40, so UX and RZ both qualify.
                double massCheck = maxSum * factor;
                // A fresh object keeps the combined mode already added separate from this
                // classification.
                mode = new Mode();
                // A mode in which both UX and UY reach the threshold matches no branch and is not
                // recorded.
                if (sumUX < massCheck || sumUY < massCheck)
                {
                    // When translation and torsion both reach the threshold, the X family also
                    // requires RY above the threshold. If RY falls short, the mode is dropped
                    // outright rather than tried against the later branches. In the example above
                    // (UX 50, RZ 45, threshold 40), the mode is kept as UX only if RY exceeds 40.
                    if (sumUX >= massCheck && sumRZ >= massCheck && checkUX < 3)
                    {
                        if (sumRY > massCheck)
                        {
                            direction = eModeDirection.UX;
                            checkUX++;
                            mode.NumberOfDirection = checkUX;
                            modalParticipationFactor = eigenVector.UX;
                        }
                        else continue;
                    }
                    else if (sumUY >= massCheck && sumRZ >= massCheck && checkUY < 3)
                    {
                        // Mirrors the coupled X case: coupled Y translation with torsion also
                        // requires the RX share above the threshold.
                        if (sumRX > massCheck)
                        {
                            direction = eModeDirection.UY;
                            checkUY++;
                            mode.NumberOfDirection = checkUY;
                            modalParticipationFactor = eigenVector.UY;
                        }
                        else continue;
                    }
                    else if (sumUX >= massCheck && checkUX < 3)
                    {
                        // Pure X translation: only UX reaches the threshold, or the coupled branch
                        // was skipped because the UX family already has three modes.
                        direction = eModeDirection.UX;
                        checkUX++;
                        mode.NumberOfDirection = checkUX;
                        modalParticipationFactor = eigenVector.UX;
                    }
                    else if (sumUY >= massCheck && checkUY < 3)
                    {
                        direction = eModeDirection.UY;
                        checkUY++;
                        mode.NumberOfDirection = checkUY;
                        modalParticipationFactor = eigenVector.UY;
                    }
                    else if (sumRZ >= massCheck && checkRZ < 3)
                    {
                        // Torsional mode: RZ dominates and neither translation reached the
                        // threshold.
                        direction = eModeDirection.RZ;
                        checkRZ++;
                        mode.NumberOfDirection = checkRZ;
                        modalParticipationFactor = eigenVector.RZ;
                    }
                    else
                    {
                        // No direction dominates, or the dominant family already holds three
                        // modes, so this mode is left out.
                        continue;
                    }
                    double period = eigenVector.Period;
                    double omega = 2 * Math.PI / (period);
                    double freq = 1 / period;
                    mode.Direction = direction;
                    mode.Period = period;
                    mode.Frequency = freq;
                    mode.NumberEtabs = i;
                    mode.Omega = omega;
                    mode.ParticipationFactor = modalParticipationFactor;
                    // The shape comes from the story displacements of the same mode number in the
                    // chosen direction.
                    mode.ShapeMode = CalculateShapeMode(i, direction);
                    modes.Add(mode);
                }
            }
            // The classified list replaces any earlier Modes.
            Modes = modes;
        }
        /// <summary>
        /// Shape of mode normalized to unit
        /// </summary>
        /// <param name="i"></param>
        /// <param name="direction"></param>
        /// <returns>A list of normalized displacement</returns>
        List<double> CalculateShapeMode(int i, eModeDirection direction)
        {
            // Keyed by story elevation, so values come out ordered from the lowest story to the
            // highest. Two entries for one mode at the same elevation make Add throw
            // ArgumentException.
            SortedList<double, double> list = new SortedList<double, double>();
            List<BuildingMode> buildingModes = BuildingModes.FindAll(b => b.Mode == i);
            foreach (BuildingMode item in buildingModes)
            {
                Story Story = item.Story;
                double elevation = Story.Elevation;
                double U;
                if (direction == eModeDirection.UX)
                {
                    U = item.UX;
                }
                else if (direction == eModeDirection.UY)
                {
                    U = item.UY;
                }
                else
                {
                    // Any direction other than UX or UY takes the UZ value.
                    U = item.UZ;
                }

                list.Add(elevation, U);
            }
            // Normalizes by the value at the highest elevation, not by the largest magnitude. For
            // example, values 0.1, 0.3 and 0.4 become 0.25, 0.75 and 1. With no story
            // displacements for the mode, Last throws InvalidOperationException.
            double Umax = list.Last().Value;

            List<double> shapeMode = list.Values.ToList();
            for (int j = 0; j < shapeMode.Count; j++)
            {
                shapeMode[j] = shapeMode[j] / Umax;
            }

            return shapeMode;
        }
        /// <summary>
        /// find a node existing in Stories
        /// </summary>
        /// <param name="nodeUniqueName"></param>
        /// <returns></returns>
        public Node FindNodeFromStories(string nodeUniqueName)
        {
            // Searches story by story in list order and returns the first node whose UniqueName
            // matches, or null. Only story nodes are searched, not the building-level Nodes list.
            foreach (var story in Stories)
            {
                Node node = story.Nodes.Find(n => n.UniqueName == nodeUniqueName);
                if (node != null) { return node; }
            }
            return null;
        }
        #endregion
        #region Unit Convertion

        /// <summary>
        /// Converts each item in place. Type checks send materials, frame sections, area sections
        /// and load patterns to their concrete ConvertUnits, and an item of any other class is
        /// passed over. Calling this twice converts values twice.
        /// </summary>
        public void ConvertUnits()
        {
            foreach (Story story in Stories)
            {
                story.ConvertUnits();
            }
            foreach (IMaterial material in Materials)
            {
                // Here Rebar is the material type, not the section type stored in Rebars.
                if (material is Concrete) (material as Concrete).ConvertUnits();
                else if (material is Steel) (material as Steel).ConvertUnits();
                else if (material is BuildingModel.Material.Rebar) (material as BuildingModel.Material.Rebar).ConvertUnits();
            }
            foreach (IFrameSection frameSection in FrameSections)
            {
                if (frameSection is RectangleBeam) (frameSection as RectangleBeam).ConvertUnits();
                else if (frameSection is RectangleColumn) (frameSection as RectangleColumn).ConvertUnits();
                else if (frameSection is CircleColumn) (frameSection as CircleColumn).ConvertUnits();
            }
            foreach (Node node in Nodes)
            {
                node.ConvertUnits();
            }

            foreach (IAreaSection areaSection in AreaSections)
            {
                if (areaSection is Drop) (areaSection as Drop).ConvertUnits();
                else if (areaSection is FilledDeck) (areaSection as FilledDeck).ConvertUnits();
                else if (areaSection is Ribbed) (areaSection as Ribbed).ConvertUnits();
                else if (areaSection is Slab) (areaSection as Slab).ConvertUnits();
                else if (areaSection is SolidSlabDeck) (areaSection as SolidSlabDeck).ConvertUnits();
                else if (areaSection is UnfilledDeck) (areaSection as UnfilledDeck).ConvertUnits();
                else if (areaSection is Waffle) (areaSection as Waffle).ConvertUnits();
                else if (areaSection is WallSlabSection) (areaSection as WallSlabSection).ConvertUnits();
            }

            foreach (ILoadPattern loadPattern in LoadPatterns)
            {
                if (loadPattern is UBC94) (loadPattern as UBC94).ConvertUnits();
                else if (loadPattern is UserCoefficient) (loadPattern as UserCoefficient).ConvertUnits();
                else if (loadPattern is UserLoad) (loadPattern as UserLoad).ConvertUnits();
            }

            foreach (SupportReactions item in SupportReactions)
            {
                item.ConvertUnits();
            }
            foreach (ResponseSpectrumBaseReaction item in ResponseSpectrumBaseReactions)
            {
                item.ConvertUnits();
            }
            foreach (ModalParticipationFactor item in ModalParticipationFactors)
            {
                item.ConvertUnits();
            }
            foreach (SDSection item in SdSections)
            {
                item.ConvertUnits();
            }
        }
        public Building ConvertUnitsAndClone(LengthUnit fromLengthUnit, LengthUnit toLengthUnit, ForceUnit fromForceUnit, ForceUnit toForceUnit, TemperatureUnit fromTempUnit, TemperatureUnit toTempUnit)
        {
            // Only in-place conversion through ConvertUnits is offered.
            throw new NotSupportedException();
        }
        #endregion

        public List<Frame> FrameElements
        {
            get
            {
                // A new list is built on each read by joining the frames of every story in Stories
                // order. Adding to or removing from it does not change the stories.
                List<Frame> frames = new List<Frame>();
                foreach (Story story in Stories)
                {
                    frames.AddRange(story.FrameElements);
                }
                return frames;
            }
        }

        public List<Area> AreaElements
        {
            get
            {
                // Built the same way as FrameElements, so changes to the returned list do not
                // reach the stories.
                List<Area> areas = new List<Area>();
                foreach (Story story in Stories)
                {
                    areas.AddRange(story.AreaElements);
                }
                return areas;
            }
        }

        public List<BaseReaction> BaseReactions { get => _baseReactions; set => _baseReactions = value; }

        /// <summary>
        /// Sorts all story elevations, finds the current story's position and returns the story at
        /// the next elevation up. For elevations 0, 3 and 6 with the current story at 3, the result
        /// is the story at 6; from the top story the result is null. With duplicate elevations,
        /// Find returns the first story in list order.
        /// </summary>
        public Story HigherStory(Story currentStory)
        {
            List<double> elevations = Stories.Select(s => s.Elevation).ToList();
            elevations = elevations.OrderBy(e => e).ToList();
            var index = elevations.IndexOf(currentStory.Elevation);
            if (index == elevations.Count - 1) return null;
            Story higherStory = Stories.Find(s => s.Elevation == elevations[index + 1]);
            return higherStory;
        }
        /// <summary>
        /// Steps numbersBelow places down in the sorted elevations. For elevations 0, 3, 6 and 9,
        /// starting at 9 with numbersBelow 2 gives index 3 - 2 = 1, which is the story at 3.
        /// Returns null when fewer than numbersBelow stories lie below.
        /// </summary>
        public Story LowerStory(Story currentStory, int numbersBelow = 1)
        {
            List<double> elevations = Stories.Select(s => s.Elevation).ToList();
            elevations = elevations.OrderBy(e => e).ToList();
            var index = elevations.IndexOf(currentStory.Elevation);
            if (index < numbersBelow) return null;
            Story higherStory = Stories.Find(s => s.Elevation == elevations[index - numbersBelow]);
            return higherStory;
        }
        /// <summary>
        /// Searches the given story for a node with the label, then each lower story in turn. The
        /// loop ends with null once LowerStory reports nothing below the bottom story.
        /// </summary>
        public Node FindNodeFromStoryToBase(Story story, string label)
        {
            Story currentStory = story;
            Node node;
            while (currentStory != null)
            {
                node = currentStory.Nodes.Find(n => n.Label == label);
                if (node != null)
                {
                    return node;
                }
                currentStory = LowerStory(currentStory);
            }
            return null;
        }
        public Node FindNodeFromStoryToBase(string label)
        {
            // Starts from the last story in list order, which is the top only if Stories is stored
            // from bottom to top. An empty Stories makes Last throw.
            return FindNodeFromStoryToBase(Stories.Last(), label);
        }
    }
}
