/*
 * Gives each ETABS-side table identifier an importance level, reports which tables of a given
 * level are present in or absent from TablesFound, and resolves a table identifier to its
 * TableData on one of two sources. InitTablesCreateAccess fills TableLevels. TablesFoundWhichAre
 * and Tables_NOT_FoundWhichAre then read TableLevels together with TablesFound, so they only see
 * tables that have a level entry, and their answers reflect whatever TablesFound holds when they
 * are called. GetTableSafe reads from _safe and GetTableEtabs from _etabs. Both are plain switches
 * that keep no state of their own and return a new empty TableData for identifiers they have no
 * case for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        #region  Methods

        /// <summary>
        /// Fills TableLevels with one entry per ETABS table identifier. Most entries take the
        /// caller's tableLevel, so a single argument decides how nearly every table is treated. The
        /// rest are pinned to NotNeededIgnore or LowImportanceWarning whatever the argument.
        /// Entries go in through Add, so the map must not already hold these keys; if TableLevels
        /// is a Dictionary, a repeated key throws ArgumentException at the first Add. NoInlining
        /// keeps this method and the ones below as separate JIT frames, so each appears under its
        /// own name in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitTablesCreateAccess(eTableLevel tableLevel)
        {
            // Short alias for the pinned "not needed" level. Entries given na are reported only by
            // queries for NotNeededIgnore. If the caller passes NotNeededIgnore as tableLevel,
            // every entry except the three LowImportanceWarning section tables ends up at that one
            // level.
            eTableLevel na = eTableLevel.NotNeededIgnore;
            // Entries given tableLevel follow the argument. For example, after
            // InitTablesCreateAccess(X), a call to Tables_NOT_FoundWhichAre(X) lists
            // ActiveDegreesOfFreedom whenever TablesFound lacks it.
            TableLevels.Add(eTable.ActiveDegreesOfFreedom, tableLevel);
            // Pinned to na regardless of tableLevel, so a missing AssembledJointMass never shows
            // up in a query for the caller's level unless that level is NotNeededIgnore itself.
            TableLevels.Add(eTable.AssembledJointMass, na);
            TableLevels.Add(eTable.AutoNotionalLoads, tableLevel);
            TableLevels.Add(eTable.AutoSeismicLoadsToDiaphragms, tableLevel);
            TableLevels.Add(eTable.AutoSeismicLoadsToStories, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUBC94, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUserCoefficient, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUserLoads, tableLevel);
            // BaseReactions and BeamForces are pinned to na, while ColumnForces below keeps the
            // caller's level. Switching one of these arguments moves that table into or out of the
            // caller's query results.
            TableLevels.Add(eTable.BaseReactions, na);
            TableLevels.Add(eTable.BeamConnectivity, tableLevel);
            TableLevels.Add(eTable.BeamForces, na);
            // BraceConnectivity has a level entry but no case in GetTableEtabs, so a lookup of it
            // there yields the default empty TableData.
            TableLevels.Add(eTable.BraceConnectivity, tableLevel);
            TableLevels.Add(eTable.CenterOfMassAndRigidity, tableLevel);
            TableLevels.Add(eTable.ColumnConnectivity, tableLevel);
            TableLevels.Add(eTable.ColumnForces, tableLevel);
            TableLevels.Add(eTable.ConcreteBeamOverwrites, tableLevel);
            TableLevels.Add(eTable.ConcreteBeamRebarData, tableLevel);
            TableLevels.Add(eTable.ConcreteDesignBeamSummary, tableLevel);
            TableLevels.Add(eTable.ConcreteDesignColumnSummary, tableLevel);
            TableLevels.Add(eTable.ConcreteColumnRebarData, tableLevel);
            TableLevels.Add(eTable.ConcreteColumnOverwrites, tableLevel);
            TableLevels.Add(eTable.ConcreteFramePreferences, tableLevel);
            TableLevels.Add(eTable.ConcreteFrameDesignLoadCombination, tableLevel);
            TableLevels.Add(eTable.ConcreteJointDesignSummary, tableLevel);
            // Both diaphragm result tables are pinned to na. DiaphragmNames, which GetTableEtabs
            // serves from the Diaphragms property, keeps the caller's level.
            TableLevels.Add(eTable.DiaphragmCenterOfMassDisplacements, na);
            TableLevels.Add(eTable.DiaphragmDrifts, na);
            TableLevels.Add(eTable.DiaphragmNames, tableLevel);
            TableLevels.Add(eTable.FloorConnectivity, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsInsertionPoints, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsMeshOptions, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsOffsets, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsPropertyModifiers, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsReleases, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsSections, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsTCLimits, tableLevel);
            TableLevels.Add(eTable.FrameLoadsDistributed, tableLevel);
            TableLevels.Add(eTable.FrameLoadsPoints, tableLevel);
            // FrameElementJointForces is pinned to na, unlike the frame load and frame section
            // tables around it.
            TableLevels.Add(eTable.FrameElementJointForces, na);
            // FrameSections and FrameSectionsSummary are separate keys here with different levels,
            // yet GetTableEtabs reads the same FrameSectionsSummary property for both.
            TableLevels.Add(eTable.FrameSections, tableLevel);
            TableLevels.Add(eTable.FrameSectionsNonprismatic, tableLevel);
            TableLevels.Add(eTable.FrameSectionsAutoSelectList, tableLevel);
            // These three section tables are fixed at LowImportanceWarning instead of the caller's
            // level, so only queries for LowImportanceWarning report them. If the caller also
            // passes LowImportanceWarning, they merge with every caller-level table into one list.
            TableLevels.Add(eTable.FrameSectionsSummary, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.FrameSectionsRectangle, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.FrameSectionsCircle, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.JointAssignmentsDiaphragms, tableLevel);
            TableLevels.Add(eTable.JointAssignmentsRestraints, tableLevel);
            TableLevels.Add(eTable.JointAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.JointCoordinates, tableLevel);
            TableLevels.Add(eTable.JointCoordinatesData, tableLevel);
            // The four joint result tables are pinned to na, while the joint coordinate and
            // assignment tables above keep the caller's level.
            TableLevels.Add(eTable.JointDisplacements, na);
            TableLevels.Add(eTable.JointDrifts, na);
            TableLevels.Add(eTable.JointLoadsForce, na);
            TableLevels.Add(eTable.JointReactions, na);
            // Load case definitions, load combinations, load patterns and the mass source all keep
            // the caller's level.
            TableLevels.Add(eTable.LoadCaseModalEigen, tableLevel);
            TableLevels.Add(eTable.LoadCaseModalRitz, tableLevel);
            TableLevels.Add(eTable.LoadCaseModalDamping, tableLevel);
            TableLevels.Add(eTable.LoadCasesResponseSpectrum, tableLevel);
            TableLevels.Add(eTable.LoadCasesNonLinearStatic, tableLevel);
            TableLevels.Add(eTable.LoadCasesNonLinearStagedConstruction, tableLevel);
            TableLevels.Add(eTable.LoadCasesStaticLinear, tableLevel);
            TableLevels.Add(eTable.LoadCombinations, tableLevel);
            TableLevels.Add(eTable.LoadPatterns, tableLevel);
            TableLevels.Add(eTable.MassSource, tableLevel);
            // The three mass summary tables are pinned to na.
            TableLevels.Add(eTable.MassSummaryByDiaphragm, na);
            TableLevels.Add(eTable.MassSummaryByGroup, na);
            TableLevels.Add(eTable.MassSummaryByStory, na);
            // Material definitions keep the caller's level. The three material list tables that
            // follow are pinned to na.
            TableLevels.Add(eTable.MaterialBasicMechnicalProperties, tableLevel);
            TableLevels.Add(eTable.MaterialListByElementType, na);
            TableLevels.Add(eTable.MaterialListBySection, na);
            TableLevels.Add(eTable.MaterialListByStory, na);
            TableLevels.Add(eTable.MaterialPropertiesConcrete, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesOther, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesRebar, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesSteel, tableLevel);
            // The five modal result tables keep the caller's level, unlike the mass summary,
            // joint, story and force result tables that are pinned to na.
            TableLevels.Add(eTable.ModalDirectionFactors, tableLevel);
            TableLevels.Add(eTable.ModalLoadParticipationRatios, tableLevel);
            TableLevels.Add(eTable.ModalParticipationFactors, tableLevel);
            TableLevels.Add(eTable.ModalParticipationMassRatios, tableLevel);
            TableLevels.Add(eTable.ModalPeriodsAndFrequencies, tableLevel);
            TableLevels.Add(eTable.NullFrameConnectivity, tableLevel);
            TableLevels.Add(eTable.NullShellConnectivity, tableLevel);
            TableLevels.Add(eTable.ObjectsAndElementsShells, tableLevel);
            TableLevels.Add(eTable.PDeltaOptions, tableLevel);
            // PierDesignForces is pinned to na, while PierForces and PierSectionProperties keep
            // the caller's level.
            TableLevels.Add(eTable.PierDesignForces, na);
            TableLevels.Add(eTable.PierForces, tableLevel);
            TableLevels.Add(eTable.PierSectionProperties, tableLevel);
            TableLevels.Add(eTable.ProgramControl, tableLevel);
            TableLevels.Add(eTable.ProjectInformation, tableLevel);
            TableLevels.Add(eTable.ReinforcingBarSizes, tableLevel);
            TableLevels.Add(eTable.ResponseSpectrumFunctionUser, tableLevel);
            // SDSectionConcretePolygon and SDSectionReinforcingSingleBar have level entries but no
            // case in GetTableEtabs, so fetching either one there yields the default empty
            // TableData.
            TableLevels.Add(eTable.SDSectionConcretePolygon, tableLevel);
            TableLevels.Add(eTable.SDSectionReinforcingSingleBar, tableLevel);
            TableLevels.Add(eTable.ShearwallDesignLoadCombination, tableLevel);
            TableLevels.Add(eTable.ShearwallPierOverwrites, tableLevel);
            TableLevels.Add(eTable.ShearwallPierSummary, tableLevel);
            TableLevels.Add(eTable.ShearwallPreferences, tableLevel);
            // The three spandrel design tables are pinned to na. The Shear and Flexural summaries
            // are separate keys, but GetTableEtabs returns the same ShearwallSpandrelSummary
            // property for both.
            TableLevels.Add(eTable.ShearwallSpandrelOverwrites, na);
            TableLevels.Add(eTable.ShearwallSpandrelSummaryShear, na);
            TableLevels.Add(eTable.ShearwallSpandrelSummaryFlexural, na);
            // Shell mesh options, property modifiers and wall hinge reinforcement are pinned to
            // na. ShellAssignmentsSummary keeps the caller's level.
            TableLevels.Add(eTable.ShellAssignmentsFloorMeshOptions, na);
            TableLevels.Add(eTable.ShellAssignmentsPropertyModifiers, na);
            TableLevels.Add(eTable.ShellAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsWallHingeReinforcement, na);
            TableLevels.Add(eTable.ShellForces, na);
            // Shell loads and all shell section tables keep the caller's level.
            TableLevels.Add(eTable.ShellLoadsUniform, tableLevel);
            TableLevels.Add(eTable.ShellLoadsUniformLoadSets, tableLevel);
            TableLevels.Add(eTable.ShellLoadsUniformLoadSetsAssignments, tableLevel);
            TableLevels.Add(eTable.ShellSectionsDeck, tableLevel);
            TableLevels.Add(eTable.ShellSectionsSlab, tableLevel);
            TableLevels.Add(eTable.ShellSectionsSummary, tableLevel);
            TableLevels.Add(eTable.ShellSectionsWall, tableLevel);
            TableLevels.Add(eTable.ShellSectionsWallAutoSelectList, tableLevel);
            // SpandrelDesignForces and the four story result tables are pinned to na. StoryData,
            // the story definition table, keeps the caller's level.
            TableLevels.Add(eTable.SpandrelDesignForces, na);
            TableLevels.Add(eTable.StoryData, tableLevel);
            TableLevels.Add(eTable.StoryForces, na);
            TableLevels.Add(eTable.StoryMaxAvgDisplacements, na);
            TableLevels.Add(eTable.StoryMaxAvgDrifts, na);
            TableLevels.Add(eTable.StoryStiffness, na);
            TableLevels.Add(eTable.TributaryAreaAndLLRF, tableLevel);
            TableLevels.Add(eTable.TowerAndBaseStoryDefinitions, tableLevel);
            // An identifier left out of this method has no level, and both queries below skip it
            // entirely, whether it was found or not.
            TableLevels.Add(eTable.WallConnectivity, tableLevel);
        }

        /// <summary>
        /// Lists the tables whose level entry equals tableLevel and whose key is in TablesFound. It
        /// walks TableLevels rather than TablesFound, so a found table without a level entry is
        /// never returned, and the list follows the enumeration order of TableLevels. Example: with
        /// StoryData→X, JointCoordinates→X and AssembledJointMass→NotNeededIgnore, and TablesFound
        /// holding StoryData and AssembledJointMass, a query for X returns [StoryData].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<eTable> TablesFoundWhichAre(eTableLevel tableLevel)
        {
            // A new list is built on each call. The method returns an empty list, not null, when
            // nothing matches or TableLevels is empty.
            List<eTable> result = new List<eTable>();

            // Each level entry costs one Contains test against TablesFound. The level check is
            // plain enum equality, so each entry can match only the single level it was given.
            foreach (System.Collections.Generic.KeyValuePair<eTable, eTableLevel> kvp in TableLevels)
                if (TablesFound.Contains(kvp.Key) && kvp.Value == tableLevel)
                {
                    result.Add(kvp.Key);
                }

            return result;
        }
        /// <summary>
        /// Counterpart of TablesFoundWhichAre for the same level. Every entry whose level equals
        /// tableLevel lands in exactly one of the two lists, decided only by whether TablesFound
        /// contains its key. In the example above, a query for X returns [JointCoordinates], and a
        /// query for NotNeededIgnore returns an empty list because AssembledJointMass was found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<eTable> Tables_NOT_FoundWhichAre(eTableLevel tableLevel)
        {
            // Fresh list per call; it stays empty when every table of this level is in
            // TablesFound.
            List<eTable> result = new List<eTable>();

            // Same walk as TablesFoundWhichAre with the membership test negated, so both queries
            // consider the same entries in the same order.
            foreach (System.Collections.Generic.KeyValuePair<eTable, eTableLevel> kvp in TableLevels)
                if (!TablesFound.Contains(kvp.Key) && kvp.Value == tableLevel)
                {
                    result.Add(kvp.Key);
                }

            return result;
        }

        /// <summary>
        /// Maps a Safe-prefixed table identifier to the matching TableData property of _safe. An
        /// ETABS identifier passed here has no case and falls to the default branch. The property
        /// is read at call time and nothing is cached in this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableData GetTableSafe(eTable table)
        {
            switch (table)
            {
                case eTable.SafeAdvancedModelingOptions:
                    return _safe.AdvancedModelingOptions;
                // Identifier and property names do not always match. SafeSapFireOptions returns
                // AdvancedSapFireOptions, and SafeBemInsertionPoint returns BeamInsertionPoint.
                // Renaming either side means changing the case that links them.
                case eTable.SafeSapFireOptions:
                    return _safe.AdvancedSapFireOptions;
                case eTable.SafeAutomaticSlabMeshOptions:
                    return _safe.AutomaticSlabMeshOptions;
                case eTable.SafeBeamDesignOverwrites:
                    return _safe.BeamDesignOverwrites;
                case eTable.SafeBemInsertionPoint:
                    return _safe.BeamInsertionPoint;
                // The beam property identifiers reach the 01, 02 and 06 properties, so the case
                // labels carry the numbers of the parts they return.
                case eTable.SafeBeamProperties01General:
                    return _safe.BeamProperties01General;
                case eTable.SafeBeamProperties02RectangularBeam:
                    return _safe.BeamProperties02RectangularBeam;
                case eTable.SafeBeamProperties06DesignData:
                    return _safe.BeamProperties06DesignData;
                case eTable.SafeBeamPropertyAssignments:
                    return _safe.BeamPropertyAssignments;
                case eTable.SafeColumnInsertionPoint:
                    return _safe.ColumnInsertionPoint;
                case eTable.SafeColumnLocalAxes:
                    return _safe.ColumnLocalAxes;
                case eTable.SafeColumnProperties01General:
                    return _safe.ColumnProperties01General;
                case eTable.SafeColumnProperties02Rectangular:
                    return _safe.ColumnProperties02Rectangular;
                case eTable.SafeColumnPropertyAssignments:
                    return _safe.ColumnPropertyAssignments;
                case eTable.SafeConcreteSlabDesign01FlexuralAndShearData:
                    return _safe.ConcreteSlabDesign01FlexuralAndShearData;
                case eTable.SafeConcreteSlabDesign02PunchingShearData:
                    return _safe.ConcreteSlabDesign02PunchingShearData;
                case eTable.SafeConcreteSlabDesignSummary01FlexuralAndShearData:
                    return _safe.ConcreteSlabDesignSummary01FlexuralAndShearData;
                case eTable.SafeConcreteSlabDesignSummary02SpanDefinitionData:
                    return _safe.ConcreteSlabDesignSummary02SpanDefinitionData;
                case eTable.SafeCoordinateSystems:
                    return _safe.CoordinateSystems;
                case eTable.SafeCrackingAnalysisReinforcement:
                    return _safe.CrackingAnalysisReinforcement;
                // The four design preference identifiers carry no number, while the properties
                // they return are numbered 01 to 04 in the same order as these cases.
                case eTable.SafeDesignPreferencesResistanceFactors:
                    return _safe.DesignPreferences01ResistanceFactors;
                case eTable.SafeDesignPreferencesRebarCoverSlabs:
                    return _safe.DesignPreferences02RebarCoverSlabs;
                case eTable.SafeDesignPreferencesRebarCoverBeams:
                    return _safe.DesignPreferences03RebarCoverBeams;
                case eTable.SafeDesignPreferencesPrestressData:
                    return _safe.DesignPreferences04PrestressData;
                case eTable.SafeElementForcesBeamsSummary:
                    return _safe.ElementForcesBeamsSummary;
                case eTable.SafeGridLines:
                    return _safe.GridLines;
                case eTable.SafeGroupDefinitions:
                    return _safe.GroupDefinitions;
                case eTable.SafeLoadAssignmentsPointLoads:
                    return _safe.LoadAssignmentsPointLoads;
                // Load case identifiers return the 01, 02 and 06 properties, so general, static
                // and loads-applied are the only load case parts this switch can reach.
                case eTable.SafeLoadCasesGeneral:
                    return _safe.LoadCases01General;
                case eTable.SafeLoadCasesStatic:
                    return _safe.LoadCases02Static;
                case eTable.SafeLoadCasesLoadsApplied:
                    return _safe.LoadCases06LoadsApplied;
                case eTable.SafeLoadCombinations:
                    return _safe.LoadCombinations;
                case eTable.SafeLoadPatterns:
                    return _safe.LoadPatterns;
                case eTable.SafeMassSource:
                    return _safe.MassSource;
                // Material identifiers return the 01, 03, 04 and 05 properties: general, concrete,
                // rebar and tendon.
                case eTable.SafeMaterialPropertiesGeneral:
                    return _safe.MaterialProperties01General;
                case eTable.SafeMaterialPropertiesConcrete:
                    return _safe.MaterialProperties03Concrete;
                case eTable.SafeMaterialPropertiesRebar:
                    return _safe.MaterialProperties04Rebar;
                case eTable.SafeMaterialPropertiesTendon:
                    return _safe.MaterialProperties05Tendon;
                case eTable.SafeNodalDisplacementsSummary:
                    return _safe.NodalDisplacementsSummary;
                // Area geometry identifiers return the 01 and 04 properties, general and wall
                // panels.
                case eTable.SafeObjectGeometryAreasGeneral:
                    return _safe.ObjectGeometryAreas01General;
                case eTable.SafeObjectGeometryAreasWallPanels:
                    return _safe.ObjectGeometryAreas04WallPanels;
                case eTable.SafeObjectGeometryDesignStrips:
                    return _safe.ObjectGeometryDesignStrips;
                case eTable.SafeObjectGeometryLinesGeneral:
                    return _safe.ObjectGeometryLines01General;
                case eTable.SafeObjectGeometryPointCoordinates:
                    return _safe.ObjectGeometryPointCoordinates;
                case eTable.SafePointRestraintAssignments:
                    return _safe.PointRestraintAssignments;
                case eTable.SafeProgramControl:
                    return _safe.ProgramControl;
                case eTable.SafeProjectInformation:
                    return _safe.ProjectInformation;
                case eTable.SafePunchingShearDesignOverwritesGeneral:
                    return _safe.PunchingShearDesignOverwrites01General;
                case eTable.SafeReinforcingBarSizes:
                    return _safe.ReinforcingBarSizes;
                // Strip-based overwrites return the 01 property and finite-element-based
                // overwrites return the 02 property.
                case eTable.SafeSlabDesignOverwritesStripBased:
                    return _safe.SlabDesignOverwrites01StripBased;
                case eTable.SafeSlabDesignOverwritesFiniteElementBased:
                    return _safe.SlabDesignOverwrites02FiniteElementBased;
                case eTable.SafeSlabPropertiesGeneral:
                    return _safe.SlabProperties01General;
                case eTable.SafeSlabPropertiesSolidSlabs:
                    return _safe.SlabProperties02SolidSlabs;
                case eTable.SafeSlabPropertyAssignments:
                    return _safe.SlabPropertyAssignments;
                case eTable.SafeSoilPressuresSummary:
                    return _safe.SoilPressuresSummary;
                case eTable.SafeSoilProperties:
                    return _safe.SoilProperties;
                case eTable.SafeSoilPropertyAssignments:
                    return _safe.SoilPropertyAssignments;
                case eTable.SafeSpringPropertiesLine:
                    return _safe.SpringPropertiesLine;
                case eTable.SafeSpringPropertiesPoint:
                    return _safe.SpringPropertiesPoint;
                case eTable.SafeStripForcesSummary:
                    return _safe.StripForcesSummary;
                case eTable.SafeWallProperties:
                    return _safe.WallProperties;
                // Any identifier without a case, including every ETABS-side one, gets a TableData
                // built with its parameterless constructor. This branch therefore never yields
                // null, and the object it returns is not stored anywhere by this method.
                default:
                    return new TableData();
            }
        }

        /// <summary>
        /// Maps an ETABS table identifier to the matching TableData property of _etabs, read at
        /// call time. Beyond the keys of TableLevels, it also serves BeamDesignForces,
        /// ColumnDesignForces and SpandrelSectionProperties. These three have no level entry, so
        /// they can be fetched but are never listed by TablesFoundWhichAre or
        /// Tables_NOT_FoundWhichAre.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableData GetTableEtabs(eTable table)
        {
            switch (table)
            {
                case eTable.ActiveDegreesOfFreedom:
                    return _etabs.ActiveDegreesOfFreedom;
                case eTable.AssembledJointMass:
                    return _etabs.AssembledJointMass;
                case eTable.AutoNotionalLoads:
                    return _etabs.AutoNotionalLoads;
                case eTable.AutoSeismicLoadsToDiaphragms:
                    return _etabs.AutoSeismicLoadsToDiaphragms;
                case eTable.AutoSeismicLoadsToStories:
                    return _etabs.AutoSeismicLoadsToStories;
                case eTable.AutoSeismicUBC94:
                    return _etabs.AutoSeismicUBC94;
                case eTable.AutoSeismicUserCoefficient:
                    return _etabs.AutoSeismicUserCoefficient;
                case eTable.AutoSeismicUserLoads:
                    return _etabs.AutoSeismicUserLoads;
                case eTable.BaseReactions:
                    return _etabs.BaseReactions;
                case eTable.BeamConnectivity:
                    return _etabs.BeamConnectivity;
                case eTable.BeamForces:
                    return _etabs.BeamForces;
                case eTable.BeamDesignForces:
                    return _etabs.BeamDesignForces;
                case eTable.CenterOfMassAndRigidity:
                    return _etabs.CenterOfMassAndRigidity;
                case eTable.ColumnConnectivity:
                    return _etabs.ColumnConnectivity;
                case eTable.ColumnForces:
                    return _etabs.ColumnForces;
                case eTable.ColumnDesignForces:
                    return _etabs.ColumnDesignForces;
                case eTable.ConcreteBeamOverwrites:
                    return _etabs.ConcreteBeamOverwrites;
                case eTable.ConcreteColumnRebarData:
                    return _etabs.ConcreteColumnRebarData;
                case eTable.ConcreteColumnOverwrites:
                    return _etabs.ConcreteColumnOverwrties;
                case eTable.ConcreteBeamRebarData:
                    return _etabs.ConcreteBeamRebarData;
                // Several identifiers return a property under a different name.
                // ConcreteDesignBeamSummary returns ConcreteBeamSummary,
                // ConcreteDesignColumnSummary returns ConcreteColumnSummary, and
                // ConcreteJointDesignSummary returns ConcreteJointSummary, so search by case label
                // rather than by property name.
                case eTable.ConcreteDesignBeamSummary:
                    return _etabs.ConcreteBeamSummary;
                case eTable.ConcreteDesignColumnSummary:
                    return _etabs.ConcreteColumnSummary;
                case eTable.ConcreteFramePreferences:
                    return _etabs.ConcreteFramePreferences;
                case eTable.ConcreteFrameDesignLoadCombination:
                    return _etabs.ConcreteFrameDesignLoadCombination;
                case eTable.ConcreteJointDesignSummary:
                    return _etabs.ConcreteJointSummary;
                case eTable.DiaphragmCenterOfMassDisplacements:
                    return _etabs.DiaphragmCenterOfMassDisplacements;
                // DiaphragmDrifts returns the max/average drift property, and DiaphragmNames
                // returns the Diaphragms property.
                case eTable.DiaphragmDrifts:
                    return _etabs.DiaphragmMaxAvgDrifts;
                case eTable.DiaphragmNames:
                    return _etabs.Diaphragms;
                case eTable.FloorConnectivity:
                    return _etabs.FloorConnectivity;
                case eTable.FrameAssignmentsInsertionPoints:
                    return _etabs.FrameAssignmentsInsertionPoints;
                case eTable.FrameAssignmentsMeshOptions:
                    return _etabs.FrameAssignmentsMeshOptions;
                case eTable.FrameAssignmentsOffsets:
                    return _etabs.FrameAssignmentsOffsets;
                case eTable.FrameAssignmentsPropertyModifiers:
                    return _etabs.FrameAssignmentsPropertyModifiers;
                case eTable.FrameAssignmentsReleases:
                    return _etabs.FrameAssignmentsReleases;
                case eTable.FrameAssignmentsSections:
                    return _etabs.FrameAssignmentsSections;
                case eTable.FrameAssignmentsSummary:
                    return _etabs.FrameAssignmentsSummary;
                case eTable.FrameAssignmentsTCLimits:
                    return _etabs.FrameAssignmentsTCLimits;
                case eTable.FrameLoadsDistributed:
                    return _etabs.FrameLoadsDistributed;
                case eTable.FrameLoadsPoints:
                    return _etabs.FrameLoadsPoints;
                case eTable.FrameElementJointForces:
                    return _etabs.FrameElementJointForces;
                // Stacked case labels: FrameSections and FrameSectionsSummary both read the
                // FrameSectionsSummary property, so code that handles both tables receives the
                // data from the same property twice.
                case eTable.FrameSections:
                case eTable.FrameSectionsSummary:
                    return _etabs.FrameSectionsSummary;
                case eTable.FrameSectionsAutoSelectList:
                    return _etabs.FrameSectionsAutoSelectList;
                case eTable.FrameSectionsRectangle:
                    return _etabs.FrameSectionsRectangle;
                case eTable.FrameSectionsCircle:
                    return _etabs.FrameSectionsCircle;
                case eTable.FrameSectionsNonprismatic:
                    return _etabs.FrameSectionsNonprismatic;
                case eTable.JointAssignmentsDiaphragms:
                    return _etabs.JointAssignmentsDiaphragms;
                case eTable.JointAssignmentsRestraints:
                    return _etabs.JointAssignmentsRestraints;
                case eTable.JointAssignmentsSummary:
                    return _etabs.JointAssignmentsSummary;
                case eTable.JointCoordinates:
                    return _etabs.JointCoordinates;
                case eTable.JointCoordinatesData:
                    return _etabs.JointCoordinatesData;
                case eTable.JointDisplacements:
                    return _etabs.JointDisplacements;
                case eTable.JointDrifts:
                    return _etabs.JointDrifts;
                case eTable.JointLoadsForce:
                    return _etabs.JointLoadsForce;
                case eTable.JointReactions:
                    return _etabs.JointReactions;
                case eTable.LoadCaseModalEigen:
                    return _etabs.LoadCaseModalEigen;
                case eTable.LoadCaseModalRitz:
                    return _etabs.LoadCaseModalRitz;
                case eTable.LoadCaseModalDamping:
                    return _etabs.LoadCaseModalDamping;
                case eTable.LoadCasesResponseSpectrum:
                    return _etabs.LoadCasesResponseSpectrum;
                case eTable.LoadCasesStaticLinear:
                    return _etabs.LoadCasesStaticLinear;
                // The NonLinear identifiers return properties spelled Nonlinear; only these case
                // labels tie the two spellings together.
                case eTable.LoadCasesNonLinearStatic:
                    return _etabs.LoadCasesNonlinearStatic;
                case eTable.LoadCasesNonLinearStagedConstruction:
                    return _etabs.LoadCasesNonlinearStagedConstruction;
                case eTable.LoadCombinations:
                    return _etabs.LoadCombinations;
                case eTable.LoadPatterns:
                    return _etabs.LoadPatterns;
                case eTable.MassSource:
                    return _etabs.MassSource;
                case eTable.MassSummaryByDiaphragm:
                    return _etabs.MassSummaryByDiaphragm;
                case eTable.MassSummaryByGroup:
                    return _etabs.MassSummaryByGroup;
                case eTable.MassSummaryByStory:
                    return _etabs.MassSummaryByStory;
                case eTable.MaterialBasicMechnicalProperties:
                    return _etabs.MaterialBasicMechnicalProperties;
                case eTable.MaterialListByElementType:
                    return _etabs.MaterialListByElementType;
                case eTable.MaterialListBySection:
                    return _etabs.MaterialListBySection;
                case eTable.MaterialListByStory:
                    return _etabs.MaterialListByStory;
                case eTable.MaterialPropertiesConcrete:
                    return _etabs.MaterialPropertiesConcrete;
                case eTable.MaterialPropertiesOther:
                    return _etabs.MaterialPropertiesOther;
                case eTable.MaterialPropertiesRebar:
                    return _etabs.MaterialPropertiesRebar;
                case eTable.MaterialPropertiesSteel:
                    return _etabs.MaterialPropertiesSteel;
                case eTable.ModalDirectionFactors:
                    return _etabs.ModalDirectionFactors;
                case eTable.ModalLoadParticipationRatios:
                    return _etabs.ModalLoadParticipationRatios;
                case eTable.ModalParticipationFactors:
                    return _etabs.ModalParticipationFactors;
                case eTable.ModalParticipationMassRatios:
                    return _etabs.ModalParticipationMassRatios;
                case eTable.ModalPeriodsAndFrequencies:
                    return _etabs.ModalPeriodsAndFrequencies;
                case eTable.NullFrameConnectivity:
                    return _etabs.NullFrameConnectivity;
                case eTable.NullShellConnectivity:
                    return _etabs.NullShellConnectivity;
                case eTable.ObjectsAndElementsShells:
                    return _etabs.ObjectsAndElementsShells;
                case eTable.PDeltaOptions:
                    return _etabs.PDeltaOptions;
                case eTable.PierDesignForces:
                    return _etabs.PierDesignForces;
                case eTable.PierForces:
                    return _etabs.PierForces;
                case eTable.PierSectionProperties:
                    return _etabs.PierSectionProperties;
                case eTable.ProgramControl:
                    return _etabs.ProgramControl;
                case eTable.ProjectInformation:
                    return _etabs.ProjectInformation;
                case eTable.ReinforcingBarSizes:
                    return _etabs.ReinforcingBarSizes;
                case eTable.ResponseSpectrumFunctionUser:
                    return _etabs.ResponseSpectrumFunctionUser;
                case eTable.ShearwallDesignLoadCombination:
                    return _etabs.ShearWallDesignLoadCombination;
                case eTable.ShearwallPierOverwrites:
                    return _etabs.ShearwallPierOverwrites;
                case eTable.ShearwallPierSummary:
                    return _etabs.ShearwallPierSummary;
                case eTable.ShearwallPreferences:
                    return _etabs.ShearwallPreferences;
                case eTable.ShearwallSpandrelOverwrites:
                    return _etabs.ShearwallSpandrelOverwrites;
                // Stacked case labels: the shear and flexural spandrel summaries both return the
                // single ShearwallSpandrelSummary property.
                case eTable.ShearwallSpandrelSummaryShear:
                case eTable.ShearwallSpandrelSummaryFlexural:
                    return _etabs.ShearwallSpandrelSummary;
                case eTable.ShellAssignmentsFloorMeshOptions:
                    return _etabs.ShellAssignmentsFloorMeshOptions;
                case eTable.ShellAssignmentsPropertyModifiers:
                    return _etabs.ShellAssignmentsPropertyModifiers;
                case eTable.ShellAssignmentsSummary:
                    return _etabs.ShellAssignmentsSummary;
                case eTable.ShellAssignmentsWallHingeReinforcement:
                    return _etabs.ShellAssignmentsWallHingeReinforcement;
                case eTable.ShellForces:
                    return _etabs.ShellForces;
                // The plural load set identifiers return singular properties,
                // ShellLoadsUniformLoadSet and ShellLoadsUniformLoadSetAssignment.
                case eTable.ShellLoadsUniformLoadSets:
                    return _etabs.ShellLoadsUniformLoadSet;
                case eTable.ShellLoadsUniformLoadSetsAssignments:
                    return _etabs.ShellLoadsUniformLoadSetAssignment;
                case eTable.ShellLoadsUniform:
                    return _etabs.ShellLoadsUniform;
                case eTable.ShellSectionsWallAutoSelectList:
                    return _etabs.ShellSectionsWallAutoSelectList;
                case eTable.ShellSectionsDeck:
                    return _etabs.ShellSectionsDeck;
                case eTable.ShellSectionsSlab:
                    return _etabs.ShellSectionsSlab;
                case eTable.ShellSectionsSummary:
                    return _etabs.ShellSectionsSummary;
                case eTable.ShellSectionsWall:
                    return _etabs.ShellSectionsWall;
                case eTable.SpandrelDesignForces:
                    return _etabs.SpandrelDesignForces;
                // SpandrelSectionProperties has a case here but no level entry in
                // InitTablesCreateAccess, so the found/not-found queries never report it.
                case eTable.SpandrelSectionProperties:
                    return _etabs.SpandrelSectionProperties;
                case eTable.StoryData:
                    return _etabs.StoryData;
                case eTable.StoryForces:
                    return _etabs.StoryForces;
                case eTable.StoryMaxAvgDrifts:
                    return _etabs.StoryMaxAvgDrifts;
                case eTable.StoryMaxAvgDisplacements:
                    return _etabs.StoryMaxAvgDisplacements;
                case eTable.StoryStiffness:
                    return _etabs.StoryStiffness;
                case eTable.TributaryAreaAndLLRF:
                    return _etabs.TributaryAreaAndLLRF;
                case eTable.TowerAndBaseStoryDefinitions:
                    return _etabs.TowerAndBaseStoryDefinitions;
                case eTable.WallConnectivity:
                    return _etabs.WallConnectivity;
                // Unhandled identifiers get a fresh TableData. This covers every Safe-prefixed
                // identifier as well as BraceConnectivity, SDSectionConcretePolygon and
                // SDSectionReinforcingSingleBar. Callers therefore cannot use null to detect a
                // table this switch does not know.
                default:
                    return new TableData();
            }
        }
        #endregion Methods
    }
}
