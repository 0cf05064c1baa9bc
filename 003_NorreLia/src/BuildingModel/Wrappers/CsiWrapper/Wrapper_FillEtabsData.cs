/*
 * Copies rows of exported model tables into the shared Building object: load pattern details, load
 * cases, load combinations, seismic coefficients, materials, rebar sizes, the mass source and user
 * response spectrum functions. Each method fetches one table with GetTable, walks its DataRows,
 * reads columns through Ops.GetValue and finds or creates model objects by name. Many lookups
 * expect other objects to exist already. Load patterns must be filled before the load, case and
 * mass methods, load cases before combinations, combinations before the design-combination tags,
 * and materials before the basic mechanical properties. The Source setting switches column sets
 * and row filtering between table layouts.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using BuildingModel.Assignments;
using BuildingModel.Loads;
using BuildingModel.Material;
using BuildingModel.Structure;
using None = BuildingModel.Material.None;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        #region Load (User/Notional)
        /// <summary>
        /// Table: Auto Seismic - User Loads
        ///  Siesmic Loads, User-Specified Story Loads, Diaphragm Values
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillAutoSeismicUserLoads()
        {
            // Each row contributes one diaphragm load, and rows that share a pattern name and load
            // set number accumulate into the same set.
            var data = GetTable(eTable.AutoSeismicUserLoads).Data.AsEnumerable();
            foreach (DataRow row in data)
            {
                var loadPatName = Ops.GetValue<string>(row, "Name");
                var loadSetNumber = Ops.GetValue<int>(row, "Load Set Number");
                var isAppliedToCenterMass = Ops.GetValue<bool>(row, "Load at CM?");
                var eccentricityRatio = Ops.GetValue<double>(row, "Eccentricity Ratio");
                var storyName = Ops.GetValue<string>(row, "Story");
                var diaphragmName = Ops.GetValue<string>(row, "Diaphragm");
                var fx = Ops.GetValue<double>(row, "Fx");
                var fy = Ops.GetValue<double>(row, "Fy");
                var mz = Ops.GetValue<double>(row, "Mz");
                var x = Ops.GetValue<double>(row, "X");
                var y = Ops.GetValue<double>(row, "Y");

                var pattern = Building.LoadPatterns.Find(p => p.Name == loadPatName);
                // Rows naming a pattern that is not in Building.LoadPatterns are skipped, so
                // patterns must be filled before this table. The match is then treated as a
                // UserLoad.
                if (pattern == null) continue;
                var loadPat = pattern as UserLoad;

                var loadSet = loadPat.UserLoadSets.Find(p => p.Number == loadSetNumber);

                // The set is created by the first row with its number, so its eccentricity ratio
                // and apply point come from that row only. Later rows with the same number keep
                // those values and just add their diaphragm load. Example: rows (set 1, ratio
                // 0.05) then (set 1, ratio 0.1) give one set with ratio 0.05 holding two diaphragm
                // loads.
                if (loadSet == null)
                {
                    loadSet = new UserLoadSet();
                    loadSet.Number = loadSetNumber;
                    loadSet.EccentricityRatio = eccentricityRatio;
                    // The Load at CM? flag picks the apply point: true gives CenterOfMass and
                    // false gives UserSpecified. The row's X and Y are stored on the diaphragm
                    // load in either case.
                    if (isAppliedToCenterMass) loadSet.ApplyPoint = eUserLoadApplyPoint.CenterOfMass;
                    else loadSet.ApplyPoint = eUserLoadApplyPoint.UserSpecified;
                    loadPat.UserLoadSets.Add(loadSet);
                }

                // Every row appends its own entry with forces Fx, Fy, moment Mz and point X, Y.
                // This code does no duplicate check on story and diaphragm.
                loadSet.LoadOnDiaphragms.Add(new sLoadOnDiaphragm()
                {
                    Diaphragm = diaphragmName,
                    Story = storyName,
                    FX = fx,
                    FY = fy,
                    MZ = mz,
                    X = x,
                    Y = y
                });
            }
        }
        /// <summary>
        /// Table: Auto Seismic - Notional Loads
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillAutoNotionalLoads()
        {
            var data = GetTable(eTable.AutoNotionalLoads).Data.AsEnumerable();
            foreach (DataRow row in data)
            {
                var loadPatName = Ops.GetValue<string>(row, "Load Pattern");
                var baseLoadPatName = Ops.GetValue<string>(row, "Base Load Pattern");
                var scale = Ops.GetValue<double>(row, "Load Ratio");
                var axis = Ops.GetValue<string>(row, "Load Direction");

                // The direction text is mapped before the pattern lookup, so it is converted even
                // for rows that end up ignored.
                var direction = EnumMapper.MapAxis(axis);

                var loadPat = Building.LoadPatterns.Find(p => p.Name == loadPatName);

                // Only patterns that already exist and are Notional are updated, and rows for
                // other names or pattern types are dropped. Repeated rows for one pattern
                // overwrite each other, so the last row wins.
                if (loadPat != null && loadPat is Notional)
                {
                    var notional = loadPat as Notional;
                    // The base pattern is resolved by name in the same pattern list, so it must
                    // have been loaded already. An unmatched name leaves BaseLoad without a
                    // pattern.
                    notional.BaseLoad = Building.LoadPatterns.Find(p => p.Name == baseLoadPatName);
                    notional.LoadRatio = scale;
                    notional.LoadDirection = direction;
                }
            }
        }
        #endregion

        #region Load cases
        /// <summary>
        /// Table: Case - Nonlinear - Staged Construction
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillLoadCaseNonlinearStagedConstruction()
        {
            var data = GetTable(eTable.LoadCasesNonLinearStagedConstruction).Data.AsEnumerable();
            foreach (DataRow row in data)
            {
                var name = Ops.GetValue<string>(row, "Name");
                var loadCase = Building.LoadCases.Find(lC => lC.Name == name);

                // Only the case name is taken from this table. A case is created the first time a
                // name appears. Later rows with that name, or an existing case of any type with
                // that name, add nothing.
                if (loadCase == null)
                {
                    var nonlinearStagedConstructionLoadCase = new NonlinearStagedConstructionLoadCase();
                    nonlinearStagedConstructionLoadCase.Name = name;

                    Building.LoadCases.Add(nonlinearStagedConstructionLoadCase);
                }
            }
        }
        /// <summary>
        /// Table: Load Case - Nonlinear Static
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillLoadCaseNonlinearStatic()
        {
            var data = GetTable(eTable.LoadCasesNonLinearStatic).Data.AsEnumerable();
            foreach (DataRow row in data)
            {
                var loadCaseName = Ops.GetValue<string>(row, "Name");
                var type = Ops.GetValue<string>(row, "Load Type");
                var factor = Ops.GetValue<double>(row, "Load SF");
                var loadName = Ops.GetValue<string>(row, "Load Name");


                // The Load Type text is mapped to an eModalType. Only eModalType.Load rows
                // contribute a pattern below, but rows of other types still create or reuse the
                // case.
                var loadType = EnumMapper.MapModalType(type);

                var loadCase = Building.LoadCases.Find(p => p.Name == loadCaseName);
                NonlinearStaticLoadCase nonlinearLoadCase;
                // The first row for a case name creates the case and later rows reuse it, so one
                // case collects the patterns from all of its rows.
                if (loadCase == null)
                {
                    nonlinearLoadCase = new NonlinearStaticLoadCase();
                    nonlinearLoadCase.Name = loadCaseName;
                    Building.LoadCases.Add(nonlinearLoadCase);
                }
                else
                {
                    nonlinearLoadCase = loadCase as NonlinearStaticLoadCase;
                }


                if (loadType == eModalType.Load)
                {
                    var loadPattern = Building.LoadPatterns.Find(p => p.Name == loadName);
                    // Each pattern is stored with its scale factor. Example: rows (NL1, Load,
                    // DEAD, 1.0) and (NL1, Load, LIVE, 0.5) leave NL1 holding DEAD with 1.0 and
                    // LIVE with 0.5.
                    nonlinearLoadCase.LoadPatterns.Add(loadPattern, factor);
                }

            }
        }
        /// <summary>
        /// Table: Load Case - Static Linear
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillLoadCaseLinearStatic()
        {
            var data = GetTable(eTable.LoadCasesStaticLinear).Data.AsEnumerable();
            foreach (DataRow row in data)
            {
                var loadCaseName = Ops.GetValue<string>(row, "Name");
                // Each call names alternative column headers for the same value.
                var massSourceName = Ops.GetValue<string>(row, "MassSource", "Mass Source");
                var stiffnessTypeName = Ops.GetValue<string>(row, "StiffFrom", "Stiffness Type");
                var typeName = Ops.GetValue<string>(row, "LoadType", "Load Type");
                var loadName = Ops.GetValue<string>(row, "LoadName", "Load Name");
                var factor = Ops.GetValue<double>(row, "ScaleFactor", "Load SF");
                var designType = Ops.GetValue<string>(row, "DesignType", "Design Type");

                // Cases are found or created by name as in the nonlinear static table, so rows
                // sharing a name build one case.
                var loadCase = Building.LoadCases.Find(p => p.Name == loadCaseName);
                LinearStaticLoadCase linearStaticLoadCase;
                if (loadCase == null)
                {
                    linearStaticLoadCase = new LinearStaticLoadCase();
                    linearStaticLoadCase.Name = loadCaseName;
                    Building.LoadCases.Add(linearStaticLoadCase);
                }
                else
                {
                    linearStaticLoadCase = loadCase as LinearStaticLoadCase;
                }
                var loadPattern = Building.LoadPatterns.Find(p => p.Name == loadName);
                // Only patterns present in Building.LoadPatterns are added. A row naming an
                // unknown pattern still creates the case but leaves it without that pattern.
                if (loadPattern != null)
                {
                    linearStaticLoadCase.LoadPatterns.Add(loadPattern, factor);
                }



            }
        }
        /// <summary>
        /// Table: Concrete Frame Design 2 - 02 - Load Combination Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillConcreteFrameDesignLoadCombination()
        {
            var data = GetTable(eTable.ConcreteFrameDesignLoadCombination).Data.AsEnumerable();
            foreach (DataRow row in data)
            {
                var name = Ops.GetValue<string>(row, "ComboName", "Combo Name");

                // The combination is used without a null check, so every combination named here
                // must already exist in Building.LoadCombinations, which FillLoadCombinations
                // populates. Each row tags its combination for concrete frame design.
                var loadCombination = Building.LoadCombinations.Find(p => p.Name == name);
                loadCombination.LoadCombinationDesignTypes.Add(eLoadCombinationDesignType.ConcreteFrame);
            }
        }
        /// <summary>
        /// Table: Shearwall Design - 02 - Load Combination Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillShearwallDesignLoadCombination()
        {
            var data = GetTable(eTable.ShearwallDesignLoadCombination).Data.AsEnumerable();
            foreach (DataRow row in data)
            {
                var name = Ops.GetValue<string>(row, "ComboName", "Combo Name");

                // The lookup rule matches the concrete frame table: the combination must already
                // exist, and each row tags it for concrete wall design.
                var loadCombination = Building.LoadCombinations.Find(p => p.Name == name);
                loadCombination.LoadCombinationDesignTypes.Add(eLoadCombinationDesignType.ConcreteWall);
            }
        }
        /// <summary>
        /// Table: Combination Definitions
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillLoadCombinations()
        {
            // The table is walked twice. The first pass creates every named combination and
            // attaches load case factors, and the second attaches sub-combination factors.
            // Handling sub-combinations in a second pass lets a row refer to a combination defined
            // further down the table, because by then every name in the table exists.
            var data = GetTable(eTable.LoadCombinations).Data.AsEnumerable();
            //Case combinations
            foreach (DataRow row in data)
            {
                var comboName = Ops.GetValue<string>(row, "Name", "Combo", "ComboName");
                var loadCase_ComboName = Ops.GetValue<string>(row, "CaseCombo", "Case", "CaseName", "Load Name");
                var scale = Ops.GetValue<double>(row, "ScaleFactor", "Factor", "SF");

                // A combination is created on the first row naming it. A row's entry may name a
                // load case or another combination, and entries that match no load case are left
                // for the second pass.
                var loadCombination = Building.LoadCombinations.Find(p => p.Name == comboName);
                if (loadCombination == null)
                {
                    loadCombination = new LoadCombination();
                    loadCombination.Name = comboName;
                    Building.LoadCombinations.Add(loadCombination);
                }

                var loadCase = Building.LoadCases.Find(p => p.Name == loadCase_ComboName);
                if (loadCase != null)
                {
                    // A case listed twice in one combination is handled by Source: Etabs9 keeps
                    // the first factor and ignores repeats, while other sources add the factors.
                    // Example: rows (COMB1, DEAD, 1.2) and (COMB1, DEAD, 0.2) give DEAD 1.2 for
                    // Etabs9 and 1.4 otherwise.
                    if (loadCombination.LoadCaseFactors.ContainsKey(loadCase))
                    {
                        if (Source == eSource.Etabs9) continue;
                        loadCombination.LoadCaseFactors[loadCase] += scale;
                    }
                    else loadCombination.LoadCaseFactors.Add(loadCase, scale);
                }



            }
            //Combo combinations
            foreach (DataRow row in data)
            {
                var comboName = Ops.GetValue<string>(row, "Name", "Combo", "ComboName");
                var subCombo_Name = Ops.GetValue<string>(row, "CaseCombo", "Case", "CaseName", "Load Name");
                var scale = Ops.GetValue<double>(row, "ScaleFactor", "Factor", "SF");

                // The combination itself is found here because the first pass created one for
                // every name in these same rows.
                var loadCombination = Building.LoadCombinations.Find(p => p.Name == comboName);
                var subCombo = Building.LoadCombinations.Find(p => p.Name == subCombo_Name);

                // Rows whose entry is not a combination, such as the load case rows handled above,
                // find no sub-combination and are skipped. Repeated sub-combinations follow the
                // same rule: Etabs9 keeps the first factor, and other sources sum the factors.
                if (subCombo != null)
                {

                    if (loadCombination.ComboFactors.ContainsKey(subCombo))
                    {
                        if (Source == eSource.Etabs9) continue;
                        loadCombination.ComboFactors[subCombo] += scale;
                    }
                    else loadCombination.ComboFactors.Add(subCombo, scale);
                }



            }
        }
        #endregion

        #region Seismic Analysis (User/Notional)
        /// <summary>
        /// Table: Auto Seismic - User Coefficient
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillAutoSeismicUserCoefficient()
        {
            var data = GetTable(eTable.AutoSeismicUserCoefficient).Data.AsEnumerable();

            foreach (DataRow row in data)
            {
                var loadPatName = Ops.GetValue<string>(row, "LoadPat", "Case", "Name");


                // The pattern must already exist and be a UserCoefficient, because the cast result
                // is written to directly. Scalar fields are overwritten by each row for that
                // pattern, while eccentricity directions accumulate across rows.
                var userCoeff = Building.LoadPatterns.Find(p => p.Name == loadPatName) as UserCoefficient;
                userCoeff.BaseShear = Ops.GetValue<double>(row, "BaseShear", "Base Shear");
                userCoeff.BottomStory = Ops.GetValue<string>(row, "BotStory", "Bottom Story");
                userCoeff.C = Ops.GetValue<double>(row, "C");

                // Newer tables give one boolean column per direction. Older layouts give a single
                // Dir text that EnumMapper converts.
                if (Source == eSource.EtabsAfter2018)
                {
                    var eccenX = Ops.GetValue<bool>(row, "X Dir?");
                    var eccenXP = Ops.GetValue<bool>(row, "X Dir Plus Ecc?");
                    var eccenXM = Ops.GetValue<bool>(row, "X Dir Minus Ecc?");
                    var eccenY = Ops.GetValue<bool>(row, "Y Dir?");
                    var eccenYP = Ops.GetValue<bool>(row, "Y Dir Plus Ecc?");
                    var eccenYM = Ops.GetValue<bool>(row, "Y Dir Minus Ecc?");

                    // The else-if chain records at most one direction per row: the first true flag
                    // in the order X, X plus eccentricity, X minus, Y, Y plus, Y minus. Example: X
                    // Dir Plus Ecc? and Y Dir? both true adds only XP, and all flags false adds
                    // nothing.
                    if (eccenX) userCoeff.EccDirections.Add(eEccenDirection.X);
                    else if (eccenXP) userCoeff.EccDirections.Add(eEccenDirection.XP);
                    else if (eccenXM) userCoeff.EccDirections.Add(eEccenDirection.XN);
                    else if (eccenY) userCoeff.EccDirections.Add(eEccenDirection.Y);
                    else if (eccenYP) userCoeff.EccDirections.Add(eEccenDirection.YP);
                    else if (eccenYM) userCoeff.EccDirections.Add(eEccenDirection.YN);
                }
                else
                {
                    var dir = Ops.GetValue<string>(row, "Dir");
                    userCoeff.EccDirections.Add(EnumMapper.MapEccenDirection(dir));
                }
                userCoeff.EccRatio = Ops.GetValue<double>(row, "PercentEcc", "EccRatio", "Ecc Ratio");


                userCoeff.K = Ops.GetValue<double>(row, "K");
                userCoeff.TopStory = Ops.GetValue<string>(row, "TopStory", "Top Story");
                userCoeff.WeightUsed = Ops.GetValue<double>(row, "WeightUsed", "Weight Used");

            }
        }
        #endregion

        #region Materials
        /// <summary>
        /// Table: Material Properties 02 - Basic Mechanical Properties
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillMaterialBasicMechanicalProperties()
        {
            var data = GetTable(eTable.MaterialBasicMechnicalProperties).Data.AsEnumerable();

            foreach (DataRow row in data)
            {
                var materialName = Ops.GetValue<string>(row, "Material");

                // Only materials already created by the concrete, steel, other or rebar fill
                // methods are updated, and rows naming unknown materials are skipped. The values
                // read here replace those set by the type-specific tables, so this must run after
                // them.
                var material = Building.Materials.Find(p => p.Name == materialName);
                if (material == null)
                {
                    continue;
                }

                material.MassPerUnitVolume = Ops.GetValue<double>(row, "UnitMass");
                material.WeightPerUnitVolume = Ops.GetValue<double>(row, "UnitWeight");

                material.ModulusOfElasticity = Ops.GetValue<double>(row, "E", "E1");
                material.PoissonRatio = Ops.GetValue<double>(row, "U", "U12");
                material.CoeffOfThermalExpansion = Ops.GetValue<double>(row, "A1");
                material.ShearModulus = Ops.GetValue<double>(row, "G12");
            }
        }
        /// <summary>
        /// Table: Material Properties 03a - Concrete Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillConcreteMaterials()
        {
            var data = GetTable(eTable.MaterialPropertiesConcrete).Data.AsEnumerable();

            foreach (DataRow row in data)
            {
                var designType = EnumMapper.MapMaterialDesignType(Ops.GetValue<string>(row, "DesignType"));
                // For Etabs9, only rows whose mapped design type is the enum's zero value are
                // kept. Other sources keep every row.
                if (Source == eSource.Etabs9 && designType != 0) continue;

                var name = Ops.GetValue<string>(row, "Name", "Material");

                // A new Concrete is created for every kept row, without checking for an existing
                // material of the same name.
                var material = new Concrete();
                material.Name = name;


                material.Fc = Ops.GetValue<double>(row, "Fc", "ConcFc");
                material.MassPerUnitVolume = Ops.GetValue<double>(row, "UnitMass", "Mass");
                material.WeightPerUnitVolume = Ops.GetValue<double>(row, "UnitWeight", "Weight");
                material.LightWeightConcrete = Ops.GetValue<bool>(row, "LtWtConc");
                material.ShearStrengthReductionFactor = Ops.GetValue<double>(row, "LtWtFact");

                material.ModulusOfElasticity = Ops.GetValue<double>(row, "E1", "E");
                material.PoissonRatio = Ops.GetValue<double>(row, "U12", "Poisson");
                material.CoeffOfThermalExpansion = Ops.GetValue<double>(row, "A1", "ThermCoeff");
                material.ShearModulus = Ops.GetValue<double>(row, "G12", "G");

                // Etabs9 concrete rows also carry rebar yield strengths, so two Rebar materials
                // are derived from each concrete. One is named with the concrete name plus
                // LongRebarMatSuffix and takes its Fy from RebarFy. The other is named with
                // ConfRebarMatSuffix and takes its Fy from RebarFys. Their other properties are
                // set to zero, and both are added before the concrete itself.
                if (Source == eSource.Etabs9)
                {
                    Rebar longRebar = new Rebar();
                    var rebarName = name + LongRebarMatSuffix;
                    longRebar.Name = rebarName;
                    longRebar.CoeffOfThermalExpansion = 0d;
                    longRebar.Fu = 0d;
                    longRebar.Fy = Ops.GetValue<double>(row, "RebarFy");
                    longRebar.ModulusOfElasticity = 0d;
                    Building.Materials.Add(longRebar);

                    longRebar = new Rebar();
                    rebarName = name + ConfRebarMatSuffix;
                    longRebar.Name = rebarName;
                    longRebar.CoeffOfThermalExpansion = 0d;
                    longRebar.Fu = 0d;
                    longRebar.Fy = Ops.GetValue<double>(row, "RebarFys");
                    longRebar.ModulusOfElasticity = 0d;
                    Building.Materials.Add(longRebar);
                }

                Building.Materials.Add(material);
            }
        }
        /// <summary>
        /// Table: Material Properties 03b - Steel Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSteelMaterials()
        {
            var data = GetTable(eTable.MaterialPropertiesSteel).Data.AsEnumerable();

            foreach (DataRow row in data)
            {
                var designType = EnumMapper.MapMaterialDesignType(Ops.GetValue<string>(row, "DesignType"));
                // For Etabs9, only rows mapped to the Steel design type are kept. Other sources
                // keep every row.
                if (Source == eSource.Etabs9 && designType != eMaterialDesignType.Steel) continue;

                var name = Ops.GetValue<string>(row, "Name", "Material");
                var material = new Steel();
                material.Name = name;

                material.CoeffOfThermalExpansion = Ops.GetValue<double>(row, "A1", "ThermCoeff");
                material.Fu = Ops.GetValue<double>(row, "Fu", "SteelFu");
                material.Fy = Ops.GetValue<double>(row, "Fy", "SteelFy");
                material.MassPerUnitVolume = Ops.GetValue<double>(row, "UnitMass", "Mass");

                material.ModulusOfElasticity = Ops.GetValue<double>(row, "E1", "E");
                material.PoissonRatio = Ops.GetValue<double>(row, "U12", "Poisson");
                material.ShearModulus = Ops.GetValue<double>(row, "G12", "G");

                // Expected strengths Fue and Fye are each read from a single column name, unlike
                // the other properties.
                material.Fue = Ops.GetValue<double>(row, "Fue");
                material.Fye = Ops.GetValue<double>(row, "Fye");

                Building.Materials.Add(material);
            }
        }
        /// <summary>
        /// Table: Material Properties 03d - Other Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillOtherMaterials()
        {
            var data = GetTable(eTable.MaterialPropertiesOther).Data.AsEnumerable();

            foreach (DataRow row in data)
            {
                var designType = EnumMapper.MapMaterialDesignType(Ops.GetValue<string>(row, "DesignType"));
                // For Etabs9, only rows mapped to the None design type are kept. Each kept row
                // becomes a BuildingModel.Material.None, which is imported under the alias None.
                if (Source == eSource.Etabs9 && designType != eMaterialDesignType.None) continue;

                var name = Ops.GetValue<string>(row, "Name", "Material");
                var material = new None();
                material.Name = name;

                material.CoeffOfThermalExpansion = Ops.GetValue<double>(row, "A1", "ThermCoeff");
                material.MassPerUnitVolume = Ops.GetValue<double>(row, "UnitMass", "Mass");

                material.ModulusOfElasticity = Ops.GetValue<double>(row, "E1", "E");
                material.PoissonRatio = Ops.GetValue<double>(row, "U12", "Poisson");
                material.ShearModulus = Ops.GetValue<double>(row, "G12", "G");

                material.WeightPerUnitVolume = Ops.GetValue<double>(row, "UnitWeight", "Weight");

                Building.Materials.Add(material);
            }
        }
        /// <summary>
        /// Table: Material Properties 06 - Rebar Data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillRebarMaterials()
        {
            var data = GetTable(eTable.MaterialPropertiesRebar).Data.AsEnumerable();

            foreach (DataRow row in data)
            {
                // Rebar rows are not filtered by Source. This table reads A and E, where the other
                // material tables try A1 and E1 first.
                var material = new Rebar();
                material.Name = Ops.GetValue<string>(row, "Name", "Material");

                material.CoeffOfThermalExpansion = Ops.GetValue<double>(row, "A");
                material.Fu = Ops.GetValue<double>(row, "Fu");
                material.Fy = Ops.GetValue<double>(row, "Fy");

                material.ModulusOfElasticity = Ops.GetValue<double>(row, "E");

                material.Fue = Ops.GetValue<double>(row, "Fue");
                material.Fye = Ops.GetValue<double>(row, "Fye");

                Building.Materials.Add(material);
            }
        }
        #endregion

        #region Sections
        /// <summary>
        /// Table: Reinforcing Bar Sizes
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillReinforcementBarSizes()
        {
            var data = GetTable(eTable.ReinforcingBarSizes).Data.AsEnumerable();

            foreach (DataRow row in data)
            {
                // This Rebar is the section type from BuildingModel.Section, holding a bar name,
                // diameter and area, and is separate from the Rebar material. Every row adds one
                // bar size.
                var rebar = new BuildingModel.Section.Rebar();
                rebar.Name = Ops.GetValue<string>(row, "Name", "RebarID");
                rebar.Diameter = Ops.GetValue<double>(row, "Diameter");
                rebar.Area = Ops.GetValue<double>(row, "Area");

                Building.Rebars.Add(rebar);
            }
        }

        #endregion

        #region Structure
        /// <summary>
        /// Table: Mass Source - Element Self Mass and Additional Mass
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillMassSource()
        {
            var data = GetTable(eTable.MassSource).Data.AsEnumerable();

            // Newer tables mark the default mass source with an Is Default flag. Older tables are
            // matched by the literal name Default.
            if (Source == eSource.EtabsAfter2018)
            {
                foreach (var row in data)
                {
                    var isDefault = Ops.GetValue<bool>(row, "Is Default");
                    // The first row flagged as default fixes the source name and its lump and
                    // lateral flags. A nested scan then collects every row with that name, since
                    // one source's multipliers are spread over several rows. If no row is flagged,
                    // Building.MassSource is left unchanged.
                    if (isDefault)
                    {
                        MassSource massSource = new MassSource();
                        var name = Ops.GetValue<string>(row, "Name");
                        massSource.LumpLateralMassAtStoryLevel = Ops.GetValue<bool>(row, "Lump Mass?");
                        massSource.LateralMassOnly = Ops.GetValue<bool>(row, "Include Lateral Mass?");

                        foreach (var subRow in data)
                        {
                            var subSourceName = Ops.GetValue<string>(subRow, "Name");
                            if (subSourceName != name) continue;

                            var loadPatName = Ops.GetValue<string>(subRow, "Load Pattern");
                            var loadPat = Building.LoadPatterns.Find(p => p.Name == loadPatName);
                            // Rows whose pattern is not in Building.LoadPatterns add no
                            // multiplier.
                            if (loadPat == null) continue;

                            var multiplier = Ops.GetValue<double>(subRow, "Multiplier");
                            massSource.LoadMultipliers.Add(loadPat, multiplier);
                        }

                        Building.MassSource = massSource;


                        // Stopping here keeps later rows, including other rows of the same source,
                        // from building a second mass source.
                        break;
                    }
                }
            }
            else
            {
                // Rows whose name is not exactly Default are ignored. A new MassSource still
                // replaces Building.MassSource when no row matches, leaving it with no
                // multipliers.
                var defaultData = data.Where(p => Ops.GetValue<string>(p, "Name") == "Default");
                var massSource = new MassSource();
                foreach (var row in defaultData)
                {
                    var name = Ops.GetValue<string>(row, "Name");
                    if (!string.IsNullOrEmpty(name))
                        massSource.Name = name;

                    var loadPatName = Ops.GetValue<string>(row, "LoadPat", "Load");
                    var loadPat = Building.LoadPatterns.Find(p => p.Name == loadPatName);
                    // A row with an unknown pattern is skipped before its flags are read, so the
                    // lump and lateral flags come from the last matching row whose pattern exists.
                    if (loadPat == null) continue;

                    var multiplier = Ops.GetValue<double>(row, "Multiplier");
                    massSource.LoadMultipliers.Add(loadPat, multiplier);
                    massSource.LumpLateralMassAtStoryLevel = Ops.GetValue<bool>(row, "LumpAtStories");
                    massSource.LateralMassOnly = Ops.GetValue<bool>(row, "LatOnly");


                }
                Building.MassSource = massSource;
            }
        }

        #endregion

        #region Functions
        /// <summary>
        /// Table: Response Spectrum - Function Definition - User
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillResponseSpectrumFunctionUser()
        {
            var data = GetTable(eTable.ResponseSpectrumFunctionUser).Data.AsEnumerable();

            // Each distinct Name becomes one function, and its points come from every row with
            // that name.
            var rspFunctionNames = data.Select(p => Ops.GetValue<string>(p, "Name")).Distinct().ToList();

            foreach (var rspFunctionName in rspFunctionNames)
            {
                var dataByName = data.Where(p => Ops.GetValue<string>(p, "Name") == rspFunctionName);
                var gravity = data.Where(p => Ops.GetValue<string>(p, "Name") == rspFunctionName).Select(p => Ops.GetValue<double>(p, "Gravity")).First();

                var func = new ResponseSpectrumFunctionUser();
                func.Name = rspFunctionName;


                // Each row adds its period and acceleration to the function as one pair.
                foreach (var row in dataByName)
                {
                    var period = Ops.GetValue<double>(row, "Period");
                    var accel = Ops.GetValue<double>(row, "Accel", "Acceleration", "Value");
                    func.PeriodAccelerations.Add(period, accel);

                }

                // Functions are appended without checking for an existing function of the same
                // name.
                Building.ResponseSpectrumFunctions.Add(func);
            }
        }
        #endregion
    }
}
