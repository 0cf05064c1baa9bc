using System.Diagnostics;

namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// The tables of a model of the analysis program, version 9, each with the title of its
    /// table in the exported database.
    /// </summary>
    public class Etabs9
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaAssignmentSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaElementForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaStiffnessModifiers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaUniformLoads;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData assembledPointMasses;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicLoadsToDiaphragms;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicLoadsToStories;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicUBC94;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicUserCoefficient;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicUserLoads;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData beamConnectivityData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData beamDesignForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData beamForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData centerMassRigidity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData columnConnectivityData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData columnDesignForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData columnForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteBeamProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteColumnProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteDesignBeamSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteDesignColumnSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData controlParameters;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData deckSectionProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData diaphragmAssignmentsToPoints;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData diaphragmCMDisplacement;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData diaphragmDrifts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData diaphragmMassData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData floorConnectivityData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData floorMeshOptions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAutoMesh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameDistributedLoads;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameOffsetAssignments;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData framePointLoads;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData framePropertyModifiers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameReleaseAssignments;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionAssignments;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameTCLimitsAssignments;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData groupMassAndWeights;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCombinations;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData massSource;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialListByElementType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialListBySection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialListByStory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalLoadParticipationRatios;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalParticipationFactors;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalParticipationMassRatios;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData nullAreaConnectivityData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData nullLineConnectivityData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData objectsAndElementsAreas;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData overwritesConcreteFrameDesign;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pierDesignForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pierForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pierOverwrites;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pierSectionProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pointAssignmentsSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pointCoordinates;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pointDisplacements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pointDrifts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pointForceLoads;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData prefConcreteFrameDesign;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData prefReinforcementBarSizes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData prefShearwallDesign;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData projectInformation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData rSFunctionUser;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData responseSpectrumCases;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallsSpandrelFlexureData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallsSpandrelShearData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallsUniReinfPierCheckData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellSectionProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData spandrelOverwriteACI;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData staticLoadCases;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyMaterial;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyShears;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData supportReactions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData tributaryAreasAndRLLF;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData wallConnectivityData;

        public TableData AreaAssignmentSummary { get => areaAssignmentSummary; internal set => areaAssignmentSummary = value; }
        public TableData AreaElementForces { get => areaElementForces; internal set => areaElementForces = value; }
        public TableData AreaStiffnessModifiers { get => areaStiffnessModifiers; internal set => areaStiffnessModifiers = value; }
        public TableData AreaUniformLoads { get => areaUniformLoads; internal set => areaUniformLoads = value; }
        public TableData AssembledPointMasses { get => assembledPointMasses; internal set => assembledPointMasses = value; }
        public TableData AutoSeismicLoadsToDiaphragms { get => autoSeismicLoadsToDiaphragms; internal set => autoSeismicLoadsToDiaphragms = value; }
        public TableData AutoSeismicLoadsToStories { get => autoSeismicLoadsToStories; internal set => autoSeismicLoadsToStories = value; }
        public TableData AutoSeismicUBC94 { get => autoSeismicUBC94; internal set => autoSeismicUBC94 = value; }
        public TableData AutoSeismicUserCoefficient { get => autoSeismicUserCoefficient; internal set => autoSeismicUserCoefficient = value; }
        public TableData AutoSeismicUserLoads { get => autoSeismicUserLoads; internal set => autoSeismicUserLoads = value; }
        public TableData BeamConnectivityData { get => beamConnectivityData; internal set => beamConnectivityData = value; }
        public TableData BeamDesignForces { get => beamDesignForces; internal set => beamDesignForces = value; }
        public TableData BeamForces { get => beamForces; internal set => beamForces = value; }
        public TableData CenterMassRigidity { get => centerMassRigidity; internal set => centerMassRigidity = value; }
        public TableData ColumnConnectivityData { get => columnConnectivityData; internal set => columnConnectivityData = value; }
        public TableData ColumnDesignForces { get => columnDesignForces; internal set => columnDesignForces = value; }
        public TableData ColumnForces { get => columnForces; internal set => columnForces = value; }
        public TableData ConcreteBeamProperties { get => concreteBeamProperties; internal set => concreteBeamProperties = value; }
        public TableData ConcreteColumnProperties { get => concreteColumnProperties; internal set => concreteColumnProperties = value; }
        public TableData ConcreteDesignBeamSummary { get => concreteDesignBeamSummary; internal set => concreteDesignBeamSummary = value; }
        public TableData ConcreteDesignColumnSummary { get => concreteDesignColumnSummary; internal set => concreteDesignColumnSummary = value; }
        public TableData ControlParameters { get => controlParameters; internal set => controlParameters = value; }
        public TableData DeckSectionProperties { get => deckSectionProperties; internal set => deckSectionProperties = value; }
        public TableData DiaphragmAssignmentsToPoints { get => diaphragmAssignmentsToPoints; internal set => diaphragmAssignmentsToPoints = value; }
        public TableData DiaphragmCMDisplacement { get => diaphragmCMDisplacement; internal set => diaphragmCMDisplacement = value; }
        public TableData DiaphragmDrifts { get => diaphragmDrifts; internal set => diaphragmDrifts = value; }
        public TableData DiaphragmMassData { get => diaphragmMassData; internal set => diaphragmMassData = value; }
        public TableData FloorConnectivityData { get => floorConnectivityData; internal set => floorConnectivityData = value; }
        public TableData FloorMeshOptions { get => floorMeshOptions; internal set => floorMeshOptions = value; }
        public TableData FrameAssignmentSummary { get => frameAssignmentSummary; internal set => frameAssignmentSummary = value; }
        public TableData FrameAutoMesh { get => frameAutoMesh; internal set => frameAutoMesh = value; }
        public TableData FrameDistributedLoads { get => frameDistributedLoads; internal set => frameDistributedLoads = value; }
        public TableData FrameOffsetAssignments { get => frameOffsetAssignments; internal set => frameOffsetAssignments = value; }
        public TableData FramePointLoads { get => framePointLoads; internal set => framePointLoads = value; }
        public TableData FramePropertyModifiers { get => framePropertyModifiers; internal set => framePropertyModifiers = value; }
        public TableData FrameReleaseAssignments { get => frameReleaseAssignments; internal set => frameReleaseAssignments = value; }
        public TableData FrameSectionAssignments { get => frameSectionAssignments; internal set => frameSectionAssignments = value; }
        public TableData FrameSectionProperties { get => frameSectionProperties; internal set => frameSectionProperties = value; }
        public TableData FrameTCLimitsAssignments { get => frameTCLimitsAssignments; internal set => frameTCLimitsAssignments = value; }
        public TableData GroupMassAndWeights { get => groupMassAndWeights; internal set => groupMassAndWeights = value; }
        public TableData LoadCombinations { get => loadCombinations; internal set => loadCombinations = value; }
        public TableData MassSource { get => massSource; internal set => massSource = value; }
        public TableData MaterialListByElementType { get => materialListByElementType; internal set => materialListByElementType = value; }
        public TableData MaterialListBySection { get => materialListBySection; internal set => materialListBySection = value; }
        public TableData MaterialListByStory { get => materialListByStory; internal set => materialListByStory = value; }
        public TableData MaterialProperties { get => materialProperties; internal set => materialProperties = value; }
        public TableData ModalLoadParticipationRatios { get => modalLoadParticipationRatios; internal set => modalLoadParticipationRatios = value; }
        public TableData ModalParticipationFactors { get => modalParticipationFactors; internal set => modalParticipationFactors = value; }
        public TableData ModalParticipationMassRatios { get => modalParticipationMassRatios; internal set => modalParticipationMassRatios = value; }
        public TableData NullAreaConnectivityData { get => nullAreaConnectivityData; internal set => nullAreaConnectivityData = value; }
        public TableData NullLineConnectivityData { get => nullLineConnectivityData; internal set => nullLineConnectivityData = value; }
        public TableData ObjectsAndElementsAreas { get => objectsAndElementsAreas; internal set => objectsAndElementsAreas = value; }
        public TableData OverwritesConcreteFrameDesign { get => overwritesConcreteFrameDesign; internal set => overwritesConcreteFrameDesign = value; }
        public TableData PierDesignForces { get => pierDesignForces; internal set => pierDesignForces = value; }
        public TableData PierForces { get => pierForces; internal set => pierForces = value; }
        public TableData PierOverwrites { get => pierOverwrites; internal set => pierOverwrites = value; }
        public TableData PierSectionProperties { get => pierSectionProperties; internal set => pierSectionProperties = value; }
        public TableData PointAssignmentsSummary { get => pointAssignmentsSummary; internal set => pointAssignmentsSummary = value; }
        public TableData PointCoordinates { get => pointCoordinates; internal set => pointCoordinates = value; }
        public TableData PointDisplacements { get => pointDisplacements; internal set => pointDisplacements = value; }
        public TableData PointDrifts { get => pointDrifts; internal set => pointDrifts = value; }
        public TableData PointForceLoads { get => pointForceLoads; internal set => pointForceLoads = value; }
        public TableData PrefConcreteFrameDesign { get => prefConcreteFrameDesign; internal set => prefConcreteFrameDesign = value; }
        public TableData PrefReinforcementBarSizes { get => prefReinforcementBarSizes; internal set => prefReinforcementBarSizes = value; }
        public TableData PrefShearwallDesign { get => prefShearwallDesign; internal set => prefShearwallDesign = value; }
        public TableData ProjectInformation { get => projectInformation; internal set => projectInformation = value; }
        public TableData RSFunctionUser { get => rSFunctionUser; internal set => rSFunctionUser = value; }
        public TableData ResponseSpectrumCases { get => responseSpectrumCases; internal set => responseSpectrumCases = value; }
        public TableData ShearwallsSpandrelFlexureData { get => shearwallsSpandrelFlexureData; internal set => shearwallsSpandrelFlexureData = value; }
        public TableData ShearwallsSpandrelShearData { get => shearwallsSpandrelShearData; internal set => shearwallsSpandrelShearData = value; }
        public TableData ShearwallsUniReinfPierCheckData { get => shearwallsUniReinfPierCheckData; internal set => shearwallsUniReinfPierCheckData = value; }
        public TableData ShellSectionProperties { get => shellSectionProperties; internal set => shellSectionProperties = value; }
        public TableData SpandrelOverwriteACI { get => spandrelOverwriteACI; internal set => spandrelOverwriteACI = value; }
        public TableData StaticLoadCases { get => staticLoadCases; internal set => staticLoadCases = value; }
        public TableData StoryData { get => storyData; internal set => storyData = value; }
        public TableData StoryMaterial { get => storyMaterial; internal set => storyMaterial = value; }
        public TableData StoryShears { get => storyShears; internal set => storyShears = value; }
        public TableData SupportReactions { get => supportReactions; internal set => supportReactions = value; }
        public TableData TributaryAreasAndRLLF { get => tributaryAreasAndRLLF; internal set => tributaryAreasAndRLLF = value; }
        public TableData WallConnectivityData { get => wallConnectivityData; internal set => wallConnectivityData = value; }

        public Etabs9()
        {
            areaAssignmentSummary = new TableData { Titles = new[] { "Area Assignment Summary" } };
            areaElementForces = new TableData { Titles = new[] { "Area Element Forces" } };
            areaStiffnessModifiers = new TableData { Titles = new[] { "Area Stiffness Modifiers" } };
            areaUniformLoads = new TableData { Titles = new[] { "Area Uniform Loads" } };
            assembledPointMasses = new TableData { Titles = new[] { "Assembled Point Masses" } };
            autoSeismicLoadsToDiaphragms = new TableData { Titles = new[] { "Auto Seismic Loads To Diaphragms" } };
            autoSeismicLoadsToStories = new TableData { Titles = new[] { "Auto Seismic Loads To Stories" } };
            autoSeismicUBC94 = new TableData { Titles = new[] { "Auto Seismic UBC94" } };
            autoSeismicUserCoefficient = new TableData { Titles = new[] { "Auto Seismic User Coefficient" } };
            autoSeismicUserLoads = new TableData { Titles = new[] { "Auto Seismic User Loads" } };
            beamConnectivityData = new TableData { Titles = new[] { "Beam Connectivity Data" } };
            beamDesignForces = new TableData { Titles = new[] { "Beam Design Forces" } };
            beamForces = new TableData { Titles = new[] { "Beam Forces" } };
            centerMassRigidity = new TableData { Titles = new[] { "Center Mass Rigidity" } };
            columnConnectivityData = new TableData { Titles = new[] { "Column Connectivity Data" } };
            columnDesignForces = new TableData { Titles = new[] { "Column Design Forces" } };
            columnForces = new TableData { Titles = new[] { "Column Forces" } };
            concreteBeamProperties = new TableData { Titles = new[] { "Concrete Beam Properties" } };
            concreteColumnProperties = new TableData { Titles = new[] { "Concrete Column Properties" } };
            concreteDesignBeamSummary = new TableData { Titles = new[] { "Concrete Design Beam Summary" } };
            concreteDesignColumnSummary = new TableData { Titles = new[] { "Concrete Design Column Summary" } };
            controlParameters = new TableData { Titles = new[] { "Control Parameters" } };
            deckSectionProperties = new TableData { Titles = new[] { "Deck Section Properties" } };
            diaphragmAssignmentsToPoints = new TableData { Titles = new[] { "Diaphragm Assignments To Points" } };
            diaphragmCMDisplacement = new TableData { Titles = new[] { "Diaphragm CM Displacement" } };
            diaphragmDrifts = new TableData { Titles = new[] { "Diaphragm Drifts" } };
            diaphragmMassData = new TableData { Titles = new[] { "Diaphragm Mass Data" } };
            floorConnectivityData = new TableData { Titles = new[] { "Floor Connectivity Data" } };
            floorMeshOptions = new TableData { Titles = new[] { "Floor Mesh Options" } };
            frameAssignmentSummary = new TableData { Titles = new[] { "Frame Assignment Summary" } };
            frameAutoMesh = new TableData { Titles = new[] { "Frame Auto Mesh" } };
            frameDistributedLoads = new TableData { Titles = new[] { "Frame Distributed Loads" } };
            frameOffsetAssignments = new TableData { Titles = new[] { "Frame Offset Assignments" } };
            framePointLoads = new TableData { Titles = new[] { "Frame Point Loads" } };
            framePropertyModifiers = new TableData { Titles = new[] { "Frame Property Modifiers" } };
            frameReleaseAssignments = new TableData { Titles = new[] { "Frame Release Assignments" } };
            frameSectionAssignments = new TableData { Titles = new[] { "Frame Section Assignments" } };
            frameSectionProperties = new TableData { Titles = new[] { "Frame Section Properties" } };
            frameTCLimitsAssignments = new TableData { Titles = new[] { "Frame TC Limits Assignments" } };
            groupMassAndWeights = new TableData { Titles = new[] { "Group Mass And Weights" } };
            loadCombinations = new TableData { Titles = new[] { "Load Combinations" } };
            massSource = new TableData { Titles = new[] { "Mass Source" } };
            materialListByElementType = new TableData { Titles = new[] { "Material List By Element Type" } };
            materialListBySection = new TableData { Titles = new[] { "Material List By Section" } };
            materialListByStory = new TableData { Titles = new[] { "Material List By Story" } };
            materialProperties = new TableData { Titles = new[] { "Material Properties" } };
            modalLoadParticipationRatios = new TableData { Titles = new[] { "Modal Load Participation Ratios" } };
            modalParticipationFactors = new TableData { Titles = new[] { "Modal Participation Factors" } };
            modalParticipationMassRatios = new TableData { Titles = new[] { "Modal Participation Mass Ratios" } };
            nullAreaConnectivityData = new TableData { Titles = new[] { "Null Area Connectivity Data" } };
            nullLineConnectivityData = new TableData { Titles = new[] { "Null Line Connectivity Data" } };
            objectsAndElementsAreas = new TableData { Titles = new[] { "Objects And Elements Areas" } };
            overwritesConcreteFrameDesign = new TableData { Titles = new[] { "Overwrites Concrete Frame Design" } };
            pierDesignForces = new TableData { Titles = new[] { "Pier Design Forces" } };
            pierForces = new TableData { Titles = new[] { "Pier Forces" } };
            pierOverwrites = new TableData { Titles = new[] { "Pier Overwrites" } };
            pierSectionProperties = new TableData { Titles = new[] { "Pier Section Properties" } };
            pointAssignmentsSummary = new TableData { Titles = new[] { "Point Assignments Summary" } };
            pointCoordinates = new TableData { Titles = new[] { "Point Coordinates" } };
            pointDisplacements = new TableData { Titles = new[] { "Point Displacements" } };
            pointDrifts = new TableData { Titles = new[] { "Point Drifts" } };
            pointForceLoads = new TableData { Titles = new[] { "Point Force Loads" } };
            prefConcreteFrameDesign = new TableData { Titles = new[] { "Pref Concrete Frame Design" } };
            prefReinforcementBarSizes = new TableData { Titles = new[] { "Pref Reinforcement Bar Sizes" } };
            prefShearwallDesign = new TableData { Titles = new[] { "Pref Shearwall Design" } };
            projectInformation = new TableData { Titles = new[] { "Project Information" } };
            rSFunctionUser = new TableData { Titles = new[] { "RS Function User" } };
            responseSpectrumCases = new TableData { Titles = new[] { "Response Spectrum Cases" } };
            shearwallsSpandrelFlexureData = new TableData { Titles = new[] { "Shearwalls Spandrel Flexure Data" } };
            shearwallsSpandrelShearData = new TableData { Titles = new[] { "Shearwalls Spandrel Shear Data" } };
            shearwallsUniReinfPierCheckData = new TableData { Titles = new[] { "Shearwalls Uni Reinf Pier Check Data" } };
            shellSectionProperties = new TableData { Titles = new[] { "Shell Section Properties" } };
            spandrelOverwriteACI = new TableData { Titles = new[] { "Spandrel Overwrite ACI" } };
            staticLoadCases = new TableData { Titles = new[] { "Static Load Cases" } };
            storyData = new TableData { Titles = new[] { "Story Data" } };
            storyMaterial = new TableData { Titles = new[] { "Story Material" } };
            storyShears = new TableData { Titles = new[] { "Story Shears" } };
            supportReactions = new TableData { Titles = new[] { "Support Reactions" } };
            tributaryAreasAndRLLF = new TableData { Titles = new[] { "Tributary Areas And RLLF" } };
            wallConnectivityData = new TableData { Titles = new[] { "Wall Connectivity Data" } };
        }
    }
}
