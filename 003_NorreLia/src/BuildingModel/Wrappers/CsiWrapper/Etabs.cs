using System.Diagnostics;

namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// The tables of a model of the analysis program, version 2016 and later, each with the title
    /// it is listed under in the model's database tables.
    /// </summary>
    public class Etabs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData activeDegreesOfFreedom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData assembledJointMass;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoNotionalLoads;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicLoadsToDiaphragms;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicLoadsToStories;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicUBC94;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicUserCoefficient;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicUserLoads;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData baseReactions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData beamConnectivity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData beamDesignForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData beamForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData centerOfMassAndRigidity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData columnConnectivity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData columnDesignForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData columnForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteBeamOverwrites;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteBeamRebarData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteBeamSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteColumnOverwrties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteColumnRebarData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteColumnSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteFrameDesignLoadCombination;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteFramePreferences;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteJointSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData diaphragmCenterOfMassDisplacements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData diaphragmMaxAvgDrifts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData diaphragms;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData floorConnectivity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsInsertionPoints;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsMeshOptions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsOffsets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsPropertyModifiers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsReleases;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsSections;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAssignmentsTCLimits;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameElementJointForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameLoadsDistributed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameLoadsPoints;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionsAutoSelectList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionsCircle;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionsNonprismatic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionsRectangle;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionsSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointAssignmentsDiaphragms;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointAssignmentsRestraints;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointAssignmentsSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointCoordinates;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointCoordinatesData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointDisplacements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointDrifts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointLoadsForce;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointReactions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCaseModalDamping;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCaseModalEigen;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCaseModalRitz;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCasesNonlinearStagedConstruction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCasesNonlinearStatic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCasesResponseSpectrum;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCasesStaticLinear;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCombinations;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadPatterns;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData massSource;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData massSummaryByDiaphragm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData massSummaryByGroup;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData massSummaryByStory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialBasicMechnicalProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialListByElementType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialListBySection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialListByStory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialPropertiesConcrete;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialPropertiesOther;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialPropertiesRebar;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialPropertiesSteel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalDirectionFactors;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalLoadParticipationRatios;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalParticipationFactors;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalParticipationMassRatios;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalPeriodsAndFrequencies;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData nullFrameConnectivity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData nullShellConnectivity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData objectsAndElementsShells;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pDeltaOptions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pierDesignForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pierForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData pierSectionProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData programControl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData projectInformation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData reinforcingBarSizes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData responseSpectrumFunctionUser;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearWallDesignLoadCombination;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallPierOverwrites;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallPierSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallPreferences;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallSpandrelOverwrites;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shearwallSpandrelSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellAssignmentsFloorMeshOptions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellAssignmentsPropertyModifiers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellAssignmentsSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellAssignmentsWallHingeReinforcement;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellLoadsUniform;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellLoadsUniformLoadSet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellLoadsUniformLoadSetAssignment;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellSectionsDeck;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellSectionsSlab;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellSectionsSummary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellSectionsWall;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData shellSectionsWallAutoSelectList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData spandrelDesignForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData spandrelSectionProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyForces;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyMaxAvgDisplacements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyMaxAvgDrifts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData storyStiffness;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData towerAndBaseStoryDefinitions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData tributaryAreaAndLLRF;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData wallConnectivity;

        public TableData ActiveDegreesOfFreedom { get => activeDegreesOfFreedom; internal set => activeDegreesOfFreedom = value; }
        public TableData AssembledJointMass { get => assembledJointMass; internal set => assembledJointMass = value; }
        public TableData AutoNotionalLoads { get => autoNotionalLoads; internal set => autoNotionalLoads = value; }
        public TableData AutoSeismicLoadsToDiaphragms { get => autoSeismicLoadsToDiaphragms; internal set => autoSeismicLoadsToDiaphragms = value; }
        public TableData AutoSeismicLoadsToStories { get => autoSeismicLoadsToStories; internal set => autoSeismicLoadsToStories = value; }
        public TableData AutoSeismicUBC94 { get => autoSeismicUBC94; internal set => autoSeismicUBC94 = value; }
        public TableData AutoSeismicUserCoefficient { get => autoSeismicUserCoefficient; internal set => autoSeismicUserCoefficient = value; }
        public TableData AutoSeismicUserLoads { get => autoSeismicUserLoads; internal set => autoSeismicUserLoads = value; }
        public TableData BaseReactions { get => baseReactions; internal set => baseReactions = value; }
        public TableData BeamConnectivity { get => beamConnectivity; internal set => beamConnectivity = value; }
        public TableData BeamDesignForces { get => beamDesignForces; internal set => beamDesignForces = value; }
        public TableData BeamForces { get => beamForces; internal set => beamForces = value; }
        public TableData CenterOfMassAndRigidity { get => centerOfMassAndRigidity; internal set => centerOfMassAndRigidity = value; }
        public TableData ColumnConnectivity { get => columnConnectivity; internal set => columnConnectivity = value; }
        public TableData ColumnDesignForces { get => columnDesignForces; internal set => columnDesignForces = value; }
        public TableData ColumnForces { get => columnForces; internal set => columnForces = value; }
        public TableData ConcreteBeamOverwrites { get => concreteBeamOverwrites; internal set => concreteBeamOverwrites = value; }
        public TableData ConcreteBeamRebarData { get => concreteBeamRebarData; internal set => concreteBeamRebarData = value; }
        public TableData ConcreteBeamSummary { get => concreteBeamSummary; internal set => concreteBeamSummary = value; }
        public TableData ConcreteColumnOverwrties { get => concreteColumnOverwrties; internal set => concreteColumnOverwrties = value; }
        public TableData ConcreteColumnRebarData { get => concreteColumnRebarData; internal set => concreteColumnRebarData = value; }
        public TableData ConcreteColumnSummary { get => concreteColumnSummary; internal set => concreteColumnSummary = value; }
        public TableData ConcreteFrameDesignLoadCombination { get => concreteFrameDesignLoadCombination; internal set => concreteFrameDesignLoadCombination = value; }
        public TableData ConcreteFramePreferences { get => concreteFramePreferences; internal set => concreteFramePreferences = value; }
        public TableData ConcreteJointSummary { get => concreteJointSummary; internal set => concreteJointSummary = value; }
        public TableData DiaphragmCenterOfMassDisplacements { get => diaphragmCenterOfMassDisplacements; internal set => diaphragmCenterOfMassDisplacements = value; }
        public TableData DiaphragmMaxAvgDrifts { get => diaphragmMaxAvgDrifts; internal set => diaphragmMaxAvgDrifts = value; }
        public TableData Diaphragms { get => diaphragms; internal set => diaphragms = value; }
        public TableData FloorConnectivity { get => floorConnectivity; internal set => floorConnectivity = value; }
        public TableData FrameAssignmentsInsertionPoints { get => frameAssignmentsInsertionPoints; internal set => frameAssignmentsInsertionPoints = value; }
        public TableData FrameAssignmentsMeshOptions { get => frameAssignmentsMeshOptions; internal set => frameAssignmentsMeshOptions = value; }
        public TableData FrameAssignmentsOffsets { get => frameAssignmentsOffsets; internal set => frameAssignmentsOffsets = value; }
        public TableData FrameAssignmentsPropertyModifiers { get => frameAssignmentsPropertyModifiers; internal set => frameAssignmentsPropertyModifiers = value; }
        public TableData FrameAssignmentsReleases { get => frameAssignmentsReleases; internal set => frameAssignmentsReleases = value; }
        public TableData FrameAssignmentsSections { get => frameAssignmentsSections; internal set => frameAssignmentsSections = value; }
        public TableData FrameAssignmentsSummary { get => frameAssignmentsSummary; internal set => frameAssignmentsSummary = value; }
        public TableData FrameAssignmentsTCLimits { get => frameAssignmentsTCLimits; internal set => frameAssignmentsTCLimits = value; }
        public TableData FrameElementJointForces { get => frameElementJointForces; internal set => frameElementJointForces = value; }
        public TableData FrameLoadsDistributed { get => frameLoadsDistributed; internal set => frameLoadsDistributed = value; }
        public TableData FrameLoadsPoints { get => frameLoadsPoints; internal set => frameLoadsPoints = value; }
        public TableData FrameSectionsAutoSelectList { get => frameSectionsAutoSelectList; internal set => frameSectionsAutoSelectList = value; }
        public TableData FrameSectionsCircle { get => frameSectionsCircle; internal set => frameSectionsCircle = value; }
        public TableData FrameSectionsNonprismatic { get => frameSectionsNonprismatic; internal set => frameSectionsNonprismatic = value; }
        public TableData FrameSectionsRectangle { get => frameSectionsRectangle; internal set => frameSectionsRectangle = value; }
        public TableData FrameSectionsSummary { get => frameSectionsSummary; internal set => frameSectionsSummary = value; }
        public TableData JointAssignmentsDiaphragms { get => jointAssignmentsDiaphragms; internal set => jointAssignmentsDiaphragms = value; }
        public TableData JointAssignmentsRestraints { get => jointAssignmentsRestraints; internal set => jointAssignmentsRestraints = value; }
        public TableData JointAssignmentsSummary { get => jointAssignmentsSummary; internal set => jointAssignmentsSummary = value; }
        public TableData JointCoordinates { get => jointCoordinates; internal set => jointCoordinates = value; }
        public TableData JointCoordinatesData { get => jointCoordinatesData; internal set => jointCoordinatesData = value; }
        public TableData JointDisplacements { get => jointDisplacements; internal set => jointDisplacements = value; }
        public TableData JointDrifts { get => jointDrifts; internal set => jointDrifts = value; }
        public TableData JointLoadsForce { get => jointLoadsForce; internal set => jointLoadsForce = value; }
        public TableData JointReactions { get => jointReactions; internal set => jointReactions = value; }
        public TableData LoadCaseModalDamping { get => loadCaseModalDamping; internal set => loadCaseModalDamping = value; }
        public TableData LoadCaseModalEigen { get => loadCaseModalEigen; internal set => loadCaseModalEigen = value; }
        public TableData LoadCaseModalRitz { get => loadCaseModalRitz; internal set => loadCaseModalRitz = value; }
        public TableData LoadCasesNonlinearStagedConstruction { get => loadCasesNonlinearStagedConstruction; internal set => loadCasesNonlinearStagedConstruction = value; }
        public TableData LoadCasesNonlinearStatic { get => loadCasesNonlinearStatic; internal set => loadCasesNonlinearStatic = value; }
        public TableData LoadCasesResponseSpectrum { get => loadCasesResponseSpectrum; internal set => loadCasesResponseSpectrum = value; }
        public TableData LoadCasesStaticLinear { get => loadCasesStaticLinear; internal set => loadCasesStaticLinear = value; }
        public TableData LoadCombinations { get => loadCombinations; internal set => loadCombinations = value; }
        public TableData LoadPatterns { get => loadPatterns; internal set => loadPatterns = value; }
        public TableData MassSource { get => massSource; internal set => massSource = value; }
        public TableData MassSummaryByDiaphragm { get => massSummaryByDiaphragm; internal set => massSummaryByDiaphragm = value; }
        public TableData MassSummaryByGroup { get => massSummaryByGroup; internal set => massSummaryByGroup = value; }
        public TableData MassSummaryByStory { get => massSummaryByStory; internal set => massSummaryByStory = value; }
        public TableData MaterialBasicMechnicalProperties { get => materialBasicMechnicalProperties; internal set => materialBasicMechnicalProperties = value; }
        public TableData MaterialListByElementType { get => materialListByElementType; internal set => materialListByElementType = value; }
        public TableData MaterialListBySection { get => materialListBySection; internal set => materialListBySection = value; }
        public TableData MaterialListByStory { get => materialListByStory; internal set => materialListByStory = value; }
        public TableData MaterialPropertiesConcrete { get => materialPropertiesConcrete; internal set => materialPropertiesConcrete = value; }
        public TableData MaterialPropertiesOther { get => materialPropertiesOther; internal set => materialPropertiesOther = value; }
        public TableData MaterialPropertiesRebar { get => materialPropertiesRebar; internal set => materialPropertiesRebar = value; }
        public TableData MaterialPropertiesSteel { get => materialPropertiesSteel; internal set => materialPropertiesSteel = value; }
        public TableData ModalDirectionFactors { get => modalDirectionFactors; internal set => modalDirectionFactors = value; }
        public TableData ModalLoadParticipationRatios { get => modalLoadParticipationRatios; internal set => modalLoadParticipationRatios = value; }
        public TableData ModalParticipationFactors { get => modalParticipationFactors; internal set => modalParticipationFactors = value; }
        public TableData ModalParticipationMassRatios { get => modalParticipationMassRatios; internal set => modalParticipationMassRatios = value; }
        public TableData ModalPeriodsAndFrequencies { get => modalPeriodsAndFrequencies; internal set => modalPeriodsAndFrequencies = value; }
        public TableData NullFrameConnectivity { get => nullFrameConnectivity; internal set => nullFrameConnectivity = value; }
        public TableData NullShellConnectivity { get => nullShellConnectivity; internal set => nullShellConnectivity = value; }
        public TableData ObjectsAndElementsShells { get => objectsAndElementsShells; internal set => objectsAndElementsShells = value; }
        public TableData PDeltaOptions { get => pDeltaOptions; internal set => pDeltaOptions = value; }
        public TableData PierDesignForces { get => pierDesignForces; internal set => pierDesignForces = value; }
        public TableData PierForces { get => pierForces; internal set => pierForces = value; }
        public TableData PierSectionProperties { get => pierSectionProperties; internal set => pierSectionProperties = value; }
        public TableData ProgramControl { get => programControl; internal set => programControl = value; }
        public TableData ProjectInformation { get => projectInformation; internal set => projectInformation = value; }
        public TableData ReinforcingBarSizes { get => reinforcingBarSizes; internal set => reinforcingBarSizes = value; }
        public TableData ResponseSpectrumFunctionUser { get => responseSpectrumFunctionUser; internal set => responseSpectrumFunctionUser = value; }
        public TableData ShearWallDesignLoadCombination { get => shearWallDesignLoadCombination; internal set => shearWallDesignLoadCombination = value; }
        public TableData ShearwallPierOverwrites { get => shearwallPierOverwrites; internal set => shearwallPierOverwrites = value; }
        public TableData ShearwallPierSummary { get => shearwallPierSummary; internal set => shearwallPierSummary = value; }
        public TableData ShearwallPreferences { get => shearwallPreferences; internal set => shearwallPreferences = value; }
        public TableData ShearwallSpandrelOverwrites { get => shearwallSpandrelOverwrites; internal set => shearwallSpandrelOverwrites = value; }
        public TableData ShearwallSpandrelSummary { get => shearwallSpandrelSummary; internal set => shearwallSpandrelSummary = value; }
        public TableData ShellAssignmentsFloorMeshOptions { get => shellAssignmentsFloorMeshOptions; internal set => shellAssignmentsFloorMeshOptions = value; }
        public TableData ShellAssignmentsPropertyModifiers { get => shellAssignmentsPropertyModifiers; internal set => shellAssignmentsPropertyModifiers = value; }
        public TableData ShellAssignmentsSummary { get => shellAssignmentsSummary; internal set => shellAssignmentsSummary = value; }
        public TableData ShellAssignmentsWallHingeReinforcement { get => shellAssignmentsWallHingeReinforcement; internal set => shellAssignmentsWallHingeReinforcement = value; }
        public TableData ShellForces { get => shellForces; internal set => shellForces = value; }
        public TableData ShellLoadsUniform { get => shellLoadsUniform; internal set => shellLoadsUniform = value; }
        public TableData ShellLoadsUniformLoadSet { get => shellLoadsUniformLoadSet; internal set => shellLoadsUniformLoadSet = value; }
        public TableData ShellLoadsUniformLoadSetAssignment { get => shellLoadsUniformLoadSetAssignment; internal set => shellLoadsUniformLoadSetAssignment = value; }
        public TableData ShellSectionsDeck { get => shellSectionsDeck; internal set => shellSectionsDeck = value; }
        public TableData ShellSectionsSlab { get => shellSectionsSlab; internal set => shellSectionsSlab = value; }
        public TableData ShellSectionsSummary { get => shellSectionsSummary; internal set => shellSectionsSummary = value; }
        public TableData ShellSectionsWall { get => shellSectionsWall; internal set => shellSectionsWall = value; }
        public TableData ShellSectionsWallAutoSelectList { get => shellSectionsWallAutoSelectList; internal set => shellSectionsWallAutoSelectList = value; }
        public TableData SpandrelDesignForces { get => spandrelDesignForces; internal set => spandrelDesignForces = value; }
        public TableData SpandrelSectionProperties { get => spandrelSectionProperties; internal set => spandrelSectionProperties = value; }
        public TableData StoryData { get => storyData; internal set => storyData = value; }
        public TableData StoryForces { get => storyForces; internal set => storyForces = value; }
        public TableData StoryMaxAvgDisplacements { get => storyMaxAvgDisplacements; internal set => storyMaxAvgDisplacements = value; }
        public TableData StoryMaxAvgDrifts { get => storyMaxAvgDrifts; internal set => storyMaxAvgDrifts = value; }
        public TableData StoryStiffness { get => storyStiffness; internal set => storyStiffness = value; }
        public TableData TowerAndBaseStoryDefinitions { get => towerAndBaseStoryDefinitions; internal set => towerAndBaseStoryDefinitions = value; }
        public TableData TributaryAreaAndLLRF { get => tributaryAreaAndLLRF; internal set => tributaryAreaAndLLRF = value; }
        public TableData WallConnectivity { get => wallConnectivity; internal set => wallConnectivity = value; }

        public Etabs()
        {
            activeDegreesOfFreedom = new TableData { Titles = new[] { "Active Degrees of Freedom" } };
            assembledJointMass = new TableData { Titles = new[] { "Assembled Joint Masses" } };
            autoNotionalLoads = new TableData { Titles = new[] { "Load Pattern Definitions - Auto Notional Loads" } };
            autoSeismicLoadsToDiaphragms = new TableData { Titles = new[] { "Auto Seismic Loads To Diaphragms" } };
            autoSeismicLoadsToStories = new TableData { Titles = new[] { "Auto Seismic Loads To Stories" } };
            autoSeismicUBC94 = new TableData { Titles = new[] { "Load Pattern Definitions - Auto Seismic - UBC94" } };
            autoSeismicUserCoefficient = new TableData { Titles = new[] { "Load Pattern Definitions - Auto Seismic - User Coefficient" } };
            autoSeismicUserLoads = new TableData { Titles = new[] { "Load Pattern Definitions - Auto Seismic - User Loads" } };
            baseReactions = new TableData { Titles = new[] { "Base Reactions" } };
            beamConnectivity = new TableData { Titles = new[] { "Beam Object Connectivity" } };
            beamDesignForces = new TableData { Titles = new[] { "Design Forces - Beams" } };
            beamForces = new TableData { Titles = new[] { "Element Forces - Beams" } };
            centerOfMassAndRigidity = new TableData { Titles = new[] { "Centers of Mass and Rigidity" } };
            columnConnectivity = new TableData { Titles = new[] { "Column Object Connectivity" } };
            columnDesignForces = new TableData { Titles = new[] { "Design Forces - Columns" } };
            columnForces = new TableData { Titles = new[] { "Element Forces - Columns" } };
            concreteBeamOverwrites = new TableData { Titles = new[] { "Concrete Beam Overwrites - ACI 318-14" } };
            concreteBeamRebarData = new TableData { Titles = new[] { "Frame Section Property Definitions - Concrete Beam Reinforcing" } };
            concreteBeamSummary = new TableData { Titles = new[] { "Concrete Beam Design Summary - ACI 318-14" } };
            concreteColumnOverwrties = new TableData { Titles = new[] { "Concrete Column Overwrites - ACI 318-14" } };
            concreteColumnRebarData = new TableData { Titles = new[] { "Frame Section Property Definitions - Concrete Column Reinforcing" } };
            concreteColumnSummary = new TableData { Titles = new[] { "Concrete Column Design Summary - ACI 318-14" } };
            concreteFrameDesignLoadCombination = new TableData { Titles = new[] { "Concrete Frame Design Load Combination Data" } };
            concreteFramePreferences = new TableData { Titles = new[] { "Concrete Frame Design Preferences - ACI 318-14" } };
            concreteJointSummary = new TableData { Titles = new[] { "Concrete Joint Design Summary - ACI 318-14" } };
            diaphragmCenterOfMassDisplacements = new TableData { Titles = new[] { "Diaphragm Center Of Mass Displacements" } };
            diaphragmMaxAvgDrifts = new TableData { Titles = new[] { "Diaphragm Max Over Avg Drifts" } };
            diaphragms = new TableData { Titles = new[] { "Diaphragm Definitions" } };
            floorConnectivity = new TableData { Titles = new[] { "Floor Object Connectivity" } };
            frameAssignmentsInsertionPoints = new TableData { Titles = new[] { "Frame Assignments - Insertion Point" } };
            frameAssignmentsMeshOptions = new TableData { Titles = new[] { "Frame Assignments - Frame Auto Mesh Options" } };
            frameAssignmentsOffsets = new TableData { Titles = new[] { "Frame Assignments - End Length Offsets" } };
            frameAssignmentsPropertyModifiers = new TableData { Titles = new[] { "Frame Assignments - Property Modifiers" } };
            frameAssignmentsReleases = new TableData { Titles = new[] { "Frame Assignments - Releases and Partial Fixity" } };
            frameAssignmentsSections = new TableData { Titles = new[] { "Frame Assignments - Section Properties" } };
            frameAssignmentsSummary = new TableData { Titles = new[] { "Frame Assignments - Summary" } };
            frameAssignmentsTCLimits = new TableData { Titles = new[] { "Frame Assignments - Tension/Compression Limits" } };
            frameElementJointForces = new TableData { Titles = new[] { "Element Joint Forces - Frames" } };
            frameLoadsDistributed = new TableData { Titles = new[] { "Frame Loads - Distributed" } };
            frameLoadsPoints = new TableData { Titles = new[] { "Frame Loads - Point" } };
            frameSectionsAutoSelectList = new TableData { Titles = new[] { "Frame Section Property Definitions - Auto Select List" } };
            frameSectionsCircle = new TableData { Titles = new[] { "Frame Section Property Definitions - Concrete Circle" } };
            frameSectionsNonprismatic = new TableData { Titles = new[] { "Frame Section Property Definitions - Nonprismatic" } };
            frameSectionsRectangle = new TableData { Titles = new[] { "Frame Section Property Definitions - Concrete Rectangular" } };
            frameSectionsSummary = new TableData { Titles = new[] { "Frame Section Property Definitions - Summary" } };
            jointAssignmentsDiaphragms = new TableData { Titles = new[] { "Joint Assignments - Diaphragms" } };
            jointAssignmentsRestraints = new TableData { Titles = new[] { "Joint Assignments - Restraints" } };
            jointAssignmentsSummary = new TableData { Titles = new[] { "Joint Assignments - Summary" } };
            jointCoordinates = new TableData { Titles = new[] { "Point Object Connectivity" } };
            jointCoordinatesData = new TableData { Titles = new[] { "Joint Coordinates" } };
            jointDisplacements = new TableData { Titles = new[] { "Joint Displacements" } };
            jointDrifts = new TableData { Titles = new[] { "Joint Drifts" } };
            jointLoadsForce = new TableData { Titles = new[] { "Joint Loads - Force" } };
            jointReactions = new TableData { Titles = new[] { "Joint Reactions" } };
            loadCaseModalDamping = new TableData { Titles = new[] { "Load Case Definitions - Modal - Damping" } };
            loadCaseModalEigen = new TableData { Titles = new[] { "Load Case Definitions - Modal - Eigen" } };
            loadCaseModalRitz = new TableData { Titles = new[] { "Load Case Definitions - Modal - Ritz" } };
            loadCasesNonlinearStagedConstruction = new TableData { Titles = new[] { "Load Case Definitions - Nonlinear Staged Construction" } };
            loadCasesNonlinearStatic = new TableData { Titles = new[] { "Load Case Definitions - Nonlinear Static" } };
            loadCasesResponseSpectrum = new TableData { Titles = new[] { "Load Case Definitions - Response Spectrum" } };
            loadCasesStaticLinear = new TableData { Titles = new[] { "Load Case Definitions - Linear Static" } };
            loadCombinations = new TableData { Titles = new[] { "Load Combination Definitions" } };
            loadPatterns = new TableData { Titles = new[] { "Load Pattern Definitions" } };
            massSource = new TableData { Titles = new[] { "Mass Source Definition" } };
            massSummaryByDiaphragm = new TableData { Titles = new[] { "Mass Summary by Diaphragm" } };
            massSummaryByGroup = new TableData { Titles = new[] { "Mass Summary by Group" } };
            massSummaryByStory = new TableData { Titles = new[] { "Mass Summary by Story" } };
            materialBasicMechnicalProperties = new TableData { Titles = new[] { "Material Properties - Basic Mechanical Properties" } };
            materialListByElementType = new TableData { Titles = new[] { "Material List by Element Type" } };
            materialListBySection = new TableData { Titles = new[] { "Material List by Section" } };
            materialListByStory = new TableData { Titles = new[] { "Material List by Story" } };
            materialPropertiesConcrete = new TableData { Titles = new[] { "Material Properties - Concrete Data" } };
            materialPropertiesOther = new TableData { Titles = new[] { "Material Properties - Other Data" } };
            materialPropertiesRebar = new TableData { Titles = new[] { "Material Properties - Rebar Data" } };
            materialPropertiesSteel = new TableData { Titles = new[] { "Material Properties - Steel Data" } };
            modalDirectionFactors = new TableData { Titles = new[] { "Modal Direction Factors" } };
            modalLoadParticipationRatios = new TableData { Titles = new[] { "Modal Load Participation Ratios" } };
            modalParticipationFactors = new TableData { Titles = new[] { "Modal Participation Factors" } };
            modalParticipationMassRatios = new TableData { Titles = new[] { "Modal Participating Mass Ratios" } };
            modalPeriodsAndFrequencies = new TableData { Titles = new[] { "Modal Periods And Frequencies" } };
            nullFrameConnectivity = new TableData { Titles = new[] { "Null Line Object Connectivity" } };
            nullShellConnectivity = new TableData { Titles = new[] { "Null Area Object Connectivity" } };
            objectsAndElementsShells = new TableData { Titles = new[] { "Objects and Elements - Shells" } };
            pDeltaOptions = new TableData { Titles = new[] { "P-Delta Options" } };
            pierDesignForces = new TableData { Titles = new[] { "Design Forces - Piers" } };
            pierForces = new TableData { Titles = new[] { "Pier Forces" } };
            pierSectionProperties = new TableData { Titles = new[] { "Pier Section Properties" } };
            programControl = new TableData { Titles = new[] { "Program Control" } };
            projectInformation = new TableData { Titles = new[] { "Project Information" } };
            reinforcingBarSizes = new TableData { Titles = new[] { "Reinforcing Bar Sizes" } };
            responseSpectrumFunctionUser = new TableData { Titles = new[] { "Functions - Response Spectrum - User Defined" } };
            shearWallDesignLoadCombination = new TableData { Titles = new[] { "Shear Wall Design Load Combination Data" } };
            shearwallPierOverwrites = new TableData { Titles = new[] { "Shear Wall Pier Design Overwrites - ACI 318-14" } };
            shearwallPierSummary = new TableData { Titles = new[] { "Shear Wall Pier Design Summary - ACI 318-14" } };
            shearwallPreferences = new TableData { Titles = new[] { "Shear Wall Design Preferences - ACI 318-14" } };
            shearwallSpandrelOverwrites = new TableData { Titles = new[] { "Shear Wall Spandrel Design Overwrites - ACI 318-14" } };
            shearwallSpandrelSummary = new TableData { Titles = new[] { "Shear Wall Spandrel Design Summary - ACI 318-14" } };
            shellAssignmentsFloorMeshOptions = new TableData { Titles = new[] { "Shell Assignments - Floor Auto Mesh Options" } };
            shellAssignmentsPropertyModifiers = new TableData { Titles = new[] { "Shell Assignments - Stiffness Modifiers" } };
            shellAssignmentsSummary = new TableData { Titles = new[] { "Shell Assignments - Summary" } };
            shellAssignmentsWallHingeReinforcement = new TableData { Titles = new[] { "Shell Assignments - Wall Hinge Reinforcement" } };
            shellForces = new TableData { Titles = new[] { "Element Forces - Shells" } };
            shellLoadsUniform = new TableData { Titles = new[] { "Shell Loads - Uniform" } };
            shellLoadsUniformLoadSet = new TableData { Titles = new[] { "Shell Uniform Load Sets" } };
            shellLoadsUniformLoadSetAssignment = new TableData { Titles = new[] { "Shell Loads - Uniform Load Sets" } };
            shellSectionsDeck = new TableData { Titles = new[] { "Area Section Property Definitions - Deck" } };
            shellSectionsSlab = new TableData { Titles = new[] { "Area Section Property Definitions - Slab" } };
            shellSectionsSummary = new TableData { Titles = new[] { "Area Section Property Definitions - Summary" } };
            shellSectionsWall = new TableData { Titles = new[] { "Area Section Property Definitions - Wall" } };
            shellSectionsWallAutoSelectList = new TableData { Titles = new[] { "Area Section Property Definitions - Wall Auto Select List" } };
            spandrelDesignForces = new TableData { Titles = new[] { "Design Forces - Spandrels" } };
            spandrelSectionProperties = new TableData { Titles = new[] { "Spandrel Section Properties" } };
            storyData = new TableData { Titles = new[] { "Story Definitions" } };
            storyForces = new TableData { Titles = new[] { "Story Forces" } };
            storyMaxAvgDisplacements = new TableData { Titles = new[] { "Story Max Over Avg Displacements" } };
            storyMaxAvgDrifts = new TableData { Titles = new[] { "Story Max Over Avg Drifts" } };
            storyStiffness = new TableData { Titles = new[] { "Story Stiffness" } };
            towerAndBaseStoryDefinitions = new TableData { Titles = new[] { "Tower and Base Story Definitions" } };
            tributaryAreaAndLLRF = new TableData { Titles = new[] { "Tributary Area and RLLF" } };
            wallConnectivity = new TableData { Titles = new[] { "Wall Object Connectivity" } };
        }
    }
}
