/*
 * Keeps sixty-one TableData objects, one per named table, each reachable through a public property
 * whose getter returns the backing field and whose internal setter replaces it. The constructor is
 * the only place that creates them: it gives every field a new TableData and sets its Titles to a
 * one-element array holding a readable title, such as "Load Patterns" for loadPatterns. Nothing
 * else in the class reads, compares or combines the tables, so its members share no state and need
 * no call order beyond construction. The using directive brings in MethodImplAttribute, which
 * marks every accessor and the constructor NoInlining.
 */
using System.Runtime.CompilerServices;
namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// Besides the constructor the class has only property accessors; it parses, validates and
    /// loads nothing itself, and the only outside members it touches are the TableData constructor
    /// and the Titles member set in each object initializer.
    /// </summary>
    public class Safe
    {
        /// <summary>
        /// Backing fields, one per table, listed alphabetically in the same order as the properties
        /// and the constructor assignments, so the three runs can be checked against each other
        /// entry by entry. None has an initializer; each is set in the constructor and afterwards
        /// changes only through its property's internal setter.
        /// </summary>
        TableData advancedModelingOptions;
        TableData advancedSapFireOptions;
        TableData automaticSlabMeshOptions;
        TableData beamDesignOverwrites;
        TableData beamInsertionPoint;
        /// <summary>
        /// The two-digit number in a name is copied from the title the constructor assigns, so
        /// beamProperties01General carries "Beam Properties 01 - General"; the number is part of
        /// the text and is not used as an index anywhere in this class.
        /// </summary>
        TableData beamProperties01General;
        TableData beamProperties02RectangularBeam;
        TableData beamProperties06DesignData;
        TableData beamPropertyAssignments;
        TableData columnInsertionPoint;
        TableData columnLocalAxes;
        TableData columnProperties01General;
        TableData columnProperties02Rectangular;
        TableData columnPropertyAssignments;
        /// <summary>
        /// concreteSlabDesign01FlexuralAndShearData and
        /// concreteSlabDesignSummary01FlexuralAndShearData are separate fields whose titles differ
        /// only by the word Summary; exchanging their constructor assignments would still compile
        /// but would swap the two titles.
        /// </summary>
        TableData concreteSlabDesign01FlexuralAndShearData;
        TableData concreteSlabDesign02PunchingShearData;
        TableData concreteSlabDesignSummary01FlexuralAndShearData;
        TableData concreteSlabDesignSummary02SpanDefinitionData;
        TableData coordinateSystems;
        TableData crackingAnalysisReinforcement;
        /// <summary>
        /// The title for designPreferences02RebarCoverSlabs is "Design Preferences 02 - Rebar Cover
        /// - Slabs", with a second dash the camel-case name does not show, so titles cannot be
        /// rebuilt from field names by one rule.
        /// </summary>
        TableData designPreferences01ResistanceFactors;
        TableData designPreferences02RebarCoverSlabs;
        TableData designPreferences03RebarCoverBeams;
        TableData designPreferences04PrestressData;
        /// <summary>
        /// Fields whose names end in Summary are created and exposed in exactly the same way as
        /// every other field; nothing in this class treats them differently.
        /// </summary>
        TableData elementForcesBeamsSummary;
        TableData gridLines;
        TableData groupDefinitions;
        TableData loadAssignmentsPointLoads;
        TableData loadCases01General;
        TableData loadCases02Static;
        TableData loadCases06LoadsApplied;
        TableData loadCombinations;
        TableData loadPatterns;
        TableData massSource;
        TableData materialProperties01General;
        TableData materialProperties03Concrete;
        TableData materialProperties04Rebar;
        TableData materialProperties05Tendon;
        TableData nodalDisplacementsSummary;
        /// <summary>
        /// Both objectGeometryAreas fields get titles with a dash before and after the area part,
        /// as in "Object Geometry - Areas 01 - General".
        /// </summary>
        TableData objectGeometryAreas01General;
        TableData objectGeometryAreas04WallPanels;
        TableData objectGeometryDesignStrips;
        TableData objectGeometryLines01General;
        TableData objectGeometryPointCoordinates;
        TableData pointRestraintAssignments;
        TableData programControl;
        TableData projectInformation;
        TableData punchingShearDesignOverwrites01General;
        TableData reinforcingBarSizes;
        TableData slabDesignOverwrites01StripBased;
        TableData slabDesignOverwrites02FiniteElementBased;
        TableData slabProperties01General;
        TableData slabProperties02SolidSlabs;
        TableData slabPropertyAssignments;
        /// <summary>
        /// soilPressuresSummary, soilProperties and soilPropertyAssignments sort as Pressures,
        /// Properties, PropertyAssignments; a new soil field belongs where its name sorts, so the
        /// field, property and constructor runs stay aligned.
        /// </summary>
        TableData soilPressuresSummary;
        TableData soilProperties;
        TableData soilPropertyAssignments;
        TableData springPropertiesLine;
        TableData springPropertiesPoint;
        TableData stripForcesSummary;
        /// <summary>
        /// wallProperties ends the field run; its title "Wall Properties" is the plain spaced form
        /// of the name, with no number and no dash.
        /// </summary>
        TableData wallProperties;
        /// <summary>
        /// Every property below repeats this shape: get returns the field as stored and set
        /// overwrites it with no check, so assigning null makes the getter return null afterwards,
        /// and assigning a TableData with other Titles makes the property name and its table's
        /// title disagree without any error.
        /// </summary>
        public TableData AdvancedModelingOptions
        {
            // NoInlining tells the JIT never to inline this accessor into its callers, so each
            // read is a real method call and shows as its own frame in stack traces and profilers;
            // it does not change the value returned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return advancedModelingOptions; }
            // The internal modifier lets only code in this assembly replace the table; code in
            // other assemblies can read the property but not assign it, so from there the value
            // seen is whatever the constructor or internal code last stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { advancedModelingOptions = value; }
        }
        /// <summary>
        /// Each property reads and writes only its own field, so replacing AdvancedSapFireOptions
        /// leaves AdvancedModelingOptions and every other table as they were.
        /// </summary>
        public TableData AdvancedSapFireOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return advancedSapFireOptions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { advancedSapFireOptions = value; }
        }
        public TableData AutomaticSlabMeshOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return automaticSlabMeshOptions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { automaticSlabMeshOptions = value; }
        }
        public TableData BeamDesignOverwrites
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return beamDesignOverwrites; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { beamDesignOverwrites = value; }
        }
        public TableData BeamInsertionPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return beamInsertionPoint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { beamInsertionPoint = value; }
        }
        /// <summary>
        /// Beam properties numbered 01, 02 and 06 are three independent slots; the numbers order
        /// their titles, but nothing here relates one to another.
        /// </summary>
        public TableData BeamProperties01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return beamProperties01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { beamProperties01General = value; }
        }
        public TableData BeamProperties02RectangularBeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return beamProperties02RectangularBeam; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { beamProperties02RectangularBeam = value; }
        }
        public TableData BeamProperties06DesignData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return beamProperties06DesignData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { beamProperties06DesignData = value; }
        }
        public TableData BeamPropertyAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return beamPropertyAssignments; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { beamPropertyAssignments = value; }
        }
        public TableData ColumnInsertionPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return columnInsertionPoint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { columnInsertionPoint = value; }
        }
        public TableData ColumnLocalAxes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return columnLocalAxes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { columnLocalAxes = value; }
        }
        public TableData ColumnProperties01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return columnProperties01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { columnProperties01General = value; }
        }
        public TableData ColumnProperties02Rectangular
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return columnProperties02Rectangular; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { columnProperties02Rectangular = value; }
        }
        public TableData ColumnPropertyAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return columnPropertyAssignments; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { columnPropertyAssignments = value; }
        }
        public TableData ConcreteSlabDesign01FlexuralAndShearData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return concreteSlabDesign01FlexuralAndShearData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { concreteSlabDesign01FlexuralAndShearData = value; }
        }
        public TableData ConcreteSlabDesign02PunchingShearData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return concreteSlabDesign02PunchingShearData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { concreteSlabDesign02PunchingShearData = value; }
        }
        public TableData ConcreteSlabDesignSummary01FlexuralAndShearData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return concreteSlabDesignSummary01FlexuralAndShearData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { concreteSlabDesignSummary01FlexuralAndShearData = value; }
        }
        public TableData ConcreteSlabDesignSummary02SpanDefinitionData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return concreteSlabDesignSummary02SpanDefinitionData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { concreteSlabDesignSummary02SpanDefinitionData = value; }
        }
        public TableData CoordinateSystems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return coordinateSystems; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { coordinateSystems = value; }
        }
        public TableData CrackingAnalysisReinforcement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return crackingAnalysisReinforcement; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { crackingAnalysisReinforcement = value; }
        }
        /// <summary>
        /// DesignPreferences01ResistanceFactors through DesignPreferences04PrestressData are four
        /// adjacent properties over four separate fields, numbered 01 to 04 in the same order as
        /// their titles.
        /// </summary>
        public TableData DesignPreferences01ResistanceFactors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return designPreferences01ResistanceFactors; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { designPreferences01ResistanceFactors = value; }
        }
        public TableData DesignPreferences02RebarCoverSlabs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return designPreferences02RebarCoverSlabs; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { designPreferences02RebarCoverSlabs = value; }
        }
        public TableData DesignPreferences03RebarCoverBeams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return designPreferences03RebarCoverBeams; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { designPreferences03RebarCoverBeams = value; }
        }
        public TableData DesignPreferences04PrestressData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return designPreferences04PrestressData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { designPreferences04PrestressData = value; }
        }
        public TableData ElementForcesBeamsSummary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return elementForcesBeamsSummary; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { elementForcesBeamsSummary = value; }
        }
        public TableData GridLines
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return gridLines; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { gridLines = value; }
        }
        public TableData GroupDefinitions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return groupDefinitions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { groupDefinitions = value; }
        }
        public TableData LoadAssignmentsPointLoads
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return loadAssignmentsPointLoads; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { loadAssignmentsPointLoads = value; }
        }
        /// <summary>
        /// LoadCases01General, LoadCases02Static and LoadCases06LoadsApplied are separate
        /// properties over separate fields; reading one never creates or refreshes another, since
        /// getters do nothing but return their field.
        /// </summary>
        public TableData LoadCases01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return loadCases01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { loadCases01General = value; }
        }
        public TableData LoadCases02Static
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return loadCases02Static; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { loadCases02Static = value; }
        }
        public TableData LoadCases06LoadsApplied
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return loadCases06LoadsApplied; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { loadCases06LoadsApplied = value; }
        }
        public TableData LoadCombinations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return loadCombinations; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { loadCombinations = value; }
        }
        public TableData LoadPatterns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return loadPatterns; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { loadPatterns = value; }
        }
        public TableData MassSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return massSource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { massSource = value; }
        }
        public TableData MaterialProperties01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return materialProperties01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { materialProperties01General = value; }
        }
        public TableData MaterialProperties03Concrete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return materialProperties03Concrete; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { materialProperties03Concrete = value; }
        }
        public TableData MaterialProperties04Rebar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return materialProperties04Rebar; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { materialProperties04Rebar = value; }
        }
        public TableData MaterialProperties05Tendon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return materialProperties05Tendon; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { materialProperties05Tendon = value; }
        }
        /// <summary>
        /// Getters do no lazy work: a read of NodalDisplacementsSummary costs one non-inlined call
        /// and returns the same stored value on every read until an internal setter runs.
        /// </summary>
        public TableData NodalDisplacementsSummary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return nodalDisplacementsSummary; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { nodalDisplacementsSummary = value; }
        }
        public TableData ObjectGeometryAreas01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return objectGeometryAreas01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { objectGeometryAreas01General = value; }
        }
        public TableData ObjectGeometryAreas04WallPanels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return objectGeometryAreas04WallPanels; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { objectGeometryAreas04WallPanels = value; }
        }
        public TableData ObjectGeometryDesignStrips
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return objectGeometryDesignStrips; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { objectGeometryDesignStrips = value; }
        }
        public TableData ObjectGeometryLines01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return objectGeometryLines01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { objectGeometryLines01General = value; }
        }
        public TableData ObjectGeometryPointCoordinates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return objectGeometryPointCoordinates; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { objectGeometryPointCoordinates = value; }
        }
        public TableData PointRestraintAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pointRestraintAssignments; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { pointRestraintAssignments = value; }
        }
        /// <summary>
        /// ProgramControl and ProjectInformation are stored like every other table, and their
        /// setters are internal as well, so code outside the assembly cannot replace them either.
        /// </summary>
        public TableData ProgramControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return programControl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { programControl = value; }
        }
        public TableData ProjectInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return projectInformation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { projectInformation = value; }
        }
        public TableData PunchingShearDesignOverwrites01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return punchingShearDesignOverwrites01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { punchingShearDesignOverwrites01General = value; }
        }
        public TableData ReinforcingBarSizes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return reinforcingBarSizes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { reinforcingBarSizes = value; }
        }
        /// <summary>
        /// SlabDesignOverwrites01StripBased and SlabDesignOverwrites02FiniteElementBased sit next
        /// to each other here and in the constructor; when editing one, check that the getter,
        /// setter and constructor line all name the matching field, because a mix-up between these
        /// similar names still compiles.
        /// </summary>
        public TableData SlabDesignOverwrites01StripBased
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slabDesignOverwrites01StripBased; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { slabDesignOverwrites01StripBased = value; }
        }
        public TableData SlabDesignOverwrites02FiniteElementBased
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slabDesignOverwrites02FiniteElementBased; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { slabDesignOverwrites02FiniteElementBased = value; }
        }
        public TableData SlabProperties01General
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slabProperties01General; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { slabProperties01General = value; }
        }
        public TableData SlabProperties02SolidSlabs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slabProperties02SolidSlabs; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { slabProperties02SolidSlabs = value; }
        }
        public TableData SlabPropertyAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slabPropertyAssignments; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { slabPropertyAssignments = value; }
        }
        public TableData SoilPressuresSummary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return soilPressuresSummary; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { soilPressuresSummary = value; }
        }
        public TableData SoilProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return soilProperties; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { soilProperties = value; }
        }
        public TableData SoilPropertyAssignments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return soilPropertyAssignments; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { soilPropertyAssignments = value; }
        }
        public TableData SpringPropertiesLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return springPropertiesLine; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { springPropertiesLine = value; }
        }
        /// <summary>
        /// SpringPropertiesLine and SpringPropertiesPoint get titles that share "Spring Properties
        /// - " and differ only in the last word.
        /// </summary>
        public TableData SpringPropertiesPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return springPropertiesPoint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { springPropertiesPoint = value; }
        }
        public TableData StripForcesSummary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stripForcesSummary; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { stripForcesSummary = value; }
        }
        /// <summary>
        /// WallProperties closes the run of properties. Adding a table takes three matching edits:
        /// a field, a property with both NoInlining accessors, and an assignment in the
        /// constructor; without the assignment the new property returns the field's default value,
        /// which is null if TableData is a class.
        /// </summary>
        public TableData WallProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return wallProperties; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { wallProperties = value; }
        }
        /// <summary>
        /// The constructor carries the same NoInlining attribute, so creating a Safe is a separate
        /// call rather than being expanded inline at the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Safe()
        {
            // Each block creates a new TableData and sets only Titles through an object
            // initializer, leaving any other TableData members as TableData itself provides them.
            // Titles always gets a one-element array; the verbatim @ prefix changes nothing for
            // these strings, since none holds a backslash or a quote.
            advancedModelingOptions = new TableData()
            {
                Titles = new[]
                {
                    @"Advanced Modeling Options",
                }
            };
            // "Advanced SapFire Options" keeps SapFire as one word, while splitting
            // advancedSapFireOptions at every capital would give "Sap Fire"; the titles are
            // literal strings, not derived from the field names.
            advancedSapFireOptions = new TableData()
            {
                Titles = new[]
                {
                    @"Advanced SapFire Options",
                }
            };
            automaticSlabMeshOptions = new TableData()
            {
                Titles = new[]
                {
                    @"Automatic Slab Mesh Options",
                }
            };
            beamDesignOverwrites = new TableData()
            {
                Titles = new[]
                {
                    @"Beam Design Overwrites",
                }
            };
            beamInsertionPoint = new TableData()
            {
                Titles = new[]
                {
                    @"Beam Insertion Point",
                }
            };
            // Numbered titles put a spaced dash right after the number: beamProperties01General
            // becomes "Beam Properties 01 - General". Every numbered title below keeps that dash,
            // and some add more.
            beamProperties01General = new TableData()
            {
                Titles = new[]
                {
                    @"Beam Properties 01 - General",
                }
            };
            beamProperties02RectangularBeam = new TableData()
            {
                Titles = new[]
                {
                    @"Beam Properties 02 - Rectangular Beam",
                }
            };
            beamProperties06DesignData = new TableData()
            {
                Titles = new[]
                {
                    @"Beam Properties 06 - Design Data",
                }
            };
            beamPropertyAssignments = new TableData()
            {
                Titles = new[]
                {
                    @"Beam Property Assignments",
                }
            };
            columnInsertionPoint = new TableData()
            {
                Titles = new[]
                {
                    @"Column Insertion Point",
                }
            };
            columnLocalAxes = new TableData()
            {
                Titles = new[]
                {
                    @"Column Local Axes",
                }
            };
            columnProperties01General = new TableData()
            {
                Titles = new[]
                {
                    @"Column Properties 01 - General",
                }
            };
            columnProperties02Rectangular = new TableData()
            {
                Titles = new[]
                {
                    @"Column Properties 02 - Rectangular",
                }
            };
            columnPropertyAssignments = new TableData()
            {
                Titles = new[]
                {
                    @"Column Property Assignments",
                }
            };
            // "Flexural And Shear Data" capitalises And, like the field name's
            // FlexuralAndShearData; any other casing would be a different string for an exact,
            // case-sensitive comparison.
            concreteSlabDesign01FlexuralAndShearData = new TableData()
            {
                Titles = new[]
                {
                    @"Concrete Slab Design 01 - Flexural And Shear Data",
                }
            };
            concreteSlabDesign02PunchingShearData = new TableData()
            {
                Titles = new[]
                {
                    @"Concrete Slab Design 02 - Punching Shear Data",
                }
            };
            // This title and the one two blocks above differ only by " Summary" after "Design";
            // both begin "Concrete Slab Design", so a match on that shared start alone cannot tell
            // them apart.
            concreteSlabDesignSummary01FlexuralAndShearData = new TableData()
            {
                Titles = new[]
                {
                    @"Concrete Slab Design Summary 01 - Flexural And Shear Data",
                }
            };
            concreteSlabDesignSummary02SpanDefinitionData = new TableData()
            {
                Titles = new[]
                {
                    @"Concrete Slab Design Summary 02 - Span Definition Data",
                }
            };
            coordinateSystems = new TableData()
            {
                Titles = new[]
                {
                    @"Coordinate Systems",
                }
            };
            crackingAnalysisReinforcement = new TableData()
            {
                Titles = new[]
                {
                    @"Cracking Analysis Reinforcement",
                }
            };
            designPreferences01ResistanceFactors = new TableData()
            {
                Titles = new[]
                {
                    @"Design Preferences 01 - Resistance Factors",
                }
            };
            // In "Design Preferences 02 - Rebar Cover - Slabs" the number is followed by one dash
            // and a second dash separates Rebar Cover from Slabs, which the name
            // designPreferences02RebarCoverSlabs gives no sign of.
            designPreferences02RebarCoverSlabs = new TableData()
            {
                Titles = new[]
                {
                    @"Design Preferences 02 - Rebar Cover - Slabs",
                }
            };
            designPreferences03RebarCoverBeams = new TableData()
            {
                Titles = new[]
                {
                    @"Design Preferences 03 - Rebar Cover - Beams",
                }
            };
            designPreferences04PrestressData = new TableData()
            {
                Titles = new[]
                {
                    @"Design Preferences 04 - Prestress Data",
                }
            };
            // "Element Forces - Beams - Summary" has two dashes and no number, so dashes in titles
            // are not tied to numbered tables.
            elementForcesBeamsSummary = new TableData()
            {
                Titles = new[]
                {
                    @"Element Forces - Beams - Summary",
                }
            };
            gridLines = new TableData()
            {
                Titles = new[]
                {
                    @"Grid Lines",
                }
            };
            groupDefinitions = new TableData()
            {
                Titles = new[]
                {
                    @"Group Definitions",
                }
            };
            // The dash splits "Load Assignments - Point Loads" into two parts, while the field
            // name runs them together as loadAssignmentsPointLoads.
            loadAssignmentsPointLoads = new TableData()
            {
                Titles = new[]
                {
                    @"Load Assignments - Point Loads",
                }
            };
            loadCases01General = new TableData()
            {
                Titles = new[]
                {
                    @"Load Cases 01 - General",
                }
            };
            loadCases02Static = new TableData()
            {
                Titles = new[]
                {
                    @"Load Cases 02 - Static",
                }
            };
            loadCases06LoadsApplied = new TableData()
            {
                Titles = new[]
                {
                    @"Load Cases 06 - Loads Applied",
                }
            };
            loadCombinations = new TableData()
            {
                Titles = new[]
                {
                    @"Load Combinations",
                }
            };
            loadPatterns = new TableData()
            {
                Titles = new[]
                {
                    @"Load Patterns",
                }
            };
            massSource = new TableData()
            {
                Titles = new[]
                {
                    @"Mass Source",
                }
            };
            materialProperties01General = new TableData()
            {
                Titles = new[]
                {
                    @"Material Properties 01 - General",
                }
            };
            materialProperties03Concrete = new TableData()
            {
                Titles = new[]
                {
                    @"Material Properties 03 - Concrete",
                }
            };
            materialProperties04Rebar = new TableData()
            {
                Titles = new[]
                {
                    @"Material Properties 04 - Rebar",
                }
            };
            materialProperties05Tendon = new TableData()
            {
                Titles = new[]
                {
                    @"Material Properties 05 - Tendon",
                }
            };
            nodalDisplacementsSummary = new TableData()
            {
                Titles = new[]
                {
                    @"Nodal Displacements - Summary",
                }
            };
            // "Object Geometry - Areas 01 - General" has a dash before the area part and another
            // after its number, giving three segments; every other Object Geometry title below
            // also carries the leading dash.
            objectGeometryAreas01General = new TableData()
            {
                Titles = new[]
                {
                    @"Object Geometry - Areas 01 - General",
                }
            };
            objectGeometryAreas04WallPanels = new TableData()
            {
                Titles = new[]
                {
                    @"Object Geometry - Areas 04 - Wall Panels",
                }
            };
            objectGeometryDesignStrips = new TableData()
            {
                Titles = new[]
                {
                    @"Object Geometry - Design Strips",
                }
            };
            objectGeometryLines01General = new TableData()
            {
                Titles = new[]
                {
                    @"Object Geometry - Lines 01 - General",
                }
            };
            objectGeometryPointCoordinates = new TableData()
            {
                Titles = new[]
                {
                    @"Object Geometry - Point Coordinates",
                }
            };
            pointRestraintAssignments = new TableData()
            {
                Titles = new[]
                {
                    @"Point Restraint Assignments",
                }
            };
            programControl = new TableData()
            {
                Titles = new[]
                {
                    @"Program Control",
                }
            };
            projectInformation = new TableData()
            {
                Titles = new[]
                {
                    @"Project Information",
                }
            };
            // "Punching Shear Design Overwrites 01 - General" follows the numbered pattern; its
            // field sorts between projectInformation and reinforcingBarSizes, matching its place
            // in all three runs.
            punchingShearDesignOverwrites01General = new TableData()
            {
                Titles = new[]
                {
                    @"Punching Shear Design Overwrites 01 - General",
                }
            };
            reinforcingBarSizes = new TableData()
            {
                Titles = new[]
                {
                    @"Reinforcing Bar Sizes",
                }
            };
            slabDesignOverwrites01StripBased = new TableData()
            {
                Titles = new[]
                {
                    @"Slab Design Overwrites 01 - Strip Based",
                }
            };
            // "Slab Design Overwrites 02 - Finite Element Based" spells out as three words what
            // the field packs into FiniteElementBased; its neighbour above ends "Strip Based".
            slabDesignOverwrites02FiniteElementBased = new TableData()
            {
                Titles = new[]
                {
                    @"Slab Design Overwrites 02 - Finite Element Based",
                }
            };
            slabProperties01General = new TableData()
            {
                Titles = new[]
                {
                    @"Slab Properties 01 - General",
                }
            };
            slabProperties02SolidSlabs = new TableData()
            {
                Titles = new[]
                {
                    @"Slab Properties 02 - Solid Slabs",
                }
            };
            slabPropertyAssignments = new TableData()
            {
                Titles = new[]
                {
                    @"Slab Property Assignments",
                }
            };
            // "Soil Pressures - Summary" puts Summary after a dash, like "Nodal Displacements -
            // Summary" and "Strip Forces - Summary", while the Concrete Slab Design Summary titles
            // place Summary before the number with no dash.
            soilPressuresSummary = new TableData()
            {
                Titles = new[]
                {
                    @"Soil Pressures - Summary",
                }
            };
            soilProperties = new TableData()
            {
                Titles = new[]
                {
                    @"Soil Properties",
                }
            };
            soilPropertyAssignments = new TableData()
            {
                Titles = new[]
                {
                    @"Soil Property Assignments",
                }
            };
            springPropertiesLine = new TableData()
            {
                Titles = new[]
                {
                    @"Spring Properties - Line",
                }
            };
            // Paired with the line-spring block above; only the final word of the title, Point
            // instead of Line, tells the two apart.
            springPropertiesPoint = new TableData()
            {
                Titles = new[]
                {
                    @"Spring Properties - Point",
                }
            };
            stripForcesSummary = new TableData()
            {
                Titles = new[]
                {
                    @"Strip Forces - Summary",
                }
            };
            // Last assignment: once it runs, every one of the sixty-one fields holds its own new
            // TableData, no two share an instance, and no two titles are equal, so each title
            // belongs to exactly one property.
            wallProperties = new TableData()
            {
                Titles = new[]
                {
                    @"Wall Properties",
                }
            };
        }
    }
}
