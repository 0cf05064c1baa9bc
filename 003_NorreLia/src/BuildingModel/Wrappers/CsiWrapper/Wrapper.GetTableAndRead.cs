/*
 * Resolves a program-independent eTable key to the table descriptor of the current analysis
 * program, and loads model data into those descriptors from an E2K file, an Access database or the
 * live API. GetTable switches on Source and hands the key to one per-program mapping. That mapping
 * returns a member of _sap, _etabs9 or whatever GetTableEtabs or GetTableSafe supply. Where the
 * program has no counterpart, the mapping returns an empty TableData. ReadAccess sets Source from
 * the database's table names before any lookup, then stores rows in the Data of each needed
 * descriptor. The API entry points all forward to ReadApi with different flag and unit
 * combinations.
 */
using CodeEngine.Framework.QueryBuilder;
using ETABSv1;
using MyDatabase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Maps an eTable key to the matching descriptor of the SAP table set held in _sap. Keys
        /// with no SAP counterpart get a fresh empty TableData, as do keys not listed at all, such
        /// as BeamDesignForces, ColumnDesignForces, FrameSectionsCircle and FrameSectionsRectangle,
        /// so this method does not return null for them. NoInlining stops the JIT from inlining the
        /// method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableData GetTableSap(eTable table)
        {
            switch (table)
            {
                // Each case returns a member of _sap as it stands. Several keys resolve to the
                // same member, so a lookup of any of them reaches the same SAP table.
                case eTable.ActiveDegreesOfFreedom:
                    return _sap.ActiveDegreesOfFreedom;
                case eTable.AssembledJointMass:
                    return _sap.AssembledJointMasses;
                case eTable.AutoSeismicLoadsToDiaphragms:
                    return new TableData();
                case eTable.AutoSeismicLoadsToStories:
                    return new TableData();
                case eTable.AutoSeismicUBC94:
                    return new TableData();
                case eTable.AutoSeismicUserCoefficient:
                    return _sap.AutoSeismicUserCoefficient;
                case eTable.AutoSeismicUserLoads:
                    return new TableData();
                case eTable.BaseReactions:
                    return _sap.BaseReactions;
                // BeamConnectivity, ColumnConnectivity and NullFrameConnectivity all resolve to
                // ConnectivityFrame, so the descriptor alone does not tell these element kinds
                // apart.
                case eTable.BeamConnectivity:
                    return _sap.ConnectivityFrame;
                // Beam and column forces share ElementForcesFrames, the same member for both keys.
                case eTable.BeamForces:
                    return _sap.ElementForcesFrames;
                case eTable.CenterOfMassAndRigidity:
                    return new TableData();
                case eTable.ColumnConnectivity:
                    return _sap.ConnectivityFrame;
                case eTable.ColumnForces:
                    return _sap.ElementForcesFrames;
                // Beam and column overwrites both resolve to OverwritesConcreteDesign.
                case eTable.ConcreteBeamOverwrites:
                    return _sap.OverwritesConcreteDesign;
                case eTable.ConcreteColumnRebarData:
                    return _sap.FrameSectionProperties02ConcreteColumn;
                case eTable.ConcreteColumnOverwrites:
                    return _sap.OverwritesConcreteDesign;
                case eTable.ConcreteBeamRebarData:
                    return _sap.FrameSectionProperties03ConcreteBeam;
                case eTable.ConcreteDesignBeamSummary:
                    return _sap.ConcreteDesign2BeamSummaryData;
                case eTable.ConcreteDesignColumnSummary:
                    return _sap.ConcreteDesign1ColumnSummaryData;
                case eTable.ConcreteFramePreferences:
                    return _sap.PreferencesConcreteDesign;
                case eTable.DiaphragmCenterOfMassDisplacements:
                    return new TableData();
                case eTable.DiaphragmDrifts:
                    return new TableData();
                case eTable.DiaphragmNames:
                    return new TableData();
                // FloorConnectivity, NullShellConnectivity and WallConnectivity all resolve to
                // ConnectivityArea.
                case eTable.FloorConnectivity:
                    return _sap.ConnectivityArea;
                case eTable.FrameAssignmentsInsertionPoints:
                    return _sap.FrameInsertionPointAssignments;
                case eTable.FrameAssignmentsMeshOptions:
                    return _sap.FrameAutoMeshAssignments;
                case eTable.FrameAssignmentsOffsets:
                    return _sap.FrameOffsetAlongLengthAssignments;
                case eTable.FrameAssignmentsPropertyModifiers:
                    return _sap.FramePropertyModifiers;
                case eTable.FrameAssignmentsReleases:
                    return _sap.FrameReleaseAssignments1General;
                case eTable.FrameAssignmentsSections:
                    return _sap.FrameSectionAssignments;
                case eTable.FrameAssignmentsSummary:
                    return _sap.FrameOutputStationAssignments;
                case eTable.FrameAssignmentsTCLimits:
                    return new TableData();
                case eTable.FrameLoadsDistributed:
                    return _sap.FrameLoadsDistributed;
                case eTable.FrameLoadsPoints:
                    return _sap.FrameLoadsPoint;
                case eTable.FrameElementJointForces:
                    return _sap.ElementJointForcesFrames;
                // Two stacked labels share one return, so FrameSections and FrameSectionsSummary
                // give the same descriptor.
                case eTable.FrameSections:
                case eTable.FrameSectionsSummary:
                    return _sap.FrameSectionProperties01General;
                case eTable.JointAssignmentsDiaphragms:
                    return new TableData();
                // Restraint assignments and the joint assignment summary both resolve to
                // JointRestraintAssignments.
                case eTable.JointAssignmentsRestraints:
                    return _sap.JointRestraintAssignments;
                case eTable.JointAssignmentsSummary:
                    return _sap.JointRestraintAssignments;
                // JointCoordinates is left empty here; the coordinates come through
                // JointCoordinatesData instead.
                case eTable.JointCoordinates:
                    return new TableData();
                case eTable.JointCoordinatesData:
                    return _sap.JointCoordinates;
                case eTable.JointDisplacements:
                    return _sap.JointDisplacements;
                case eTable.JointDrifts:
                    return new TableData();
                case eTable.JointLoadsForce:
                    return _sap.JointLoadsForce;
                case eTable.JointReactions:
                    return _sap.JointReactions;
                case eTable.LoadCasesResponseSpectrum:
                    return _sap.CaseResponseSpectrum1General;
                // LoadCasesStaticLinear and LoadPatterns both resolve to LoadCaseDefinitions. The
                // separate pattern definitions are reached only through Extra1 below.
                case eTable.LoadCasesStaticLinear:
                    return _sap.LoadCaseDefinitions;
                case eTable.LoadCombinations:
                    return _sap.CombinationDefinitions;
                case eTable.LoadPatterns:
                    return _sap.LoadCaseDefinitions;
                case eTable.MassSource:
                    return new TableData();
                case eTable.MassSummaryByDiaphragm:
                    return new TableData();
                case eTable.MassSummaryByGroup:
                    return new TableData();
                case eTable.MassSummaryByStory:
                    return new TableData();
                case eTable.MaterialBasicMechnicalProperties:
                    return _sap.MaterialProperties02BasicMechanicalProperties;
                case eTable.MaterialListByElementType:
                    return _sap.MaterialList1ByObjectType;
                case eTable.MaterialListBySection:
                    return _sap.MaterialList2BySectionProperty;
                case eTable.MaterialListByStory:
                    return new TableData();
                case eTable.MaterialPropertiesConcrete:
                    return _sap.MaterialProperties03bConcreteData;
                case eTable.MaterialPropertiesOther:
                    return new TableData();
                case eTable.MaterialPropertiesRebar:
                    return _sap.MaterialProperties03eRebarData;
                case eTable.MaterialPropertiesSteel:
                    return _sap.MaterialProperties03aSteelData;
                case eTable.ModalDirectionFactors:
                    return new TableData();
                case eTable.ModalLoadParticipationRatios:
                    return _sap.ModalLoadParticipationRatios;
                case eTable.ModalParticipationFactors:
                    return _sap.ModalParticipationFactors;
                case eTable.ModalParticipationMassRatios:
                    return _sap.ModalParticipatingMassRatios;
                case eTable.ModalPeriodsAndFrequencies:
                    return _sap.ModalPeriodsAndFrequencies;
                case eTable.NullFrameConnectivity:
                    return _sap.ConnectivityFrame;
                case eTable.NullShellConnectivity:
                    return _sap.ConnectivityArea;
                case eTable.ObjectsAndElementsShells:
                    return _sap.ObjectsAndElementsAreas;
                case eTable.PDeltaOptions:
                    return new TableData();
                case eTable.PierDesignForces:
                    return new TableData();
                case eTable.PierForces:
                    return new TableData();
                case eTable.PierSectionProperties:
                    return new TableData();
                case eTable.ProgramControl:
                    return _sap.ProgramControl;
                case eTable.ProjectInformation:
                    return _sap.ProjectInformation;
                case eTable.ReinforcingBarSizes:
                    return _sap.RebarSizes;
                case eTable.ResponseSpectrumFunctionUser:
                    return _sap.FunctionResponseSpectrumUser;
                case eTable.ShearwallPierOverwrites:
                    return new TableData();
                case eTable.ShearwallPierSummary:
                    return new TableData();
                case eTable.ShearwallPreferences:
                    return new TableData();
                case eTable.ShearwallSpandrelOverwrites:
                    return new TableData();
                // Shear and flexural spandrel summaries fall through to one empty table.
                case eTable.ShearwallSpandrelSummaryShear:
                case eTable.ShearwallSpandrelSummaryFlexural:
                    return new TableData();
                case eTable.ShellAssignmentsFloorMeshOptions:
                    return new TableData();
                case eTable.ShellAssignmentsPropertyModifiers:
                    return _sap.AreaStiffnessModifiers;
                case eTable.ShellAssignmentsSummary:
                    return new TableData();
                case eTable.ShellAssignmentsWallHingeReinforcement:
                    return new TableData();
                case eTable.ShellForces:
                    return _sap.ElementForcesAreaShells;
                case eTable.ShellLoadsUniform:
                    return _sap.AreaLoadsUniform;
                case eTable.ShellSectionsDeck:
                    return new TableData();
                case eTable.ShellSectionsSlab:
                    return _sap.AreaSectionProperties;
                case eTable.ShellSectionsSummary:
                    return new TableData();
                case eTable.ShellSectionsWall:
                    return new TableData();
                case eTable.SpandrelDesignForces:
                    return new TableData();
                case eTable.StoryData:
                    return new TableData();
                case eTable.StoryForces:
                    return new TableData();
                case eTable.StoryMaxAvgDisplacements:
                    return new TableData();
                case eTable.StoryStiffness:
                    return new TableData();
                case eTable.TributaryAreaAndLLRF:
                    return new TableData();
                case eTable.WallConnectivity:
                    return _sap.ConnectivityArea;
                // Extra1 is the only key here that reaches LoadPatternDefinitions.
                // GetTableEtabsVer9 has no Extra1 case, so under that source the key falls to the
                // default empty table.
                case eTable.Extra1:
                    return _sap.LoadPatternDefinitions;

                // Any key without a case, including values added to eTable later, yields an empty
                // descriptor rather than null.
                default:
                    return new TableData();
            }
        }

        /// <summary>
        /// ETABS version 9 counterpart of GetTableSap: the same keys, resolved against _etabs9. It
        /// covers keys that SAP leaves to the default, such as BeamDesignForces, ColumnDesignForces
        /// and the circle and rectangle frame sections. It has no case for LoadCasesStaticLinear or
        /// Extra1, which therefore return an empty TableData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableData GetTableEtabsVer9(eTable table)
        {
            switch (table)
            {
                // ActiveDegreesOfFreedom and ProgramControl further down both resolve to
                // ControlParameters.
                case eTable.ActiveDegreesOfFreedom:
                    return _etabs9.ControlParameters;
                case eTable.AssembledJointMass:
                    return _etabs9.AssembledPointMasses;
                case eTable.AutoSeismicLoadsToDiaphragms:
                    return _etabs9.AutoSeismicLoadsToDiaphragms;
                case eTable.AutoSeismicLoadsToStories:
                    return _etabs9.AutoSeismicLoadsToStories;
                case eTable.AutoSeismicUBC94:
                    return _etabs9.AutoSeismicUBC94;
                case eTable.AutoSeismicUserCoefficient:
                    return _etabs9.AutoSeismicUserCoefficient;
                case eTable.AutoSeismicUserLoads:
                    return _etabs9.AutoSeismicUserLoads;
                case eTable.BaseReactions:
                    return _etabs9.SupportReactions;
                case eTable.BeamConnectivity:
                    return _etabs9.BeamConnectivityData;
                case eTable.BeamForces:
                    return _etabs9.BeamForces;
                case eTable.BeamDesignForces:
                    return _etabs9.BeamDesignForces;
                case eTable.CenterOfMassAndRigidity:
                    return _etabs9.CenterMassRigidity;
                case eTable.ColumnConnectivity:
                    return _etabs9.ColumnConnectivityData;
                case eTable.ColumnForces:
                    return _etabs9.ColumnForces;
                case eTable.ColumnDesignForces:
                    return _etabs9.ColumnDesignForces;

                // Beam and column overwrites share one label pair, both returning
                // OverwritesConcreteFrameDesign.
                case eTable.ConcreteBeamOverwrites:
                case eTable.ConcreteColumnOverwrites:
                    return _etabs9.OverwritesConcreteFrameDesign;
                case eTable.ConcreteBeamRebarData:
                    return _etabs9.ConcreteBeamProperties;
                case eTable.ConcreteColumnRebarData:
                    return _etabs9.ConcreteColumnProperties;
                case eTable.ConcreteDesignBeamSummary:
                    return _etabs9.ConcreteDesignBeamSummary;
                case eTable.ConcreteDesignColumnSummary:
                    return _etabs9.ConcreteDesignColumnSummary;
                case eTable.ConcreteFramePreferences:
                    return _etabs9.PrefConcreteFrameDesign;
                case eTable.DiaphragmCenterOfMassDisplacements:
                    return _etabs9.DiaphragmCMDisplacement;
                case eTable.DiaphragmDrifts:
                    return _etabs9.DiaphragmDrifts;
                case eTable.DiaphragmNames:
                    return new TableData();
                case eTable.FloorConnectivity:
                    return _etabs9.FloorConnectivityData;
                // Insertion points resolve to FrameAssignmentSummary, the same member
                // FrameAssignmentsSummary returns below.
                case eTable.FrameAssignmentsInsertionPoints:
                    return _etabs9.FrameAssignmentSummary;
                case eTable.FrameAssignmentsMeshOptions:
                    return _etabs9.FrameAutoMesh;
                case eTable.FrameAssignmentsOffsets:
                    return _etabs9.FrameOffsetAssignments;
                case eTable.FrameAssignmentsPropertyModifiers:
                    return _etabs9.FramePropertyModifiers;
                case eTable.FrameAssignmentsReleases:
                    return _etabs9.FrameReleaseAssignments;
                case eTable.FrameAssignmentsSections:
                    return _etabs9.FrameSectionAssignments;
                case eTable.FrameAssignmentsSummary:
                    return _etabs9.FrameAssignmentSummary;
                case eTable.FrameAssignmentsTCLimits:
                    return _etabs9.FrameTCLimitsAssignments;
                case eTable.FrameLoadsDistributed:
                    return _etabs9.FrameDistributedLoads;
                case eTable.FrameLoadsPoints:
                    return _etabs9.FramePointLoads;
                // FrameElementJointForces resolves to FramePointLoads, the same member
                // FrameLoadsPoints returns just above.
                case eTable.FrameElementJointForces:
                    return _etabs9.FramePointLoads;
                // Four stacked labels, general, summary, circle and rectangle sections, all return
                // FrameSectionProperties.
                case eTable.FrameSections:
                case eTable.FrameSectionsSummary:
                case eTable.FrameSectionsCircle:
                case eTable.FrameSectionsRectangle:
                    return _etabs9.FrameSectionProperties;
                case eTable.JointAssignmentsDiaphragms:
                    return _etabs9.DiaphragmAssignmentsToPoints;
                // Restraint assignments are empty for this source, and so are JointReactions
                // further down, whereas the SAP mapping supplies both.
                case eTable.JointAssignmentsRestraints:
                    return new TableData();
                case eTable.JointAssignmentsSummary:
                    return _etabs9.PointAssignmentsSummary;
                // JointCoordinates resolves to PointAssignmentsSummary, as JointAssignmentsSummary
                // does; the coordinates themselves come through JointCoordinatesData.
                case eTable.JointCoordinates:
                    return _etabs9.PointAssignmentsSummary;
                case eTable.JointCoordinatesData:
                    return _etabs9.PointCoordinates;
                case eTable.JointDisplacements:
                    return _etabs9.PointDisplacements;
                case eTable.JointDrifts:
                    return _etabs9.PointDrifts;
                case eTable.JointLoadsForce:
                    return _etabs9.PointForceLoads;
                case eTable.JointReactions:
                    return new TableData();
                case eTable.LoadCasesResponseSpectrum:
                    return _etabs9.ResponseSpectrumCases;
                case eTable.LoadCombinations:
                    return _etabs9.LoadCombinations;
                case eTable.LoadPatterns:
                    return _etabs9.StaticLoadCases;
                case eTable.MassSource:
                    return _etabs9.MassSource;
                case eTable.MassSummaryByDiaphragm:
                    return _etabs9.DiaphragmMassData;
                case eTable.MassSummaryByGroup:
                    return _etabs9.GroupMassAndWeights;
                case eTable.MassSummaryByStory:
                    return _etabs9.StoryMaterial;
                case eTable.MaterialBasicMechnicalProperties:
                    return new TableData();
                case eTable.MaterialListByElementType:
                    return _etabs9.MaterialListByElementType;
                case eTable.MaterialListBySection:
                    return _etabs9.MaterialListBySection;
                case eTable.MaterialListByStory:
                    return _etabs9.MaterialListByStory;
                // Concrete, other and steel material keys all resolve to the single
                // MaterialProperties member, while rebar properties are empty here.
                case eTable.MaterialPropertiesConcrete:
                    return _etabs9.MaterialProperties;
                case eTable.MaterialPropertiesOther:
                    return _etabs9.MaterialProperties;
                case eTable.MaterialPropertiesRebar:
                    return new TableData();
                case eTable.MaterialPropertiesSteel:
                    return _etabs9.MaterialProperties;
                case eTable.ModalDirectionFactors:
                    return new TableData();
                case eTable.ModalLoadParticipationRatios:
                    return _etabs9.ModalLoadParticipationRatios;
                case eTable.ModalParticipationFactors:
                    return _etabs9.ModalParticipationFactors;
                case eTable.ModalParticipationMassRatios:
                    return _etabs9.ModalParticipationMassRatios;
                case eTable.ModalPeriodsAndFrequencies:
                    return new TableData();
                case eTable.NullFrameConnectivity:
                    return _etabs9.NullLineConnectivityData;
                case eTable.NullShellConnectivity:
                    return _etabs9.NullAreaConnectivityData;
                case eTable.ObjectsAndElementsShells:
                    return _etabs9.ObjectsAndElementsAreas;
                case eTable.PDeltaOptions:
                    return new TableData();
                case eTable.PierDesignForces:
                    return _etabs9.PierDesignForces;
                case eTable.PierForces:
                    return _etabs9.PierForces;
                case eTable.PierSectionProperties:
                    return _etabs9.PierSectionProperties;
                case eTable.ProgramControl:
                    return _etabs9.ControlParameters;
                case eTable.ProjectInformation:
                    return _etabs9.ProjectInformation;
                case eTable.ReinforcingBarSizes:
                    return _etabs9.PrefReinforcementBarSizes;
                case eTable.ResponseSpectrumFunctionUser:
                    return _etabs9.RSFunctionUser;
                case eTable.ShearwallPierOverwrites:
                    return _etabs9.PierOverwrites;
                case eTable.ShearwallPierSummary:
                    return _etabs9.ShearwallsUniReinfPierCheckData;
                case eTable.ShearwallPreferences:
                    return _etabs9.PrefShearwallDesign;
                case eTable.ShearwallSpandrelOverwrites:
                    return _etabs9.SpandrelOverwriteACI;
                case eTable.ShearwallSpandrelSummaryShear:
                    return _etabs9.ShearwallsSpandrelShearData;
                case eTable.ShearwallSpandrelSummaryFlexural:
                    return _etabs9.ShearwallsSpandrelFlexureData;
                case eTable.ShellAssignmentsFloorMeshOptions:
                    return _etabs9.FloorMeshOptions;
                case eTable.ShellAssignmentsPropertyModifiers:
                    return _etabs9.AreaStiffnessModifiers;
                case eTable.ShellAssignmentsSummary:
                    return _etabs9.AreaAssignmentSummary;
                case eTable.ShellAssignmentsWallHingeReinforcement:
                    return new TableData();
                case eTable.ShellForces:
                    return _etabs9.AreaElementForces;
                case eTable.ShellLoadsUniform:
                    return _etabs9.AreaUniformLoads;
                case eTable.ShellSectionsDeck:
                    return _etabs9.DeckSectionProperties;
                // Slab, summary and wall shell keys all resolve to ShellSectionProperties.
                case eTable.ShellSectionsSlab:
                    return _etabs9.ShellSectionProperties;
                case eTable.ShellSectionsSummary:
                    return _etabs9.ShellSectionProperties;
                case eTable.ShellSectionsWall:
                    return _etabs9.ShellSectionProperties;
                case eTable.SpandrelDesignForces:
                    return new TableData();
                case eTable.StoryData:
                    return _etabs9.StoryData;
                case eTable.StoryForces:
                    return _etabs9.StoryShears;
                case eTable.StoryMaxAvgDisplacements:
                    return new TableData();
                case eTable.StoryStiffness:
                    return new TableData();
                case eTable.TributaryAreaAndLLRF:
                    return _etabs9.TributaryAreasAndRLLF;
                case eTable.WallConnectivity:
                    return _etabs9.WallConnectivityData;


                // Unlisted keys, such as LoadCasesStaticLinear and Extra1, land here and get an
                // empty descriptor.
                default:
                    return new TableData();
            }
        }

        /// <summary>
        /// Single lookup entry point: the Source property picks the mapping, so one eTable key
        /// gives a different descriptor per program. EtabsBefore2017 and EtabsAfter2018 share
        /// GetTableEtabs. Any other Source value yields null rather than an empty table. Source
        /// must therefore be one of the five listed values before a caller dereferences the result;
        /// ReadAccess, for example, reads Titles straight away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableData GetTable(eTable table)
        {
            switch (Source)
            {
                case eSource.EtabsBefore2017:
                case eSource.EtabsAfter2018:
                    return GetTableEtabs(table);
                case eSource.Etabs9:
                    return GetTableEtabsVer9(table);
                case eSource.Sap:
                    return GetTableSap(table);
                case eSource.Safe:
                    return GetTableSafe(table);
                default:
                    return null;
            }
        }



        /// <summary>
        /// Parses the E2K file at path into _e2k, then calls SetSourceByE2k. Source is therefore
        /// set after the new file is loaded, and later GetTable calls dispatch on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadE2k(string path)
        {
            _e2k = new E2k(path);
            SetSourceByE2k();

        }

        /// <summary>
        /// Loads the needed tables from the Access database at path. It opens the file over OLE DB
        /// and lists its table names. SetSourceByAccessOrApi then chooses Source from the
        /// connection and those names. Only after that are descriptors resolved through GetTable,
        /// because the mapping depends on Source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadAccess(string path)
        {
            Database db = new Database();
            bool res = db.InitializeOleDB(path, "");

            var s = db.ConnectionString;
            // OleDbConnection.GetSchema requires an open connection, so OpenDatabase has to run
            // before the schema query below.
            db.OpenDatabase();
            List<string> tableNames = new List<string>();
            var dt = new DataTable();
            // The Tables schema collection returns one row per table. Its four restrictions are
            // catalog, schema, name and type, in that order. Null leaves a restriction
            // unconstrained, so only the type is filtered here.
            dt = db.OledbConnection.GetSchema("Tables", new string[] { null, null, null, "Table" });
            // Names are kept exactly as the schema reports them, and the later match against
            // descriptor titles uses these strings.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                tableNames.Add(Convert.ToString(dt.Rows[i]["TABLE_NAME"]));
            }

            // Must precede the loop: GetTable dispatches on Source. Without this call the lookups
            // would use whatever Source was left from earlier, or return null.
            SetSourceByAccessOrApi(db, tableNames);
            // TableLevels decides which keys are read at all; keys marked NotNeededIgnore are
            // skipped without a lookup.
            foreach (KeyValuePair<eTable, eTableLevel> kvp in TableLevels)
            {
                if (kvp.Value == eTableLevel.NotNeededIgnore)
                    continue;

                // Titles holds the candidate table names for this key, tried in array order.
                TableData tableData = GetTable(kvp.Key);
                for (int i = 0; i < tableData.Titles.Length; i++)
                {
                    // List.Contains uses default string equality, which is exact and
                    // case-sensitive. A title "T1" does not match a database table named "t1".
                    if (tableNames.Contains(tableData.Titles[i]))
                    {
                        // The key is recorded as found as soon as one of its titles exists, before
                        // any rows are read.
                        TablesFound.Add(kvp.Key);


                        // A descriptor without a JoinTitle needs rows from one table only.
                        if (string.IsNullOrWhiteSpace(tableData.JoinTitle))
                        {
                            db.Query = new SelectQueryBuilder();
                            // Square brackets quote the table name, so names with spaces or
                            // reserved words still form a valid Access query.
                            db.Query.SelectFromTable('[' + tableData.Titles[i] + ']');
                            db.Query.SelectAllColumns();
                            // The rows replace tableData.Data on the descriptor GetTable returned,
                            // and 1000 is passed to Read as given.
                            tableData.Data = db.Read(1000);
                        }
                        else
                        {
                            // Joins the found table to JoinTitle on a single column pair. For
                            // example, titles T1 and T2 with columns C1 and C2 give SELECT * FROM
                            // [T1] INNER JOIN [T2] ON [T1].[C1] = [T2].[C2]. An INNER JOIN keeps
                            // only rows of T1 that have a match in T2.
                            string query = "SELECT * FROM [" + tableData.Titles[i] + "] INNER JOIN [" + tableData.JoinTitle +
                              "] ON [" + tableData.Titles[i] + "].[" + tableData.OnColumnFirst + "] = [" + tableData.JoinTitle +
                              "].[" + tableData.OnColumnSecond + "]";
                            tableData.Data = db.Read(query, 1000);
                        }
                        // Stops at the first title found. If Titles is {T1, T2} and both tables
                        // exist, only T1 is read and the key is added to TablesFound once.
                        break;
                    }
                }
            }


            // The connection stays open for the whole loop, because every read goes through db,
            // and it is closed only after all keys are processed.
            db.CloseDatabase();
        }

        /// <summary>
        /// For each key in argument order, takes the descriptor GetTable picks under the current
        /// Source and hands it, with the caller's API model, to FillBuildingByApi. An empty keys
        /// array does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadAndFillBuildingByMissedApiKeys(cSapModel mySapModel, params eTable[] keys)
        {
            foreach (var key in keys)
            {
                TableData tableData = GetTable(key);
                FillBuildingByApi(key, mySapModel, tableData);
            }
        }
        /// <summary>
        /// Same loop as ReadAndFillBuildingByMissedApiKeys, but it fills through FillTableByApi and
        /// uses the stored _sapModel instead of a caller-supplied model. _sapModel must therefore
        /// already be set when this runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadAndFillTablesByMissedApiKeys(params eTable[] keys)
        {
            foreach (var key in keys)
            {
                TableData tableData = GetTable(key);
                FillTableByApi(key, _sapModel, tableData);
            }
        }

        /// <summary>
        /// Reads from the running program instance. It passes an empty path, true as the second
        /// argument and false as the third. It uses kgf_cm_C plus NotApplicable force, length and
        /// temperature as fixed units, false where ReadApiOpenModel forwards closeEtabs, and an
        /// empty executable path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadApiCurrentInstance(eApiReadingFormat readingFormat)
        {
            ReadApi("", true, false, readingFormat, eUnits.kgf_cm_C, eForce.NotApplicable, eLength.NotApplicable, eTemperature.NotApplicable, false, "");
        }

        /// <summary>
        /// Differs from the parameterless overload only by passing true as the third argument. It
        /// also passes the caller's display and model units instead of the fixed kgf_cm_C and
        /// NotApplicable values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadApiCurrentInstance(eApiReadingFormat readingFormat, eUnits dispalyUnits, eForce forceModelUnit,
      eLength lengthModelUnit, eTemperature tempModelUnit)
        {
            ReadApi("", true, true, readingFormat, dispalyUnits, forceModelUnit, lengthModelUnit, tempModelUnit, false, "");
        }

        /// <summary>
        /// Opens the model file at path instead of using a running instance: the second argument is
        /// false here, where the CurrentInstance overloads pass true. Units are fixed as in the
        /// first CurrentInstance overload, and closeEtabs and etabsExePath are forwarded.
        /// etabsExePath defaults to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadApiOpenModel(eApiReadingFormat readingFormat, string path, bool closeEtabs, string etabsExePath = "")
        {
            ReadApi(path, false, false, readingFormat, eUnits.kgf_cm_C, eForce.NotApplicable, eLength.NotApplicable, eTemperature.NotApplicable, closeEtabs, etabsExePath);
        }

        /// <summary>
        /// Explicit-unit variant of the open-model reader. As with the unit-taking CurrentInstance
        /// overload, it passes true as the third argument together with the caller's display,
        /// force, length and temperature units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadApiOpenModel(eApiReadingFormat readingFormat, string path, bool closeEtabs, eUnits dispalyUnits, eForce forceModelUnit,
        eLength lengthModelUnit, eTemperature tempModelUnit, string etabsExePath = "")
        {
            ReadApi(path, false, true, readingFormat, dispalyUnits, forceModelUnit, lengthModelUnit, tempModelUnit, closeEtabs, etabsExePath);
        }





    }
}
