/*
 * Works out which analysis program and version produced the model being imported, and stores the
 * result in Source and Version. It reads this either from the program information block of a
 * parsed e2k text file or from a program control table in a database. It also keeps the unit
 * properties for the database/API path and fills TableLevels with an importance level for each
 * table. InitTables and InitTablesChecker each add a fixed set of tables. Most entries take the
 * caller's level, some are pinned to NotNeededIgnore and three frame section tables are pinned to
 * LowImportanceWarning. Every entry goes in through Dictionary.Add, so TableLevels must be
 * non-null and must not already hold any of the keys being added.
 */
using CodeEngine.Framework.QueryBuilder;
using MyDatabase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Telerik.WinControls.UI;
using UnitsNet.Units;
namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Length unit for the database/API import path, held in a backing field. The setter is
        /// private, so only members of Wrapper can change it.
        /// </summary>
        public LengthUnit AccessOrApiLengthUnit
        {
            // NoInlining keeps the JIT from folding this accessor into its callers, so it stays a
            // separate frame in stack traces; the same attribute is used on every member here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _accessOrApiLengthUnit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _accessOrApiLengthUnit = value;
            }
        }

        /// <summary>
        /// Force unit for the database/API import path. Like the length unit, it can only be
        /// assigned from inside Wrapper.
        /// </summary>
        public ForceUnit AccessOrApiForceUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _accessOrApiForceUnit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _accessOrApiForceUnit = value;
            }
        }

        /// <summary>
        /// Temperature unit for the database/API import path, with a private setter like the other
        /// unit properties.
        /// </summary>
        public TemperatureUnit AccessOrApiTempUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _accessOrApiTempUnit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _accessOrApiTempUnit = value;
            }
        }

        /// <summary>
        /// Sets Version and Source from the e2k model held in _e2k. It recognises a SAP program or
        /// an ETABS major version. For any other program name, Source keeps whatever value it had
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSourceByE2k()
        {
            // The header must match this text exactly. If no block matches, Find returns null and
            // the next line throws NullReferenceException, because this path has no try/catch.
            E2kBlock e2kBlock = _e2k.Blocks.Find((E2kBlock x) => x.Header == "$ PROGRAM INFORMATION");
            // Only the first body line of the block is read; both the VERSION and the PROGRAM
            // values are parsed out of that one line.
            string programInfoLine = e2kBlock.Body[0];
            E2kParameterValue<string> versionValue = Ops.GetE2kValue<string>(programInfoLine, "VERSION");
            // Version is stored before the program is classified, so it is set even when no branch
            // below assigns Source.
            Version = versionValue.FirstValue;
            E2kParameterValue<string> programValue = Ops.GetE2kValue<string>(programInfoLine, "PROGRAM");
            // The SAP test runs first and is an ordinal, case-sensitive prefix match, so a
            // lower-case program name would not match here.
            if (programValue.FirstValue.StartsWith("SAP"))
            {
                Source = eSource.Sap;
                return;
            }

            if (programValue.FirstValue.StartsWith("ETABS"))
            {
                // The major version is the text before the first dot, so "17.0.1" gives 17.
                // Convert.ToInt32 throws FormatException on non-numeric text, and nothing in this
                // method catches it.
                int majorVersion = Convert.ToInt32(versionValue.FirstValue.Split('.')[0]);
                // Version 9 must be tested before the "<= 17" branch, because 9 also satisfies
                // that test; if the order were swapped, version 9 would be classed as
                // EtabsBefore2017.
                if (majorVersion == 9)
                {
                    Source = eSource.Etabs9;
                    return;
                }

                // Any other major version up to 17 lands here; for example, "16.2.0" gives 16 and
                // becomes EtabsBefore2017.
                if (majorVersion <= 17)
                {
                    Source = eSource.EtabsBefore2017;
                    return;
                }

                // Every value up to 17 has already returned, so only 18 and above reach this test,
                // and it always holds here. For example, "18.1.1" gives 18 and becomes
                // EtabsAfter2018.
                if (majorVersion >= 18)
                {
                    Source = eSource.EtabsAfter2018;
                }
            }
        }

        /// <summary>
        /// Sets Version and Source from the first row of a program control table in db. listTables
        /// must hold the names of the tables present in db. The method throws ApplicationException
        /// when neither table name is listed or when the chosen table has no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSourceByAccessOrApi(Database db, List<string> listTables)
        {
            // A fresh query builder replaces any query left on db, so table selections from an
            // earlier read do not carry into this one.
            db.Query = new SelectQueryBuilder();
            // List.Contains does an exact, case-sensitive match. When both table names are
            // present, "Program Control" wins over "Control Parameters".
            if (listTables.Contains("Program Control"))
            {
                // The table name contains a space, so it is wrapped in square brackets as a quoted
                // identifier.
                db.Query.SelectFromTable("[Program Control]");
            }
            else
            {
                if (!listTables.Contains("Control Parameters"))
                {
                    // The same message is used whether the table is missing or empty, so callers
                    // cannot tell these two cases apart by the text.
                    throw new ApplicationException("Program Control data does not exist.");
                }

                db.Query.SelectFromTable("[Control Parameters]");
            }

            db.Query.SelectAllColumns();
            DataTable dataTable = db.Read();
            if (dataTable.Rows.Count == 0)
            {
                throw new ApplicationException("Program Control data does not exist.");
            }

            // The try wraps the column lookups and the parsing. A missing ProgramName or Version
            // column, or any other failure in this block, ends in the catch below instead of
            // reaching the caller.
            try
            {
                // Only the first row is read. The name is trimmed and upper-cased, so a value such
                // as " Sap2000" still matches "SAP". The version text is not trimmed.
                string programName = Convert.ToString(dataTable.Rows[0]["ProgramName"]).Trim().ToUpper();
                string version = Convert.ToString(dataTable.Rows[0]["Version"]);
                // Version is stored before branching, so it is kept even when the program name
                // matches none of the prefixes and Source is left unchanged.
                Version = version;
                if (programName.StartsWith("SAP"))
                {
                    Source = eSource.Sap;
                    return;
                }

                // SAFE is recognised only on this database path; the e2k path checks just SAP and
                // ETABS.
                if (programName.StartsWith("SAFE"))
                {
                    Source = eSource.Safe;
                    return;
                }

                if (programName.StartsWith("ETABS"))
                {
                    // This is a text prefix test rather than a numeric one, so "9.7.4" is classed
                    // as Etabs9 without being parsed.
                    if (version.StartsWith("9"))
                    {
                        Source = eSource.Etabs9;
                        return;
                    }

                    string[] versionParts = version.Split('.');
                    int result = 0;
                    // TryParse sets result to 0 when the text before the dot is not an integer.
                    // For example, "v17.0" gives 0 and falls through to EtabsBefore2017.
                    int.TryParse(versionParts[0], out result);
                    // For example, "18.0.2" splits to "18", which parses to 18 and returns
                    // EtabsAfter2018; "17.0.1" parses to 17 and falls through.
                    if (result >= 18)
                    {
                        Source = eSource.EtabsAfter2018;
                        return;
                    }

                    // This is reached for any ETABS version that does not start with "9" and whose
                    // parsed major version is below 18, including the unparsable case that gives
                    // 0.
                    Source = eSource.EtabsBefore2017;
                }
            }
            catch (Exception)
            {
                // Any exception in the block above sets EtabsBefore2017, whatever the program name
                // was. Version keeps whatever was assigned before the failure, which may be
                // nothing.
                Source = eSource.EtabsBefore2017;
            }
        }

        /// <summary>
        /// List of tables, with a private setter. The getter hands out the list itself, so callers
        /// can change its contents but cannot swap it for another list.
        /// </summary>
        public List<eTable> TablesFound
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tablesFound;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _tablesFound = value;
            }
        }

        /// <summary>
        /// Maps each table to how much it matters on import. The setter is public, so a caller may
        /// swap in a new dictionary. The Init methods then add into whichever instance is current
        /// at the time they run.
        /// </summary>
        public Dictionary<eTable, eTableLevel> TableLevels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tableLevels;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tableLevels = value;
            }
        }

        /// <summary>
        /// Fills TableLevels for an ordinary import. Structural definition tables such as
        /// connectivity, sections, materials, loads, load cases and design settings take the
        /// caller's tableLevel. Most analysis result and summary tables are pinned to
        /// NotNeededIgnore. Calling this twice on the same dictionary, or after InitTablesChecker,
        /// throws ArgumentException on the first duplicate key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitTables(eTableLevel tableLevel)
        {
            // Fixed level for the tables whose importance does not depend on the argument.
            eTableLevel value = eTableLevel.NotNeededIgnore;
            // Dictionary.Add throws on a key that is already present, so a partly filled
            // dictionary stops at the first repeated table and keeps the entries added so far.
            TableLevels.Add(eTable.ActiveDegreesOfFreedom, tableLevel);
            TableLevels.Add(eTable.AssembledJointMass, value);
            TableLevels.Add(eTable.AutoNotionalLoads, tableLevel);
            TableLevels.Add(eTable.AutoSeismicLoadsToDiaphragms, tableLevel);
            TableLevels.Add(eTable.AutoSeismicLoadsToStories, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUBC94, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUserCoefficient, tableLevel);
            // Result tables such as BaseReactions are ignored here; InitTablesChecker gives many
            // of the same tables the caller's level instead.
            TableLevels.Add(eTable.BaseReactions, value);
            TableLevels.Add(eTable.BeamConnectivity, tableLevel);
            TableLevels.Add(eTable.BeamForces, value);
            TableLevels.Add(eTable.BeamDesignForces, value);
            TableLevels.Add(eTable.BraceConnectivity, tableLevel);
            TableLevels.Add(eTable.CenterOfMassAndRigidity, value);
            TableLevels.Add(eTable.ColumnConnectivity, tableLevel);
            // Column forces and column design forces follow the caller's level, while the beam
            // force tables just above are set to be ignored.
            TableLevels.Add(eTable.ColumnForces, tableLevel);
            TableLevels.Add(eTable.ColumnDesignForces, tableLevel);
            TableLevels.Add(eTable.ConcreteBeamOverwrites, tableLevel);
            TableLevels.Add(eTable.ConcreteBeamRebarData, tableLevel);
            TableLevels.Add(eTable.ConcreteDesignBeamSummary, tableLevel);
            TableLevels.Add(eTable.ConcreteDesignColumnSummary, tableLevel);
            TableLevels.Add(eTable.ConcreteColumnRebarData, tableLevel);
            TableLevels.Add(eTable.ConcreteColumnOverwrites, tableLevel);
            TableLevels.Add(eTable.ConcreteFramePreferences, tableLevel);
            TableLevels.Add(eTable.ConcreteFrameDesignLoadCombination, tableLevel);
            TableLevels.Add(eTable.DiaphragmCenterOfMassDisplacements, value);
            TableLevels.Add(eTable.DiaphragmDrifts, value);
            TableLevels.Add(eTable.DiaphragmNames, tableLevel);
            TableLevels.Add(eTable.FloorConnectivity, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsInsertionPoints, value);
            TableLevels.Add(eTable.FrameAssignmentsMeshOptions, value);
            TableLevels.Add(eTable.FrameAssignmentsOffsets, value);
            TableLevels.Add(eTable.FrameAssignmentsPropertyModifiers, value);
            TableLevels.Add(eTable.FrameAssignmentsReleases, value);
            TableLevels.Add(eTable.FrameAssignmentsSections, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsTCLimits, value);
            TableLevels.Add(eTable.FrameLoadsDistributed, tableLevel);
            TableLevels.Add(eTable.FrameLoadsPoints, tableLevel);
            TableLevels.Add(eTable.FrameElementJointForces, value);
            TableLevels.Add(eTable.FrameSections, tableLevel);
            TableLevels.Add(eTable.FrameSectionsNonprismatic, tableLevel);
            TableLevels.Add(eTable.FrameSectionsAutoSelectList, tableLevel);
            // These three frame section tables always get LowImportanceWarning, whatever level the
            // caller passes; InitTablesChecker does the same.
            TableLevels.Add(eTable.FrameSectionsSummary, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.FrameSectionsRectangle, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.FrameSectionsCircle, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.JointAssignmentsDiaphragms, value);
            TableLevels.Add(eTable.JointAssignmentsRestraints, value);
            TableLevels.Add(eTable.JointAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.JointCoordinates, tableLevel);
            TableLevels.Add(eTable.JointCoordinatesData, tableLevel);
            TableLevels.Add(eTable.JointDisplacements, value);
            TableLevels.Add(eTable.JointDrifts, value);
            TableLevels.Add(eTable.JointLoadsForce, tableLevel);
            TableLevels.Add(eTable.JointReactions, value);
            TableLevels.Add(eTable.LoadCaseModalEigen, tableLevel);
            TableLevels.Add(eTable.LoadCaseModalRitz, tableLevel);
            TableLevels.Add(eTable.LoadCaseModalDamping, tableLevel);
            TableLevels.Add(eTable.LoadCasesResponseSpectrum, tableLevel);
            TableLevels.Add(eTable.LoadCasesStaticLinear, tableLevel);
            TableLevels.Add(eTable.LoadCombinations, tableLevel);
            TableLevels.Add(eTable.LoadPatterns, tableLevel);
            TableLevels.Add(eTable.MassSource, tableLevel);
            TableLevels.Add(eTable.MassSummaryByDiaphragm, value);
            TableLevels.Add(eTable.MassSummaryByGroup, value);
            TableLevels.Add(eTable.MassSummaryByStory, value);
            TableLevels.Add(eTable.MaterialBasicMechnicalProperties, value);
            TableLevels.Add(eTable.MaterialListByElementType, value);
            TableLevels.Add(eTable.MaterialListBySection, value);
            TableLevels.Add(eTable.MaterialListByStory, value);
            TableLevels.Add(eTable.MaterialPropertiesConcrete, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesOther, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesRebar, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesSteel, tableLevel);
            TableLevels.Add(eTable.ModalDirectionFactors, value);
            TableLevels.Add(eTable.ModalLoadParticipationRatios, value);
            TableLevels.Add(eTable.ModalParticipationFactors, value);
            TableLevels.Add(eTable.ModalParticipationMassRatios, value);
            TableLevels.Add(eTable.ModalPeriodsAndFrequencies, value);
            TableLevels.Add(eTable.NullFrameConnectivity, tableLevel);
            TableLevels.Add(eTable.NullShellConnectivity, tableLevel);
            TableLevels.Add(eTable.ObjectsAndElementsShells, tableLevel);
            TableLevels.Add(eTable.PDeltaOptions, tableLevel);
            TableLevels.Add(eTable.PierDesignForces, value);
            TableLevels.Add(eTable.PierForces, value);
            TableLevels.Add(eTable.PierSectionProperties, tableLevel);
            TableLevels.Add(eTable.ProgramControl, tableLevel);
            TableLevels.Add(eTable.ProjectInformation, tableLevel);
            TableLevels.Add(eTable.ReinforcingBarSizes, tableLevel);
            TableLevels.Add(eTable.ResponseSpectrumFunctionUser, tableLevel);
            TableLevels.Add(eTable.SDSectionConcretePolygon, tableLevel);
            TableLevels.Add(eTable.SDSectionReinforcingSingleBar, tableLevel);
            TableLevels.Add(eTable.ShearwallDesignLoadCombination, tableLevel);
            TableLevels.Add(eTable.ShearwallPierOverwrites, tableLevel);
            TableLevels.Add(eTable.ShearwallPierSummary, tableLevel);
            TableLevels.Add(eTable.ShearwallPreferences, tableLevel);
            TableLevels.Add(eTable.ShearwallSpandrelOverwrites, tableLevel);
            TableLevels.Add(eTable.ShearwallSpandrelSummaryShear, tableLevel);
            TableLevels.Add(eTable.ShearwallSpandrelSummaryFlexural, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsFloorMeshOptions, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsPropertyModifiers, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsWallHingeReinforcement, value);
            TableLevels.Add(eTable.ShellForces, value);
            TableLevels.Add(eTable.ShellLoadsUniform, tableLevel);
            TableLevels.Add(eTable.ShellLoadsUniformLoadSets, tableLevel);
            TableLevels.Add(eTable.ShellLoadsUniformLoadSetsAssignments, tableLevel);
            TableLevels.Add(eTable.ShellSectionsDeck, tableLevel);
            TableLevels.Add(eTable.ShellSectionsSlab, tableLevel);
            TableLevels.Add(eTable.ShellSectionsSummary, tableLevel);
            TableLevels.Add(eTable.ShellSectionsWall, tableLevel);
            TableLevels.Add(eTable.ShellSectionsWallAutoSelectList, tableLevel);
            TableLevels.Add(eTable.SpandrelDesignForces, value);
            TableLevels.Add(eTable.SpandrelSectionProperties, value);
            TableLevels.Add(eTable.StoryData, tableLevel);
            TableLevels.Add(eTable.StoryForces, value);
            TableLevels.Add(eTable.StoryMaxAvgDisplacements, value);
            TableLevels.Add(eTable.StoryStiffness, value);
            TableLevels.Add(eTable.TributaryAreaAndLLRF, value);
            TableLevels.Add(eTable.TowerAndBaseStoryDefinitions, tableLevel);
            TableLevels.Add(eTable.WallConnectivity, tableLevel);
        }

        /// <summary>
        /// Fills TableLevels like InitTables but with a wider set of tables. It adds
        /// AutoSeismicUserLoads, ConcreteJointDesignSummary, both nonlinear load case tables and
        /// StoryMaxAvgDrifts. It leaves out BeamDesignForces, ColumnDesignForces and
        /// SpandrelSectionProperties. Many result tables take tableLevel here instead of
        /// NotNeededIgnore, including base reactions, beam forces, drifts, displacements, modal,
        /// story and pier force tables. The same duplicate-key rule applies, so this and InitTables
        /// cannot both run on one dictionary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitTablesChecker(eTableLevel tableLevel)
        {
            // Fixed level for the tables that stay ignored even in this wider set, such as the
            // frame assignment detail tables, mass summaries and shell forces.
            eTableLevel value = eTableLevel.NotNeededIgnore;
            TableLevels.Add(eTable.ActiveDegreesOfFreedom, tableLevel);
            TableLevels.Add(eTable.AssembledJointMass, value);
            TableLevels.Add(eTable.AutoNotionalLoads, tableLevel);
            TableLevels.Add(eTable.AutoSeismicLoadsToDiaphragms, tableLevel);
            TableLevels.Add(eTable.AutoSeismicLoadsToStories, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUBC94, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUserCoefficient, tableLevel);
            TableLevels.Add(eTable.AutoSeismicUserLoads, tableLevel);
            // Unlike InitTables, this result table follows the caller's level.
            TableLevels.Add(eTable.BaseReactions, tableLevel);
            TableLevels.Add(eTable.BeamConnectivity, tableLevel);
            TableLevels.Add(eTable.BeamForces, tableLevel);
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
            TableLevels.Add(eTable.DiaphragmCenterOfMassDisplacements, tableLevel);
            TableLevels.Add(eTable.DiaphragmDrifts, tableLevel);
            TableLevels.Add(eTable.DiaphragmNames, tableLevel);
            TableLevels.Add(eTable.FloorConnectivity, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsInsertionPoints, value);
            TableLevels.Add(eTable.FrameAssignmentsMeshOptions, value);
            TableLevels.Add(eTable.FrameAssignmentsOffsets, value);
            TableLevels.Add(eTable.FrameAssignmentsPropertyModifiers, value);
            TableLevels.Add(eTable.FrameAssignmentsReleases, value);
            TableLevels.Add(eTable.FrameAssignmentsSections, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.FrameAssignmentsTCLimits, tableLevel);
            TableLevels.Add(eTable.FrameLoadsDistributed, tableLevel);
            TableLevels.Add(eTable.FrameLoadsPoints, tableLevel);
            TableLevels.Add(eTable.FrameElementJointForces, value);
            TableLevels.Add(eTable.FrameSections, tableLevel);
            TableLevels.Add(eTable.FrameSectionsNonprismatic, tableLevel);
            TableLevels.Add(eTable.FrameSectionsAutoSelectList, tableLevel);
            TableLevels.Add(eTable.FrameSectionsSummary, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.FrameSectionsRectangle, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.FrameSectionsCircle, eTableLevel.LowImportanceWarning);
            TableLevels.Add(eTable.JointAssignmentsDiaphragms, value);
            TableLevels.Add(eTable.JointAssignmentsRestraints, value);
            TableLevels.Add(eTable.JointAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.JointCoordinates, tableLevel);
            TableLevels.Add(eTable.JointCoordinatesData, tableLevel);
            TableLevels.Add(eTable.JointDisplacements, tableLevel);
            TableLevels.Add(eTable.JointDrifts, tableLevel);
            TableLevels.Add(eTable.JointLoadsForce, tableLevel);
            TableLevels.Add(eTable.JointReactions, value);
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
            TableLevels.Add(eTable.MassSummaryByDiaphragm, value);
            TableLevels.Add(eTable.MassSummaryByGroup, value);
            TableLevels.Add(eTable.MassSummaryByStory, value);
            // Mechanical material properties follow the caller's level here but are ignored in
            // InitTables.
            TableLevels.Add(eTable.MaterialBasicMechnicalProperties, tableLevel);
            TableLevels.Add(eTable.MaterialListByElementType, value);
            TableLevels.Add(eTable.MaterialListBySection, value);
            TableLevels.Add(eTable.MaterialListByStory, value);
            TableLevels.Add(eTable.MaterialPropertiesConcrete, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesOther, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesRebar, tableLevel);
            TableLevels.Add(eTable.MaterialPropertiesSteel, tableLevel);
            // All five modal result tables take the caller's level here; InitTables ignores them.
            TableLevels.Add(eTable.ModalDirectionFactors, tableLevel);
            TableLevels.Add(eTable.ModalLoadParticipationRatios, tableLevel);
            TableLevels.Add(eTable.ModalParticipationFactors, tableLevel);
            TableLevels.Add(eTable.ModalParticipationMassRatios, tableLevel);
            TableLevels.Add(eTable.ModalPeriodsAndFrequencies, tableLevel);
            TableLevels.Add(eTable.NullFrameConnectivity, tableLevel);
            TableLevels.Add(eTable.NullShellConnectivity, tableLevel);
            TableLevels.Add(eTable.ObjectsAndElementsShells, tableLevel);
            TableLevels.Add(eTable.PDeltaOptions, tableLevel);
            TableLevels.Add(eTable.PierDesignForces, value);
            TableLevels.Add(eTable.PierForces, tableLevel);
            TableLevels.Add(eTable.PierSectionProperties, tableLevel);
            TableLevels.Add(eTable.ProgramControl, tableLevel);
            TableLevels.Add(eTable.ProjectInformation, tableLevel);
            TableLevels.Add(eTable.ReinforcingBarSizes, tableLevel);
            TableLevels.Add(eTable.ResponseSpectrumFunctionUser, tableLevel);
            TableLevels.Add(eTable.SDSectionConcretePolygon, tableLevel);
            TableLevels.Add(eTable.SDSectionReinforcingSingleBar, tableLevel);
            TableLevels.Add(eTable.ShearwallDesignLoadCombination, tableLevel);
            TableLevels.Add(eTable.ShearwallPierOverwrites, tableLevel);
            TableLevels.Add(eTable.ShearwallPierSummary, tableLevel);
            TableLevels.Add(eTable.ShearwallPreferences, tableLevel);
            TableLevels.Add(eTable.ShearwallSpandrelOverwrites, tableLevel);
            TableLevels.Add(eTable.ShearwallSpandrelSummaryShear, tableLevel);
            TableLevels.Add(eTable.ShearwallSpandrelSummaryFlexural, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsFloorMeshOptions, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsPropertyModifiers, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsSummary, tableLevel);
            TableLevels.Add(eTable.ShellAssignmentsWallHingeReinforcement, value);
            TableLevels.Add(eTable.ShellForces, value);
            TableLevels.Add(eTable.ShellLoadsUniform, tableLevel);
            TableLevels.Add(eTable.ShellLoadsUniformLoadSets, tableLevel);
            TableLevels.Add(eTable.ShellLoadsUniformLoadSetsAssignments, tableLevel);
            TableLevels.Add(eTable.ShellSectionsDeck, tableLevel);
            TableLevels.Add(eTable.ShellSectionsSlab, tableLevel);
            TableLevels.Add(eTable.ShellSectionsSummary, tableLevel);
            TableLevels.Add(eTable.ShellSectionsWall, tableLevel);
            TableLevels.Add(eTable.ShellSectionsWallAutoSelectList, tableLevel);
            TableLevels.Add(eTable.SpandrelDesignForces, value);
            TableLevels.Add(eTable.StoryData, tableLevel);
            // The story result tables, including StoryMaxAvgDrifts, which only this method adds,
            // follow the caller's level.
            TableLevels.Add(eTable.StoryForces, tableLevel);
            TableLevels.Add(eTable.StoryMaxAvgDisplacements, tableLevel);
            TableLevels.Add(eTable.StoryMaxAvgDrifts, tableLevel);
            TableLevels.Add(eTable.StoryStiffness, tableLevel);
            TableLevels.Add(eTable.TributaryAreaAndLLRF, tableLevel);
            TableLevels.Add(eTable.TowerAndBaseStoryDefinitions, tableLevel);
            TableLevels.Add(eTable.WallConnectivity, tableLevel);
        }

        /// <summary>
        /// Registers only ShearwallPierOverwrites, at LowImportanceWarning. Both InitTables and
        /// InitTablesChecker also add this key, so this method works only on a dictionary that
        /// neither of them has filled; otherwise Add throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitOnlyOverwrite()
        {
            TableLevels.Add(eTable.ShearwallPierOverwrites, eTableLevel.LowImportanceWarning);
        }
    }
}
