/*
 * Holds one TableData per named table of a model whose titles cover input, analysis settings,
 * design settings and results, and groups them in a single object with one private field and one
 * public property per table. The constructor builds every table up front with only its one-entry
 * title array set, so each getter returns a non-null table straight after construction. Code in
 * any assembly reads the tables through the public getters, while only code inside this assembly
 * can replace a table through its internal setter. The fields are hidden from the debugger's
 * variable view so only the properties show there, and every constructor and accessor is marked
 * NoInlining.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// Apart from setting each table's title in the constructor, the class never reads or alters
    /// table contents; it only stores the 96 table instances and hands them back, and no member
    /// links one table to another.
    /// </summary>
    public class Sap
    {
        /// <summary>
        /// Hidden from the debugger's variables window, like every field here, so a watch on a Sap
        /// lists the ActiveDegreesOfFreedom property once instead of showing the field and the
        /// property side by side.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData activeDegreesOfFreedom;

        /// <summary>
        /// Set by the constructor to a title-only table; afterwards only the internal
        /// AnalysisOptions setter can change it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData analysisOptions;

        /// <summary>
        /// Backs AreaLoadsUniform and holds whatever the setter last stored, which may be null,
        /// since no accessor checks the value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaLoadsUniform;

        /// <summary>
        /// A separate table from areaLoadsUniform; its title ends in "Uniform To Frame", so the two
        /// never share a title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaLoadsUniformToFrame;

        /// <summary>
        /// The "1" in the name mirrors the "1 - Typical" part of its title; the name drops the dash
        /// that the title keeps.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaLocalAxesAssignments1Typical;

        /// <summary>
        /// Backs AreaSectionAssignments, with the same read-public, write-internal split used for
        /// every field in the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaSectionAssignments;

        /// <summary>
        /// Starts with a one-entry title array, and the constructor assigns no other TableData
        /// member.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaSectionProperties;

        /// <summary>
        /// Backs AreaSectionPropertyDesignParameters; a separate instance from
        /// areaSectionProperties even though the two titles share a prefix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaSectionPropertyDesignParameters;

        /// <summary>
        /// Backs AreaStiffnessModifiers; reassigning it leaves every other field as it was.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData areaStiffnessModifiers;

        /// <summary>
        /// Private like every field, so other classes reach this table only through
        /// AssembledJointMasses.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData assembledJointMasses;

        /// <summary>
        /// The "01" here and the "02" of the next field come from their titles, which number the
        /// two auto-combination option tables.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoCombinationOptionData01General;

        /// <summary>
        /// Second of the two auto-combination option tables; its title ends in "User Data".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoCombinationOptionData02UserData;

        /// <summary>
        /// Backs AutoSeismicUserCoefficient; the title keeps the dash between "Auto Seismic" and
        /// "User Coefficient" that the name drops.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoSeismicUserCoefficient;

        /// <summary>
        /// Backs AutoWave3WaveCharacteristicsGeneral; the "3" comes from the title string, where it
        /// sits before the first dash.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData autoWave3WaveCharacteristicsGeneral;

        /// <summary>
        /// Backs BaseReactions; only code inside this assembly can replace it, so readers elsewhere
        /// see whichever instance that code last stored.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData baseReactions;

        /// <summary>
        /// The name carries the same AASHTOLRFD07 suffix that ends its title, unlike the
        /// design-preference fields further down, whose names drop their title suffixes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData bridgeDesignPreferencesAASHTOLRFD07;

        /// <summary>
        /// Kept apart from bridgeDesignPreferencesAASHTOLRFD07, whose title adds a dash and a
        /// suffix to a different stem.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData bridgePreferences;

        /// <summary>
        /// Backs CaseModal1General; its title uses the "Case - ... - ..." pattern shared with the
        /// five case fields below it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData caseModal1General;

        /// <summary>
        /// First response-spectrum case table; the next field holds the second, and the two titles
        /// differ in number and suffix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData caseResponseSpectrum1General;

        /// <summary>
        /// Backs CaseResponseSpectrum2LoadAssignments; the "2" comes from its title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData caseResponseSpectrum2LoadAssignments;

        /// <summary>
        /// Static case table numbered 1 in its title; the static case fields carry the numbers 1, 2
        /// and 4 taken from their titles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData caseStatic1LoadAssignments;

        /// <summary>
        /// Set once in the constructor and changed afterwards only through the internal
        /// CaseStatic2NonlinearLoadApplication setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData caseStatic2NonlinearLoadApplication;

        /// <summary>
        /// Backs CaseStatic4NonlinearParameters, the nonlinear parameter table for static cases.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData caseStatic4NonlinearParameters;

        /// <summary>
        /// Backs CombinationDefinitions and starts as a title-only table like all the others.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData combinationDefinitions;

        /// <summary>
        /// Its title adds " - ACI 318-08/IBC2009" after "Column Summary Data", so the design-code
        /// label is part of the title string itself, not a separate setting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteDesign1ColumnSummaryData;

        /// <summary>
        /// Beam counterpart of concreteDesign1ColumnSummaryData, with the same design-code suffix
        /// in its title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData concreteDesign2BeamSummaryData;

        /// <summary>
        /// Backs ConnectivityArea; the area and frame connectivity tables are separate instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData connectivityArea;

        /// <summary>
        /// Paired with connectivityArea only by the shared "Connectivity - " prefix in their
        /// titles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData connectivityFrame;

        /// <summary>
        /// Backs ConstraintDefinitionsDiaphragm; its title puts "Diaphragm" after a dash, where the
        /// name just appends it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData constraintDefinitionsDiaphragm;

        /// <summary>
        /// Private and debugger-hidden like the rest; reached through CoordinateSystems.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData coordinateSystems;

        /// <summary>
        /// Backs DatabaseFormatTypes and starts out holding only its title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData databaseFormatTypes;

        /// <summary>
        /// Backs ElementForcesAreaShells; first of five element force or stress tables declared in
        /// a row.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData elementForcesAreaShells;

        /// <summary>
        /// Backs ElementForcesFrames; a separate instance from elementJointForcesFrames, two fields
        /// below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData elementForcesFrames;

        /// <summary>
        /// Backs ElementJointForcesAreas; its title says "Areas" where the element force table says
        /// "Area Shells".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData elementJointForcesAreas;

        /// <summary>
        /// Internal code may swap this table without affecting elementForcesFrames.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData elementJointForcesFrames;

        /// <summary>
        /// Backs ElementStressesAreaShells, the only stress table among the fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData elementStressesAreaShells;

        /// <summary>
        /// First of the frame-related fields, which run on in alphabetical order through
        /// frameSectionProperties03ConcreteBeam.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameAutoMeshAssignments;

        /// <summary>
        /// Backs FrameDesignProcedures and starts as a title-only table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameDesignProcedures;

        /// <summary>
        /// Read publicly through FrameInsertionPointAssignments and replaced only from inside the
        /// assembly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameInsertionPointAssignments;

        /// <summary>
        /// Backs FrameLoadsDistributed; its title shares the "Frame Loads - " prefix with that of
        /// frameLoadsPoint.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameLoadsDistributed;

        /// <summary>
        /// Holds null only if an internal caller stores null through FrameLoadsPoint, since no
        /// accessor rejects it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameLoadsPoint;

        /// <summary>
        /// Backs FrameOffsetAlongLengthAssignments; the title has no dash, so the name matches it
        /// word for word.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameOffsetAlongLengthAssignments;

        /// <summary>
        /// Backs FrameOutputStationAssignments, a separate instance from every other frame table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameOutputStationAssignments;

        /// <summary>
        /// Frame counterpart in name to areaStiffnessModifiers, but a different instance with a
        /// differently worded title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData framePropertyModifiers;

        /// <summary>
        /// First of two frame release tables; the "1 - General" in its title gives the name its
        /// suffix.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameReleaseAssignments1General;

        /// <summary>
        /// Second frame release table, titled for partial fixity.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameReleaseAssignments2PartialFixity;

        /// <summary>
        /// Backs FrameSectionAssignments; a separate instance from the three numbered frame section
        /// property tables that follow.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionAssignments;

        /// <summary>
        /// Frame section properties table 01; the zero-padded numbers 01 to 03 come straight from
        /// the titles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionProperties01General;

        /// <summary>
        /// Concrete column section table, numbered 02 in its title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionProperties02ConcreteColumn;

        /// <summary>
        /// Concrete beam section table, numbered 03 in its title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData frameSectionProperties03ConcreteBeam;

        /// <summary>
        /// First of four function tables whose titles begin with "Function - ".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData functionPlotFunctions;

        /// <summary>
        /// Backs FunctionPowerSpectralDensityUser; the title ends in "User" after a dash.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData functionPowerSpectralDensityUser;

        /// <summary>
        /// A different table from the response-spectrum case fields above, whose titles start with
        /// "Case - " instead of "Function - ".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData functionResponseSpectrumUser;

        /// <summary>
        /// Backs FunctionTimeHistoryUser, the last of the function tables.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData functionTimeHistoryUser;

        /// <summary>
        /// Backs GridLines; the constructor assigns only its single title entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData gridLines;

        /// <summary>
        /// First of three group tables numbered 1 to 3 in their titles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData groups1Definitions;

        /// <summary>
        /// Backs Groups2Assignments, the second group table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData groups2Assignments;

        /// <summary>
        /// Its title writes "and" in lower case, while the field and property names capitalise it
        /// as "And".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData groups3MassesAndWeights;

        /// <summary>
        /// First of seven joint tables, which sit together in alphabetical order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointConstraintAssignments;

        /// <summary>
        /// Private, so the JointCoordinates property is its only public route.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointCoordinates;

        /// <summary>
        /// Backs JointDisplacements and starts with only its title set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointDisplacements;

        /// <summary>
        /// Backs JointLoadsForce; its title separates "Joint Loads" from "Force" with a dash.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointLoadsForce;

        /// <summary>
        /// Backs JointPatternDefinitions; replaced only through the internal setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointPatternDefinitions;

        /// <summary>
        /// Backs JointReactions; a separate instance from baseReactions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointReactions;

        /// <summary>
        /// Backs JointRestraintAssignments, the last of the joint tables.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData jointRestraintAssignments;

        /// <summary>
        /// Backs LoadCaseDefinitions; a separate instance from loadPatternDefinitions and
        /// combinationDefinitions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadCaseDefinitions;

        /// <summary>
        /// Backs LoadPatternDefinitions and starts as a title-only table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData loadPatternDefinitions;

        /// <summary>
        /// Backs Masses1MassSource; the "1" comes from the number in its title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData masses1MassSource;

        /// <summary>
        /// First of two material list tables, numbered 1 and 2 in their titles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialList1ByObjectType;

        /// <summary>
        /// Second material list table, the one grouped by section property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialList2BySectionProperty;

        /// <summary>
        /// First of seven material property tables whose numbers 01, 02, 03a, 03b, 03e, 03f and 06
        /// are taken from their titles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties01General;

        /// <summary>
        /// Backs MaterialProperties02BasicMechanicalProperties; set once in the constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties02BasicMechanicalProperties;

        /// <summary>
        /// Steel material table; the lower-case letter after 03 is kept in the name exactly as in
        /// the title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties03aSteelData;

        /// <summary>
        /// Concrete material table, numbered 03b.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties03bConcreteData;

        /// <summary>
        /// Rebar material table, numbered 03e; a separate instance from rebarSizes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties03eRebarData;

        /// <summary>
        /// Tendon material table, numbered 03f.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties03fTendonData;

        /// <summary>
        /// Backs MaterialProperties06DampingParameters, the last material property table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData materialProperties06DampingParameters;

        /// <summary>
        /// First of four modal tables declared together.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalLoadParticipationRatios;

        /// <summary>
        /// Backs ModalParticipatingMassRatios; a separate instance from modalParticipationFactors,
        /// the next field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalParticipatingMassRatios;

        /// <summary>
        /// Backs ModalParticipationFactors and starts with only its title set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalParticipationFactors;

        /// <summary>
        /// Backs ModalPeriodsAndFrequencies, the last of the modal tables.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData modalPeriodsAndFrequencies;

        /// <summary>
        /// First of three object-and-element tables, for areas, frames and joints.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData objectsAndElementsAreas;

        /// <summary>
        /// Backs ObjectsAndElementsFrames; reached publicly only through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData objectsAndElementsFrames;

        /// <summary>
        /// Holds no link to the joint tables above, since no field here refers to another.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData objectsAndElementsJoints;

        /// <summary>
        /// Display colour options; it shares only the "Options - Colors - " title prefix with
        /// optionsColorsOutput.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData optionsColorsDisplay;

        /// <summary>
        /// Backs OptionsColorsOutput and starts as a title-only table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData optionsColorsOutput;

        /// <summary>
        /// The name drops the " - ACI 318-08/IBC2009" suffix that its title carries, so the name
        /// alone does not show which design code the title names.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData overwritesConcreteDesign;

        /// <summary>
        /// Its title carries an " - AA-ASD 2000" suffix that the name leaves out, as with each
        /// "Preferences - " field below except preferencesDimensional.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData preferencesAluminumDesign;

        /// <summary>
        /// Backs PreferencesColdFormedDesign; the title suffix " - AISI-ASD96" is absent from the
        /// name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData preferencesColdFormedDesign;

        /// <summary>
        /// Shares the ACI 318-08/IBC2009 title suffix with the two concrete design summary tables
        /// and overwritesConcreteDesign.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData preferencesConcreteDesign;

        /// <summary>
        /// The only "Preferences - " table here with no design-code suffix in its title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData preferencesDimensional;

        /// <summary>
        /// Backs PreferencesSteelDesign; the title suffix " - AISC-LRFD93" is absent from the name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData preferencesSteelDesign;

        /// <summary>
        /// Backs ProgramControl and starts with only its title set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData programControl;

        /// <summary>
        /// Backs ProjectInformation; replaced only through the internal setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData projectInformation;

        /// <summary>
        /// Backs RebarSizes; a separate instance from materialProperties03eRebarData.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData rebarSizes;

        /// <summary>
        /// Backs SolidPropertyDefinitions, the last field and the last table the constructor
        /// builds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableData solidPropertyDefinitions;

        /// <summary>
        /// Builds all 96 tables in field order, each through TableData's parameterless construction
        /// followed by an object initializer that sets only Titles. Each Titles array is a fresh
        /// single-element array, so two Sap instances never share a title array and writing into
        /// one instance's array leaves the other's untouched. No assignment depends on another, so
        /// their order has no effect on the result. If building any TableData throws, construction
        /// stops there and no Sap is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Sap()
        {
            // Once the constructor returns, every field refers to a table built here, so each
            // getter returns non-null until internal code stores something else.
            activeDegreesOfFreedom = new TableData
            {
                Titles = new[]
                {
                    "Active Degrees of Freedom"
                }
            };
            analysisOptions = new TableData
            {
                Titles = new[]
                {
                    "Analysis Options"
                }
            };
            areaLoadsUniform = new TableData
            {
                Titles = new[]
                {
                    "Area Loads - Uniform"
                }
            };
            areaLoadsUniformToFrame = new TableData
            {
                Titles = new[]
                {
                    "Area Loads - Uniform To Frame"
                }
            };
            areaLocalAxesAssignments1Typical = new TableData
            {
                Titles = new[]
                {
                    "Area Local Axes Assignments 1 - Typical"
                }
            };
            areaSectionAssignments = new TableData
            {
                Titles = new[]
                {
                    "Area Section Assignments"
                }
            };
            areaSectionProperties = new TableData
            {
                Titles = new[]
                {
                    "Area Section Properties"
                }
            };
            areaSectionPropertyDesignParameters = new TableData
            {
                Titles = new[]
                {
                    "Area Section Property Design Parameters"
                }
            };
            areaStiffnessModifiers = new TableData
            {
                Titles = new[]
                {
                    "Area Stiffness Modifiers"
                }
            };
            assembledJointMasses = new TableData
            {
                Titles = new[]
                {
                    "Assembled Joint Masses"
                }
            };
            autoCombinationOptionData01General = new TableData
            {
                Titles = new[]
                {
                    "Auto Combination Option Data 01 - General"
                }
            };
            autoCombinationOptionData02UserData = new TableData
            {
                Titles = new[]
                {
                    "Auto Combination Option Data 02 - User Data"
                }
            };
            autoSeismicUserCoefficient = new TableData
            {
                Titles = new[]
                {
                    "Auto Seismic - User Coefficient"
                }
            };
            autoWave3WaveCharacteristicsGeneral = new TableData
            {
                Titles = new[]
                {
                    "Auto Wave 3 - Wave Characteristics - General"
                }
            };
            baseReactions = new TableData
            {
                Titles = new[]
                {
                    "Base Reactions"
                }
            };
            // The title keeps AASHTOLRFD07 after a dash, matching the suffix in the field name.
            bridgeDesignPreferencesAASHTOLRFD07 = new TableData
            {
                Titles = new[]
                {
                    "Bridge Design Preferences - AASHTOLRFD07"
                }
            };
            bridgePreferences = new TableData
            {
                Titles = new[]
                {
                    "Bridge Preferences"
                }
            };
            caseModal1General = new TableData
            {
                Titles = new[]
                {
                    "Case - Modal 1 - General"
                }
            };
            caseResponseSpectrum1General = new TableData
            {
                Titles = new[]
                {
                    "Case - Response Spectrum 1 - General"
                }
            };
            caseResponseSpectrum2LoadAssignments = new TableData
            {
                Titles = new[]
                {
                    "Case - Response Spectrum 2 - Load Assignments"
                }
            };
            caseStatic1LoadAssignments = new TableData
            {
                Titles = new[]
                {
                    "Case - Static 1 - Load Assignments"
                }
            };
            caseStatic2NonlinearLoadApplication = new TableData
            {
                Titles = new[]
                {
                    "Case - Static 2 - Nonlinear Load Application"
                }
            };
            caseStatic4NonlinearParameters = new TableData
            {
                Titles = new[]
                {
                    "Case - Static 4 - Nonlinear Parameters"
                }
            };
            combinationDefinitions = new TableData
            {
                Titles = new[]
                {
                    "Combination Definitions"
                }
            };
            // The title string has two dashes: one before "Column Summary Data" and one before the
            // design-code label, all held in one array entry rather than split across entries.
            concreteDesign1ColumnSummaryData = new TableData
            {
                Titles = new[]
                {
                    "Concrete Design 1 - Column Summary Data - ACI 318-08/IBC2009"
                }
            };
            concreteDesign2BeamSummaryData = new TableData
            {
                Titles = new[]
                {
                    "Concrete Design 2 - Beam Summary Data - ACI 318-08/IBC2009"
                }
            };
            connectivityArea = new TableData
            {
                Titles = new[]
                {
                    "Connectivity - Area"
                }
            };
            connectivityFrame = new TableData
            {
                Titles = new[]
                {
                    "Connectivity - Frame"
                }
            };
            constraintDefinitionsDiaphragm = new TableData
            {
                Titles = new[]
                {
                    "Constraint Definitions - Diaphragm"
                }
            };
            coordinateSystems = new TableData
            {
                Titles = new[]
                {
                    "Coordinate Systems"
                }
            };
            databaseFormatTypes = new TableData
            {
                Titles = new[]
                {
                    "Database Format Types"
                }
            };
            elementForcesAreaShells = new TableData
            {
                Titles = new[]
                {
                    "Element Forces - Area Shells"
                }
            };
            elementForcesFrames = new TableData
            {
                Titles = new[]
                {
                    "Element Forces - Frames"
                }
            };
            elementJointForcesAreas = new TableData
            {
                Titles = new[]
                {
                    "Element Joint Forces - Areas"
                }
            };
            elementJointForcesFrames = new TableData
            {
                Titles = new[]
                {
                    "Element Joint Forces - Frames"
                }
            };
            elementStressesAreaShells = new TableData
            {
                Titles = new[]
                {
                    "Element Stresses - Area Shells"
                }
            };
            frameAutoMeshAssignments = new TableData
            {
                Titles = new[]
                {
                    "Frame Auto Mesh Assignments"
                }
            };
            frameDesignProcedures = new TableData
            {
                Titles = new[]
                {
                    "Frame Design Procedures"
                }
            };
            frameInsertionPointAssignments = new TableData
            {
                Titles = new[]
                {
                    "Frame Insertion Point Assignments"
                }
            };
            frameLoadsDistributed = new TableData
            {
                Titles = new[]
                {
                    "Frame Loads - Distributed"
                }
            };
            frameLoadsPoint = new TableData
            {
                Titles = new[]
                {
                    "Frame Loads - Point"
                }
            };
            frameOffsetAlongLengthAssignments = new TableData
            {
                Titles = new[]
                {
                    "Frame Offset Along Length Assignments"
                }
            };
            frameOutputStationAssignments = new TableData
            {
                Titles = new[]
                {
                    "Frame Output Station Assignments"
                }
            };
            framePropertyModifiers = new TableData
            {
                Titles = new[]
                {
                    "Frame Property Modifiers"
                }
            };
            frameReleaseAssignments1General = new TableData
            {
                Titles = new[]
                {
                    "Frame Release Assignments 1 - General"
                }
            };
            frameReleaseAssignments2PartialFixity = new TableData
            {
                Titles = new[]
                {
                    "Frame Release Assignments 2 - Partial Fixity"
                }
            };
            frameSectionAssignments = new TableData
            {
                Titles = new[]
                {
                    "Frame Section Assignments"
                }
            };
            // The numbers 01, 02 and 03 in these frame section titles are zero-padded text inside
            // the string, so any comparison against them must use the same padding.
            frameSectionProperties01General = new TableData
            {
                Titles = new[]
                {
                    "Frame Section Properties 01 - General"
                }
            };
            frameSectionProperties02ConcreteColumn = new TableData
            {
                Titles = new[]
                {
                    "Frame Section Properties 02 - Concrete Column"
                }
            };
            frameSectionProperties03ConcreteBeam = new TableData
            {
                Titles = new[]
                {
                    "Frame Section Properties 03 - Concrete Beam"
                }
            };
            functionPlotFunctions = new TableData
            {
                Titles = new[]
                {
                    "Function - Plot Functions"
                }
            };
            functionPowerSpectralDensityUser = new TableData
            {
                Titles = new[]
                {
                    "Function - Power Spectral Density - User"
                }
            };
            functionResponseSpectrumUser = new TableData
            {
                Titles = new[]
                {
                    "Function - Response Spectrum - User"
                }
            };
            functionTimeHistoryUser = new TableData
            {
                Titles = new[]
                {
                    "Function - Time History - User"
                }
            };
            gridLines = new TableData
            {
                Titles = new[]
                {
                    "Grid Lines"
                }
            };
            groups1Definitions = new TableData
            {
                Titles = new[]
                {
                    "Groups 1 - Definitions"
                }
            };
            groups2Assignments = new TableData
            {
                Titles = new[]
                {
                    "Groups 2 - Assignments"
                }
            };
            groups3MassesAndWeights = new TableData
            {
                Titles = new[]
                {
                    "Groups 3 - Masses and Weights"
                }
            };
            jointConstraintAssignments = new TableData
            {
                Titles = new[]
                {
                    "Joint Constraint Assignments"
                }
            };
            jointCoordinates = new TableData
            {
                Titles = new[]
                {
                    "Joint Coordinates"
                }
            };
            jointDisplacements = new TableData
            {
                Titles = new[]
                {
                    "Joint Displacements"
                }
            };
            jointLoadsForce = new TableData
            {
                Titles = new[]
                {
                    "Joint Loads - Force"
                }
            };
            jointPatternDefinitions = new TableData
            {
                Titles = new[]
                {
                    "Joint Pattern Definitions"
                }
            };
            jointReactions = new TableData
            {
                Titles = new[]
                {
                    "Joint Reactions"
                }
            };
            jointRestraintAssignments = new TableData
            {
                Titles = new[]
                {
                    "Joint Restraint Assignments"
                }
            };
            loadCaseDefinitions = new TableData
            {
                Titles = new[]
                {
                    "Load Case Definitions"
                }
            };
            loadPatternDefinitions = new TableData
            {
                Titles = new[]
                {
                    "Load Pattern Definitions"
                }
            };
            masses1MassSource = new TableData
            {
                Titles = new[]
                {
                    "Masses 1 - Mass Source"
                }
            };
            materialList1ByObjectType = new TableData
            {
                Titles = new[]
                {
                    "Material List 1 - By Object Type"
                }
            };
            materialList2BySectionProperty = new TableData
            {
                Titles = new[]
                {
                    "Material List 2 - By Section Property"
                }
            };
            materialProperties01General = new TableData
            {
                Titles = new[]
                {
                    "Material Properties 01 - General"
                }
            };
            materialProperties02BasicMechanicalProperties = new TableData
            {
                Titles = new[]
                {
                    "Material Properties 02 - Basic Mechanical Properties"
                }
            };
            // Material titles run 01, 02, 03a, 03b, 03e, 03f, 06; the letters are part of the
            // title text.
            materialProperties03aSteelData = new TableData
            {
                Titles = new[]
                {
                    "Material Properties 03a - Steel Data"
                }
            };
            materialProperties03bConcreteData = new TableData
            {
                Titles = new[]
                {
                    "Material Properties 03b - Concrete Data"
                }
            };
            materialProperties03eRebarData = new TableData
            {
                Titles = new[]
                {
                    "Material Properties 03e - Rebar Data"
                }
            };
            materialProperties03fTendonData = new TableData
            {
                Titles = new[]
                {
                    "Material Properties 03f - Tendon Data"
                }
            };
            materialProperties06DampingParameters = new TableData
            {
                Titles = new[]
                {
                    "Material Properties 06 - Damping Parameters"
                }
            };
            modalLoadParticipationRatios = new TableData
            {
                Titles = new[]
                {
                    "Modal Load Participation Ratios"
                }
            };
            modalParticipatingMassRatios = new TableData
            {
                Titles = new[]
                {
                    "Modal Participating Mass Ratios"
                }
            };
            modalParticipationFactors = new TableData
            {
                Titles = new[]
                {
                    "Modal Participation Factors"
                }
            };
            modalPeriodsAndFrequencies = new TableData
            {
                Titles = new[]
                {
                    "Modal Periods And Frequencies"
                }
            };
            objectsAndElementsAreas = new TableData
            {
                Titles = new[]
                {
                    "Objects And Elements - Areas"
                }
            };
            objectsAndElementsFrames = new TableData
            {
                Titles = new[]
                {
                    "Objects And Elements - Frames"
                }
            };
            objectsAndElementsJoints = new TableData
            {
                Titles = new[]
                {
                    "Objects And Elements - Joints"
                }
            };
            optionsColorsDisplay = new TableData
            {
                Titles = new[]
                {
                    "Options - Colors - Display"
                }
            };
            optionsColorsOutput = new TableData
            {
                Titles = new[]
                {
                    "Options - Colors - Output"
                }
            };
            // Unlike the field name, this title ends with the design-code label.
            overwritesConcreteDesign = new TableData
            {
                Titles = new[]
                {
                    "Overwrites - Concrete Design - ACI 318-08/IBC2009"
                }
            };
            preferencesAluminumDesign = new TableData
            {
                Titles = new[]
                {
                    "Preferences - Aluminum Design - AA-ASD 2000"
                }
            };
            preferencesColdFormedDesign = new TableData
            {
                Titles = new[]
                {
                    "Preferences - Cold Formed Design - AISI-ASD96"
                }
            };
            preferencesConcreteDesign = new TableData
            {
                Titles = new[]
                {
                    "Preferences - Concrete Design - ACI 318-08/IBC2009"
                }
            };
            preferencesDimensional = new TableData
            {
                Titles = new[]
                {
                    "Preferences - Dimensional"
                }
            };
            preferencesSteelDesign = new TableData
            {
                Titles = new[]
                {
                    "Preferences - Steel Design - AISC-LRFD93"
                }
            };
            programControl = new TableData
            {
                Titles = new[]
                {
                    "Program Control"
                }
            };
            projectInformation = new TableData
            {
                Titles = new[]
                {
                    "Project Information"
                }
            };
            rebarSizes = new TableData
            {
                Titles = new[]
                {
                    "Rebar Sizes"
                }
            };
            solidPropertyDefinitions = new TableData
            {
                Titles = new[]
                {
                    "Solid Property Definitions"
                }
            };
        }

        /// <summary>
        /// Returns the stored table without creating or copying one, and its setter is internal, as
        /// for every property here.
        /// </summary>
        public TableData ActiveDegreesOfFreedom
        {
            // NoInlining, set on every accessor, makes the JIT emit a real call, so this getter
            // shows as its own frame in stack traces.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => activeDegreesOfFreedom;
            // Takes any value, null included, and overwrites the field with no check and no notice
            // to code that read the old value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => activeDegreesOfFreedom = value;
        }

        /// <summary>
        /// Read-public, write-internal view of analysisOptions.
        /// </summary>
        public TableData AnalysisOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => analysisOptions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => analysisOptions = value;
        }

        /// <summary>
        /// The getter hands back whatever areaLoadsUniform holds at the moment of the call.
        /// </summary>
        public TableData AreaLoadsUniform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => areaLoadsUniform;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => areaLoadsUniform = value;
        }

        /// <summary>
        /// A replacement stored through the internal setter is seen only by getter calls made after
        /// it.
        /// </summary>
        public TableData AreaLoadsUniformToFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => areaLoadsUniformToFrame;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => areaLoadsUniformToFrame = value;
        }

        /// <summary>
        /// View of the typical area local axes table.
        /// </summary>
        public TableData AreaLocalAxesAssignments1Typical
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => areaLocalAxesAssignments1Typical;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => areaLocalAxesAssignments1Typical = value;
        }

        /// <summary>
        /// Never null straight after construction; can become null only through the internal
        /// setter.
        /// </summary>
        public TableData AreaSectionAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => areaSectionAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => areaSectionAssignments = value;
        }

        /// <summary>
        /// View of areaSectionProperties, with the same accessor pattern as every property.
        /// </summary>
        public TableData AreaSectionProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => areaSectionProperties;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => areaSectionProperties = value;
        }

        /// <summary>
        /// Replacing AreaSectionProperties leaves this table as it was.
        /// </summary>
        public TableData AreaSectionPropertyDesignParameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => areaSectionPropertyDesignParameters;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => areaSectionPropertyDesignParameters = value;
        }

        /// <summary>
        /// View of areaStiffnessModifiers.
        /// </summary>
        public TableData AreaStiffnessModifiers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => areaStiffnessModifiers;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => areaStiffnessModifiers = value;
        }

        /// <summary>
        /// The getter does no work beyond reading the field.
        /// </summary>
        public TableData AssembledJointMasses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => assembledJointMasses;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => assembledJointMasses = value;
        }

        /// <summary>
        /// View of the first auto-combination option table.
        /// </summary>
        public TableData AutoCombinationOptionData01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => autoCombinationOptionData01General;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => autoCombinationOptionData01General = value;
        }

        /// <summary>
        /// View of the second auto-combination option table.
        /// </summary>
        public TableData AutoCombinationOptionData02UserData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => autoCombinationOptionData02UserData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => autoCombinationOptionData02UserData = value;
        }

        /// <summary>
        /// View of autoSeismicUserCoefficient.
        /// </summary>
        public TableData AutoSeismicUserCoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => autoSeismicUserCoefficient;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => autoSeismicUserCoefficient = value;
        }

        /// <summary>
        /// View of autoWave3WaveCharacteristicsGeneral.
        /// </summary>
        public TableData AutoWave3WaveCharacteristicsGeneral
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => autoWave3WaveCharacteristicsGeneral;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => autoWave3WaveCharacteristicsGeneral = value;
        }

        /// <summary>
        /// Setting this does not change JointReactions.
        /// </summary>
        public TableData BaseReactions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => baseReactions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => baseReactions = value;
        }

        /// <summary>
        /// View of the bridge design preference table whose title ends in AASHTOLRFD07.
        /// </summary>
        public TableData BridgeDesignPreferencesAASHTOLRFD07
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bridgeDesignPreferencesAASHTOLRFD07;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => bridgeDesignPreferencesAASHTOLRFD07 = value;
        }

        /// <summary>
        /// View of the general bridge preference table.
        /// </summary>
        public TableData BridgePreferences
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bridgePreferences;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => bridgePreferences = value;
        }

        /// <summary>
        /// View of the modal case table.
        /// </summary>
        public TableData CaseModal1General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => caseModal1General;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => caseModal1General = value;
        }

        /// <summary>
        /// View of the first response-spectrum case table.
        /// </summary>
        public TableData CaseResponseSpectrum1General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => caseResponseSpectrum1General;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => caseResponseSpectrum1General = value;
        }

        /// <summary>
        /// View of the second response-spectrum case table.
        /// </summary>
        public TableData CaseResponseSpectrum2LoadAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => caseResponseSpectrum2LoadAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => caseResponseSpectrum2LoadAssignments = value;
        }

        /// <summary>
        /// View of the static case table numbered 1.
        /// </summary>
        public TableData CaseStatic1LoadAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => caseStatic1LoadAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => caseStatic1LoadAssignments = value;
        }

        /// <summary>
        /// View of the static case table numbered 2.
        /// </summary>
        public TableData CaseStatic2NonlinearLoadApplication
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => caseStatic2NonlinearLoadApplication;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => caseStatic2NonlinearLoadApplication = value;
        }

        /// <summary>
        /// View of the static case table numbered 4.
        /// </summary>
        public TableData CaseStatic4NonlinearParameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => caseStatic4NonlinearParameters;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => caseStatic4NonlinearParameters = value;
        }

        /// <summary>
        /// View of combinationDefinitions.
        /// </summary>
        public TableData CombinationDefinitions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => combinationDefinitions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => combinationDefinitions = value;
        }

        /// <summary>
        /// The design-code suffix appears only in this table's title, not in the property name.
        /// </summary>
        public TableData ConcreteDesign1ColumnSummaryData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => concreteDesign1ColumnSummaryData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => concreteDesign1ColumnSummaryData = value;
        }

        /// <summary>
        /// View of the concrete beam summary table.
        /// </summary>
        public TableData ConcreteDesign2BeamSummaryData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => concreteDesign2BeamSummaryData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => concreteDesign2BeamSummaryData = value;
        }

        /// <summary>
        /// View of connectivityArea; replacing it leaves ConnectivityFrame untouched.
        /// </summary>
        public TableData ConnectivityArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => connectivityArea;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => connectivityArea = value;
        }

        /// <summary>
        /// View of connectivityFrame.
        /// </summary>
        public TableData ConnectivityFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => connectivityFrame;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => connectivityFrame = value;
        }

        /// <summary>
        /// View of the diaphragm constraint table.
        /// </summary>
        public TableData ConstraintDefinitionsDiaphragm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => constraintDefinitionsDiaphragm;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => constraintDefinitionsDiaphragm = value;
        }

        /// <summary>
        /// View of coordinateSystems.
        /// </summary>
        public TableData CoordinateSystems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => coordinateSystems;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => coordinateSystems = value;
        }

        /// <summary>
        /// View of databaseFormatTypes.
        /// </summary>
        public TableData DatabaseFormatTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => databaseFormatTypes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => databaseFormatTypes = value;
        }

        /// <summary>
        /// View of the element force table for area shells.
        /// </summary>
        public TableData ElementForcesAreaShells
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => elementForcesAreaShells;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => elementForcesAreaShells = value;
        }

        /// <summary>
        /// View of the element force table for frames.
        /// </summary>
        public TableData ElementForcesFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => elementForcesFrames;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => elementForcesFrames = value;
        }

        /// <summary>
        /// View of the element joint force table for areas.
        /// </summary>
        public TableData ElementJointForcesAreas
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => elementJointForcesAreas;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => elementJointForcesAreas = value;
        }

        /// <summary>
        /// View of the element joint force table for frames.
        /// </summary>
        public TableData ElementJointForcesFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => elementJointForcesFrames;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => elementJointForcesFrames = value;
        }

        /// <summary>
        /// View of the only stress table.
        /// </summary>
        public TableData ElementStressesAreaShells
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => elementStressesAreaShells;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => elementStressesAreaShells = value;
        }

        /// <summary>
        /// View of frameAutoMeshAssignments.
        /// </summary>
        public TableData FrameAutoMeshAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameAutoMeshAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameAutoMeshAssignments = value;
        }

        /// <summary>
        /// View of frameDesignProcedures.
        /// </summary>
        public TableData FrameDesignProcedures
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameDesignProcedures;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameDesignProcedures = value;
        }

        /// <summary>
        /// View of frameInsertionPointAssignments.
        /// </summary>
        public TableData FrameInsertionPointAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameInsertionPointAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameInsertionPointAssignments = value;
        }

        /// <summary>
        /// View of the distributed frame load table.
        /// </summary>
        public TableData FrameLoadsDistributed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameLoadsDistributed;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameLoadsDistributed = value;
        }

        /// <summary>
        /// View of the point frame load table.
        /// </summary>
        public TableData FrameLoadsPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameLoadsPoint;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameLoadsPoint = value;
        }

        /// <summary>
        /// View of frameOffsetAlongLengthAssignments.
        /// </summary>
        public TableData FrameOffsetAlongLengthAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameOffsetAlongLengthAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameOffsetAlongLengthAssignments = value;
        }

        /// <summary>
        /// View of frameOutputStationAssignments.
        /// </summary>
        public TableData FrameOutputStationAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameOutputStationAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameOutputStationAssignments = value;
        }

        /// <summary>
        /// View of framePropertyModifiers.
        /// </summary>
        public TableData FramePropertyModifiers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => framePropertyModifiers;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => framePropertyModifiers = value;
        }

        /// <summary>
        /// View of the first frame release table.
        /// </summary>
        public TableData FrameReleaseAssignments1General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameReleaseAssignments1General;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameReleaseAssignments1General = value;
        }

        /// <summary>
        /// View of the partial-fixity frame release table.
        /// </summary>
        public TableData FrameReleaseAssignments2PartialFixity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameReleaseAssignments2PartialFixity;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameReleaseAssignments2PartialFixity = value;
        }

        /// <summary>
        /// View of frameSectionAssignments.
        /// </summary>
        public TableData FrameSectionAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameSectionAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameSectionAssignments = value;
        }

        /// <summary>
        /// View of frame section properties table 01.
        /// </summary>
        public TableData FrameSectionProperties01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameSectionProperties01General;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameSectionProperties01General = value;
        }

        /// <summary>
        /// View of frame section properties table 02.
        /// </summary>
        public TableData FrameSectionProperties02ConcreteColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameSectionProperties02ConcreteColumn;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameSectionProperties02ConcreteColumn = value;
        }

        /// <summary>
        /// View of frame section properties table 03.
        /// </summary>
        public TableData FrameSectionProperties03ConcreteBeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => frameSectionProperties03ConcreteBeam;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => frameSectionProperties03ConcreteBeam = value;
        }

        /// <summary>
        /// View of functionPlotFunctions.
        /// </summary>
        public TableData FunctionPlotFunctions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => functionPlotFunctions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => functionPlotFunctions = value;
        }

        /// <summary>
        /// View of the user power spectral density function table.
        /// </summary>
        public TableData FunctionPowerSpectralDensityUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => functionPowerSpectralDensityUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => functionPowerSpectralDensityUser = value;
        }

        /// <summary>
        /// View of the user response spectrum function table.
        /// </summary>
        public TableData FunctionResponseSpectrumUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => functionResponseSpectrumUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => functionResponseSpectrumUser = value;
        }

        /// <summary>
        /// View of the user time history function table.
        /// </summary>
        public TableData FunctionTimeHistoryUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => functionTimeHistoryUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => functionTimeHistoryUser = value;
        }

        /// <summary>
        /// View of gridLines.
        /// </summary>
        public TableData GridLines
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => gridLines;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => gridLines = value;
        }

        /// <summary>
        /// View of the first group table.
        /// </summary>
        public TableData Groups1Definitions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => groups1Definitions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => groups1Definitions = value;
        }

        /// <summary>
        /// View of the second group table.
        /// </summary>
        public TableData Groups2Assignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => groups2Assignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => groups2Assignments = value;
        }

        /// <summary>
        /// View of the third group table.
        /// </summary>
        public TableData Groups3MassesAndWeights
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => groups3MassesAndWeights;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => groups3MassesAndWeights = value;
        }

        /// <summary>
        /// View of jointConstraintAssignments.
        /// </summary>
        public TableData JointConstraintAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => jointConstraintAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => jointConstraintAssignments = value;
        }

        /// <summary>
        /// View of jointCoordinates.
        /// </summary>
        public TableData JointCoordinates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => jointCoordinates;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => jointCoordinates = value;
        }

        /// <summary>
        /// View of jointDisplacements.
        /// </summary>
        public TableData JointDisplacements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => jointDisplacements;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => jointDisplacements = value;
        }

        /// <summary>
        /// View of jointLoadsForce.
        /// </summary>
        public TableData JointLoadsForce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => jointLoadsForce;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => jointLoadsForce = value;
        }

        /// <summary>
        /// View of jointPatternDefinitions.
        /// </summary>
        public TableData JointPatternDefinitions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => jointPatternDefinitions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => jointPatternDefinitions = value;
        }

        /// <summary>
        /// View of jointReactions; independent of BaseReactions.
        /// </summary>
        public TableData JointReactions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => jointReactions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => jointReactions = value;
        }

        /// <summary>
        /// View of jointRestraintAssignments.
        /// </summary>
        public TableData JointRestraintAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => jointRestraintAssignments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => jointRestraintAssignments = value;
        }

        /// <summary>
        /// View of loadCaseDefinitions.
        /// </summary>
        public TableData LoadCaseDefinitions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => loadCaseDefinitions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => loadCaseDefinitions = value;
        }

        /// <summary>
        /// View of loadPatternDefinitions.
        /// </summary>
        public TableData LoadPatternDefinitions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => loadPatternDefinitions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => loadPatternDefinitions = value;
        }

        /// <summary>
        /// View of the mass source table.
        /// </summary>
        public TableData Masses1MassSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => masses1MassSource;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => masses1MassSource = value;
        }

        /// <summary>
        /// View of the material list by object type.
        /// </summary>
        public TableData MaterialList1ByObjectType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialList1ByObjectType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialList1ByObjectType = value;
        }

        /// <summary>
        /// View of the material list by section property.
        /// </summary>
        public TableData MaterialList2BySectionProperty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialList2BySectionProperty;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialList2BySectionProperty = value;
        }

        /// <summary>
        /// View of material properties table 01.
        /// </summary>
        public TableData MaterialProperties01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialProperties01General;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialProperties01General = value;
        }

        /// <summary>
        /// View of material properties table 02.
        /// </summary>
        public TableData MaterialProperties02BasicMechanicalProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialProperties02BasicMechanicalProperties;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialProperties02BasicMechanicalProperties = value;
        }

        /// <summary>
        /// View of material properties table 03a.
        /// </summary>
        public TableData MaterialProperties03aSteelData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialProperties03aSteelData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialProperties03aSteelData = value;
        }

        /// <summary>
        /// View of material properties table 03b.
        /// </summary>
        public TableData MaterialProperties03bConcreteData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialProperties03bConcreteData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialProperties03bConcreteData = value;
        }

        /// <summary>
        /// View of material properties table 03e.
        /// </summary>
        public TableData MaterialProperties03eRebarData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialProperties03eRebarData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialProperties03eRebarData = value;
        }

        /// <summary>
        /// View of material properties table 03f.
        /// </summary>
        public TableData MaterialProperties03fTendonData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialProperties03fTendonData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialProperties03fTendonData = value;
        }

        /// <summary>
        /// View of material properties table 06.
        /// </summary>
        public TableData MaterialProperties06DampingParameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialProperties06DampingParameters;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => materialProperties06DampingParameters = value;
        }

        /// <summary>
        /// View of modalLoadParticipationRatios.
        /// </summary>
        public TableData ModalLoadParticipationRatios
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => modalLoadParticipationRatios;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => modalLoadParticipationRatios = value;
        }

        /// <summary>
        /// View of modalParticipatingMassRatios.
        /// </summary>
        public TableData ModalParticipatingMassRatios
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => modalParticipatingMassRatios;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => modalParticipatingMassRatios = value;
        }

        /// <summary>
        /// View of modalParticipationFactors.
        /// </summary>
        public TableData ModalParticipationFactors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => modalParticipationFactors;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => modalParticipationFactors = value;
        }

        /// <summary>
        /// View of modalPeriodsAndFrequencies.
        /// </summary>
        public TableData ModalPeriodsAndFrequencies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => modalPeriodsAndFrequencies;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => modalPeriodsAndFrequencies = value;
        }

        /// <summary>
        /// View of the area objects-and-elements table.
        /// </summary>
        public TableData ObjectsAndElementsAreas
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => objectsAndElementsAreas;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => objectsAndElementsAreas = value;
        }

        /// <summary>
        /// View of the frame objects-and-elements table.
        /// </summary>
        public TableData ObjectsAndElementsFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => objectsAndElementsFrames;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => objectsAndElementsFrames = value;
        }

        /// <summary>
        /// View of the joint objects-and-elements table.
        /// </summary>
        public TableData ObjectsAndElementsJoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => objectsAndElementsJoints;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => objectsAndElementsJoints = value;
        }

        /// <summary>
        /// View of the display colour options.
        /// </summary>
        public TableData OptionsColorsDisplay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => optionsColorsDisplay;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => optionsColorsDisplay = value;
        }

        /// <summary>
        /// View of the output colour options.
        /// </summary>
        public TableData OptionsColorsOutput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => optionsColorsOutput;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => optionsColorsOutput = value;
        }

        /// <summary>
        /// View of the concrete design overwrites table.
        /// </summary>
        public TableData OverwritesConcreteDesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => overwritesConcreteDesign;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => overwritesConcreteDesign = value;
        }

        /// <summary>
        /// View of the aluminum design preferences.
        /// </summary>
        public TableData PreferencesAluminumDesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => preferencesAluminumDesign;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => preferencesAluminumDesign = value;
        }

        /// <summary>
        /// View of the cold-formed design preferences.
        /// </summary>
        public TableData PreferencesColdFormedDesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => preferencesColdFormedDesign;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => preferencesColdFormedDesign = value;
        }

        /// <summary>
        /// View of the concrete design preferences.
        /// </summary>
        public TableData PreferencesConcreteDesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => preferencesConcreteDesign;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => preferencesConcreteDesign = value;
        }

        /// <summary>
        /// View of the dimensional preferences.
        /// </summary>
        public TableData PreferencesDimensional
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => preferencesDimensional;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => preferencesDimensional = value;
        }

        /// <summary>
        /// View of the steel design preferences.
        /// </summary>
        public TableData PreferencesSteelDesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => preferencesSteelDesign;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => preferencesSteelDesign = value;
        }

        /// <summary>
        /// View of programControl.
        /// </summary>
        public TableData ProgramControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => programControl;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => programControl = value;
        }

        /// <summary>
        /// View of projectInformation.
        /// </summary>
        public TableData ProjectInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => projectInformation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => projectInformation = value;
        }

        /// <summary>
        /// View of rebarSizes.
        /// </summary>
        public TableData RebarSizes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => rebarSizes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => rebarSizes = value;
        }

        /// <summary>
        /// View of solidPropertyDefinitions, the last of the 96 properties, which all share the
        /// same accessor pattern.
        /// </summary>
        public TableData SolidPropertyDefinitions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => solidPropertyDefinitions;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => solidPropertyDefinitions = value;
        }
    }
}
