/*
 * Reads the response-spectrum, load-combination, concrete-design preference, concrete-design
 * overwrite and shear-wall preference blocks from the parsed E2k data in _e2k and writes them into
 * the Building model. Each method finds its block by exact name and returns at once if it is
 * absent. It reads every body line as keyword/value pairs through Ops.GetE2kValue and applies a
 * value only when its keyword was found, so absent keywords leave earlier or default values in
 * place. Lookups by name expect load cases, response-spectrum functions, frame sections, stories
 * and materials to be in the Building already. The overwrite reader branches on
 * Building.FrameCode, so the concrete preferences must be read before it.
 */
using BuildingModel.Material;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BuildingModel.Structure;
using BuildingModel.Loads;
using BuildingModel.Section;
using BuildingModel.Codes;
using BuildingModel.Overwrite;
using Rebar = BuildingModel.Material.Rebar;
using Column = BuildingModel.Structure.Column;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Builds or updates response-spectrum load cases from the FUNC RESP SPEC block, one line
        /// at a time, so several lines naming the same RSCASE all add to one case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillResponseSpectrumCase()
        {
            var block = _e2k.Blocks.Find(x => x.Name == @"FUNC RESP SPEC");
            if (block == null) return;
            for (var i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                // Lines without an RSCASE keyword carry no case and are skipped before any other
                // keyword is read.
                var name = Ops.GetE2kValue<string>(line, "RSCASE");
                if (!name.Found) continue;

                var damp = Ops.GetE2kValue<double>(line, "DAMP");
                var dirCombine = Ops.GetE2kValue<string>(line, "DIRCOMBO");
                var ang = Ops.GetE2kValue<double>(line, "ANG");
                var ecc = Ops.GetE2kValue<double>(line, "ECCENTRICITY");
                var modCombine = Ops.GetE2kValue<string>(line, "MODECOMBO");

                // FUNC1/SF1, FUNC2/SF2 and FUNCZ/SFZ are the three direction slots, mapped below
                // to U1, U2 and U3 in that order.
                var name1 = Ops.GetE2kValue<string>(line, "FUNC1");
                var factor1 = Ops.GetE2kValue<double>(line, "SF1");
                var name2 = Ops.GetE2kValue<string>(line, "FUNC2");
                var factor2 = Ops.GetE2kValue<double>(line, "SF2");
                var name3 = Ops.GetE2kValue<string>(line, "FUNCZ");
                var factor3 = Ops.GetE2kValue<double>(line, "SFZ");

                // A case with this name may already exist, from an earlier line of this block or
                // from elsewhere in the model; reusing it lets later lines add to it.
                var loadCase = Building.LoadCases.Find(x => x.Name == name.FirstValue);
                ResponseSpectrumCase csCase;
                if (loadCase == null)
                {
                    csCase = new ResponseSpectrumCase { Name = name.FirstValue };
                    Building.LoadCases.Add(csCase);
                    // A new case is tied to the first Modal case in the load-case list, if one
                    // exists. With no modal case, ModalCase is left unassigned.
                    var modeCase = Building.LoadCases.Find(x => x is Modal);
                    if (modeCase != null)
                    {
                        csCase.ModalCase = modeCase as Modal;
                    }
                }
                else
                {
                    // The existing case is cast with "as", so it is only a ResponseSpectrumCase if
                    // the load case of that name has that type.
                    csCase = loadCase as ResponseSpectrumCase;
                }
                if (damp.Found)
                {
                    csCase.Damping = damp.FirstValue;
                }
                if (dirCombine.Found)
                {
                    // The text value is turned into the model's enum by EnumMapper; the modal
                    // combination below is mapped the same way.
                    var value = EnumMapper.MapRSCaseDirectionalCombination(dirCombine.FirstValue);
                    csCase.DirectionalCombination = value;
                }
                if (ang.Found)
                {
                    csCase.ExcitationAngle = ang.FirstValue;
                }
                if (ecc.Found)
                {
                    csCase.EccRatio = ecc.FirstValue;
                }
                if (modCombine.Found)
                {
                    var value = EnumMapper.MapRSCaseModalCombination(modCombine.FirstValue);
                    csCase.ModalCombination = value;
                }
                // Whether an acceleration is added depends on the scale-factor keyword, not on the
                // function name. If FUNC1 is missing or names no known function, Find returns null
                // and the entry is added with a null Function.
                if (factor1.Found)
                {
                    var function = Building.ResponseSpectrumFunctions.Find(x => x.Name == name1.FirstValue);
                    // Accels is appended to, never cleared. Two lines that both give SF1 for one
                    // case therefore leave two U1 entries.
                    csCase.Accels.Add(
                        new ResponseSpectrumCaseAccel
                        {
                            Direction = eAccelDirection.U1,
                            Function = function,
                            ScaleFactor = factor1.FirstValue
                        });
                }
                if (factor2.Found)
                {
                    var function = Building.ResponseSpectrumFunctions.Find(x => x.Name == name2.FirstValue);
                    csCase.Accels.Add(
                        new ResponseSpectrumCaseAccel
                        {
                            Direction = eAccelDirection.U2,
                            Function = function,
                            ScaleFactor = factor2.FirstValue
                        });
                }
                if (factor3.Found)
                {
                    var function = Building.ResponseSpectrumFunctions.Find(x => x.Name == name3.FirstValue);
                    csCase.Accels.Add(
                        new ResponseSpectrumCaseAccel
                        {
                            Direction = eAccelDirection.U3,
                            Function = function,
                            ScaleFactor = factor3.FirstValue
                        });
                }
            }
        }

        /// <summary>
        /// Builds load combinations from the COMBO block. Each line names the combination and adds
        /// at most one load-case term and one combination term, each with the line's SF factor. A
        /// combination is spread over as many lines as it has terms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillLoadCombination()
        {
            var block = _e2k.Blocks.Find(x => x.Name == @"COMBO");
            if (block == null) return;
            for (var i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                // Lines without a COMBO keyword are skipped.
                var name = Ops.GetE2kValue<string>(line, "COMBO");
                if (!name.Found) continue;

                var comboType = Ops.GetE2kValue<string>(line, "TYPE");
                var combinationDesignType = Ops.GetE2kValue<string>(line, "DESIGN");
                var combinationType = Ops.GetE2kValue<string>(line, "COMBOTYPE");

                var loadCase = Ops.GetE2kValue<string>(line, "LOADCASE", 1, "LOAD");
                // The LOADCOMBO search runs only on the text from the combination name's character
                // index onward, not on the whole line.
                var loadCombo = Ops.GetE2kValue<string>(line.Substring(name.CharacterIndex), "LOADCOMBO", 1, "COMBO");

                // One SF value per line is used for whichever term, load case or nested
                // combination, the line carries.
                var factor = Ops.GetE2kValue<double>(line, "SF");

                // The search for further DESIGN values starts after the first one, so each value
                // is added once. Every value is mapped through EnumMapper before the existing list
                // is extended.
                var tempLine = line.Substring(combinationDesignType.CharacterIndex);
                // The design types are gathered from this line only and then appended to the
                // combination. Lines that repeat the same DESIGN value therefore add it again.
                var desginTypes = new List<eLoadCombinationDesignType>();
                while (combinationDesignType.Found)
                {
                    var loadCombiType = EnumMapper.MapLoadCombinationDesignType(combinationDesignType.FirstValue);
                    desginTypes.Add(loadCombiType);
                    combinationDesignType = Ops.GetE2kValue<string>(tempLine, "DESIGN");
                    tempLine = tempLine.Substring(combinationDesignType.CharacterIndex);
                }

                // The combination may already exist, either from an earlier line or because
                // another combination referred to it as a nested term first.
                var loadCom = Building.LoadCombinations.Find(x => x.Name == name.FirstValue);
                if (loadCom == null)
                {
                    loadCom = new BuildingModel.Loads.LoadCombination
                    {
                        Name = name.FirstValue
                    };
                    Building.LoadCombinations.Add(loadCom);
                }
                // Design types from every line of the combination accumulate; nothing here removes
                // earlier entries.
                loadCom.LoadCombinationDesignTypes.AddRange(desginTypes);
                if (comboType.Found)
                {
                    var comboLinear = EnumMapper.MapLoadCombinationType(comboType.FirstValue);
                    loadCom.LoadCombinationType = comboLinear;
                }
                // The load case is looked up by name in Building.LoadCases, so the load cases must
                // have been filled in before this runs.
                if (loadCase.Found)
                {
                    var load = Building.LoadCases.Find(x => x.Name == loadCase.FirstValue);
                    // Repeated terms are summed instead of rejected. For example, lines adding
                    // case DEAD with SF 1.2 and then with SF 0.2 leave a factor of 1.4.
                    if (loadCom.LoadCaseFactors.ContainsKey(load))
                    {
                        loadCom.LoadCaseFactors[load] += factor.FirstValue;
                    }
                    else
                    {
                        loadCom.LoadCaseFactors.Add(load, factor.FirstValue);
                    }
                }
                if (loadCombo.Found)
                {
                    // A nested combination that has not been seen yet is created here with only
                    // its name. Its own COMBO lines later in the block then find this object and
                    // fill it, so forward references work.
                    var load = Building.LoadCombinations.Find(x => x.Name == loadCombo.FirstValue);
                    if (load == null)
                    {
                        load = new BuildingModel.Loads.LoadCombination
                        {
                            Name = loadCombo.FirstValue
                        };
                        Building.LoadCombinations.Add(load);
                    }
                    // Nested combination factors add up the same way as load-case factors. For
                    // example, 1.0 and 0.5 for the same combination give 1.5.
                    if (loadCom.ComboFactors.ContainsKey(load))
                    {
                        loadCom.ComboFactors[load] += factor.FirstValue;
                    }
                    else
                    {
                        loadCom.ComboFactors.Add(load, factor.FirstValue);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the CONCRETEDESIGN PREFERENCES block into one new FrameCode. All lines update that
        /// same object, so a keyword given on more than one line keeps its last value. The result
        /// replaces Building.FrameCode only when the block exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillConcreteDesignPreferences()
        {
            var block = _e2k.Blocks.Find(x => x.Name == "CONCRETEDESIGN PREFERENCES");
            if (block == null) return;
            var frameCode = new FrameCode();
            for (var i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                // When CODE's quoted value is followed by THDESIGN with no space between them, a
                // space is put in after the closing quote. This makes THDESIGN stand as its own
                // keyword for the lookups below.
                if (line.Contains(" CODE ") && line.Contains("\"THDESIGN "))
                {
                    line = line.Replace("\"THDESIGN ", "\" THDESIGN ");
                }
                var code = Ops.GetE2kValue<string>(line, "CODE");
                var temperatureDesign = Ops.GetE2kValue<string>(line, "THDESIGN");
                var considerMinimumEccentricity = Ops.GetE2kValue<bool>(line, "CONSIDERMINECCENTRICITY");
                var designForBiaxialCurve = Ops.GetE2kValue<bool>(line, "DESIGNFORBCCR");
                var numberOfInteractionCurves = Ops.GetE2kValue<int>(line, "NUMINTERCURVES");
                var numberOfInteractionPoints = Ops.GetE2kValue<int>(line, "NUMINTERPOINTS");
                var patternLiveLoadFactor = Ops.GetE2kValue<double>(line, "PATTERNLLF");
                var utilizationFactorLimit = Ops.GetE2kValue<double>(line, "UFLIMIT");
                var acisds = Ops.GetE2kValue<string>(line, "SDC");
                var omega0 = Ops.GetE2kValue<double>(line, "OMEGA0");
                var rho = Ops.GetE2kValue<double>(line, "RHO");
                var seismicDesignCategory = Ops.GetE2kValue<double>(line, "SDS");
                var seismicDrift = Ops.GetE2kValue<double>(line, "CONSIDERICC_ESR2017");
                var phiTensionControlled = Ops.GetE2kValue<double>(line, "PHITENSIONCTRL");
                var phiCompressionControlledTied = Ops.GetE2kValue<double>(line, "PHICOMPRESSIONCTRLTIED");
                var phiCompressionControlledSpiral = Ops.GetE2kValue<double>(line, "PHICOMPRESSIONCTRLSPIRAL");
                var phiShearTension = Ops.GetE2kValue<double>(line, "PHISHEARTORSION");
                var phiShearSeismic = Ops.GetE2kValue<double>(line, "PHISHEARSEISMIC");
                var phiJoint = Ops.GetE2kValue<double>(line, "PHISHEARJOINT");
                var userSpecifiedConcreteStressStrain = Ops.GetE2kValue<bool>(line, "USERSTRESS");
                var initialConcreteModulusRatio = Ops.GetE2kValue<double>(line, "INITCONCRAT");
                var liveLoadPatternRatio = Ops.GetE2kValue<double>(line, "LLFRACTION");
                if (code.Found)
                {
                    // The code text is mapped to eCode by EnumMapper. The overwrite reader later
                    // tests this value, through IsCodeACI and against the CSA codes, to decide how
                    // to apply overwrites.
                    frameCode.Code = EnumMapper.MapCode(code.FirstValue);
                }
                if (temperatureDesign.Found)
                {
                }
                if (considerMinimumEccentricity.Found)
                {
                    frameCode.ConsiderMinimumEccentricity = considerMinimumEccentricity.FirstValue;
                }
                if (numberOfInteractionCurves.Found)
                {
                    frameCode.NumberOfInteractionCurves = numberOfInteractionCurves.FirstValue;
                }
                if (numberOfInteractionPoints.Found)
                {
                    frameCode.NumberOfInteractionPoints = numberOfInteractionPoints.FirstValue;
                }
                if (patternLiveLoadFactor.Found)
                {
                    frameCode.PatternLiveLoadFactor = patternLiveLoadFactor.FirstValue;
                }
                if (utilizationFactorLimit.Found)
                {
                    frameCode.UtilizationFactorLimit = utilizationFactorLimit.FirstValue;
                }
                if (acisds.Found)
                {
                    // The SDC text is mapped by EnumMapper into the ACI seismic design category
                    // enum, unlike OMEGA0 and RHO, which are stored as read.
                    frameCode.ACISeismicDesignCategory = EnumMapper.MapFrameCodeACI020508SeismicDesignCategory(acisds.FirstValue);
                }
                if (omega0.Found)
                {
                    frameCode.Omega0 = omega0.FirstValue;
                }
                if (rho.Found)
                {
                    frameCode.Rho = rho.FirstValue;
                }
                if (seismicDesignCategory.Found)
                {
                }
                if (seismicDrift.Found)
                {
                }
                if (phiTensionControlled.Found)
                {
                    // The PHI keywords map one-to-one onto the FrameCode strength-reduction
                    // properties. PHISHEARTORSION fills PhiShear.
                    frameCode.PhiTension = phiTensionControlled.FirstValue;
                }
                if (phiCompressionControlledTied.Found)
                {
                    frameCode.PhiCompressionTied = phiCompressionControlledTied.FirstValue;
                }
                if (phiCompressionControlledSpiral.Found)
                {
                    frameCode.PhiCompressionSpiral = phiCompressionControlledSpiral.FirstValue;
                }
                if (phiShearTension.Found)
                {
                    frameCode.PhiShear = phiShearTension.FirstValue;
                }
                if (phiShearSeismic.Found)
                {
                    frameCode.PhiShearSeismic = phiShearSeismic.FirstValue;
                }
                if (phiJoint.Found)
                {
                    frameCode.PhiShearJoint = phiJoint.FirstValue;
                }
                if (userSpecifiedConcreteStressStrain.Found)
                {
                }
                if (initialConcreteModulusRatio.Found)
                {
                }
                if (liveLoadPatternRatio.Found)
                {
                }
            }
            // The assignment comes after the loop, so Building.FrameCode holds the values merged
            // from every line in the block.
            Building.FrameCode = frameCode;
        }

        /// <summary>
        /// Applies per-frame concrete design overwrites from the CONCRETEDESIGN OVERWRITES block to
        /// the columns and beams on their stories. Which fields are set depends on the frame type
        /// and on the active frame code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillConcreteDesignOverwrites()
        {
            var block = _e2k.Blocks.Find(x => x.Name == @"CONCRETEDESIGN OVERWRITES");
            if (block == null) return;
            for (var i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                // CONCRETEDATA is read with two values: the frame label and the story name. Lines
                // whose value count is not exactly two are skipped.
                var concreteData = Ops.GetE2kValue<string>(line, "CONCRETEDATA", 2);
                if (!concreteData.Found) continue;
                if (concreteData.Values.Count != 2) continue;

                var sectionName = Ops.GetE2kValue<string>(line, "SECTION");

                var type = Ops.GetE2kValue<string>(line, "TYPE");
                var effectiveLengthFactorMajor = Ops.GetE2kValue<double>(line, "KMAJOR");
                var effectiveLengthFactorMinor = Ops.GetE2kValue<double>(line, "KMINOR");
                var unbracedLengthRatioMajor = Ops.GetE2kValue<double>(line, "LMAJOR");
                var unbracedLengthRatioMinor = Ops.GetE2kValue<double>(line, "LMINOR");
                var momentCoefficientMajor = Ops.GetE2kValue<double>(line, "CMMAJOR");
                var momentCoefficientMinor = Ops.GetE2kValue<double>(line, "CMMINOR");
                var liveLoadReductionFactor = Ops.GetE2kValue<double>(line, "LLRF");
                var swayMomentFactorMajor = Ops.GetE2kValue<double>(line, "DSMAJOR");
                var swayMomentFactorMinor = Ops.GetE2kValue<double>(line, "DSMINOR");
                var nonSwayMomentFactorMajor = Ops.GetE2kValue<double>(line, "DNSMAJOR");
                var nonSwayMomentFactorMinor = Ops.GetE2kValue<double>(line, "DNSMINOR");

                var name = concreteData.Values[0];
                var storyName = concreteData.Values[1];
                // If the story name is unknown, the line is dropped without effect. Likewise, a
                // label that finds no frame, or a frame that is neither Column nor Beam, leaves
                // everything unchanged.
                var story = Building.Stories.Find(x => x.Name == storyName);
                if (story != null)
                {
                    var frame = story.FindFrameByLabel(name);

                    // Building.FrameCode must already be set, as E2kFillConcreteDesignPreferences
                    // does, because its code picks the branch. Only ACI codes apply any fields
                    // here.
                    if (Building.FrameCode.IsCodeACI)
                    {
                        if (frame is Column)
                        {
                            var column = frame as Column;
                            // The overwrite is read from the column, changed, and assigned back at
                            // the end of the branch. This keeps the change whether the overwrite
                            // is a reference or a value type.
                            var overwrite = column.ColumnOverwriteACI;
                            if (sectionName.Found)
                            {
                                // If no section of that name exists, Find yields null, yet the
                                // section is still marked as user-chosen.
                                var section = Building.FrameSections.Find(x => x.Name == sectionName.FirstValue);
                                overwrite.Section = section;
                                overwrite.SectionIsProgramDetermined = false;
                            }
                            else
                            {
                                // A line without SECTION marks the section as program-determined.
                                // It does this even if an earlier line had set a section for the
                                // same column.
                                overwrite.SectionIsProgramDetermined = true;
                            }
                            if (type.Found)
                            {
                                overwrite.ElementType = EnumMapper.MapFrameOverwriteAciElementType(type.FirstValue);
                            }
                            if (effectiveLengthFactorMajor.Found)
                            {
                                overwrite.EffectiveLengthFactorMajor = effectiveLengthFactorMajor.FirstValue;
                            }
                            if (effectiveLengthFactorMinor.Found)
                            {
                                overwrite.EffectiveLengthFactorMinor = effectiveLengthFactorMinor.FirstValue;
                            }
                            if (unbracedLengthRatioMajor.Found)
                            {
                                overwrite.UnbracedLengthRatioMajor = unbracedLengthRatioMajor.FirstValue;
                            }
                            if (unbracedLengthRatioMinor.Found)
                            {
                                overwrite.UnbracedLengthRatioMinor = unbracedLengthRatioMinor.FirstValue;
                            }
                            if (momentCoefficientMajor.Found)
                            {
                                overwrite.MomentCoefficientMajor = momentCoefficientMajor.FirstValue;
                            }
                            if (momentCoefficientMinor.Found)
                            {
                                overwrite.MomentCoefficientMinor = momentCoefficientMinor.FirstValue;
                            }
                            if (liveLoadReductionFactor.Found)
                            {
                                overwrite.LiveLoadReductionFactor = liveLoadReductionFactor.FirstValue;
                            }
                            if (swayMomentFactorMajor.Found)
                            {
                                overwrite.SwayMomentFactorMajor = swayMomentFactorMajor.FirstValue;
                            }
                            if (swayMomentFactorMinor.Found)
                            {
                                overwrite.SwayMomentFactorMinor = swayMomentFactorMinor.FirstValue;
                            }
                            if (nonSwayMomentFactorMajor.Found)
                            {
                                overwrite.NonSwayMomentFactorMajor = nonSwayMomentFactorMajor.FirstValue;
                            }
                            if (nonSwayMomentFactorMinor.Found)
                            {
                                overwrite.NonSwayMomentFactorMinor = nonSwayMomentFactorMinor.FirstValue;
                            }
                            column.ColumnOverwriteACI = overwrite;
                        }
                        else if (frame is Beam)
                        {
                            // Beams take only the section, element type, unbraced length ratios
                            // and live-load reduction factor. Any K, Cm, sway or non-sway factors
                            // on a beam line are read but not applied.
                            var beam = frame as Beam;
                            var overwrite = beam.BeamOverwriteACI;
                            if (sectionName.Found)
                            {
                                var section = Building.FrameSections.Find(x => x.Name == sectionName.FirstValue);
                                overwrite.Section = section;
                                overwrite.SectionIsProgramDetermined = false;
                            }
                            else
                            {
                                overwrite.SectionIsProgramDetermined = true;
                            }
                            if (type.Found)
                            {
                                overwrite.ElementType = EnumMapper.MapFrameOverwriteAciElementType(type.FirstValue);
                            }
                            if (unbracedLengthRatioMajor.Found)
                            {
                                overwrite.UnbracedLengthRatioMajor = unbracedLengthRatioMajor.FirstValue;
                            }
                            if (unbracedLengthRatioMinor.Found)
                            {
                                overwrite.UnbracedLengthRatioMinor = unbracedLengthRatioMinor.FirstValue;
                            }
                            if (liveLoadReductionFactor.Found)
                            {
                                overwrite.LiveLoadReductionFactor = liveLoadReductionFactor.FirstValue;
                            }
                            // Assigning back completes the read-modify-write of the beam's ACI
                            // overwrite, as for columns above.
                            beam.BeamOverwriteACI = overwrite;
                        }
                    }
                    else if (Building.FrameCode.Code == eCode.CSA04)
                    {
                    }
                    else if (Building.FrameCode.Code == eCode.CSA94)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads the SHEARWALL DESIGN PREFERENCES block into one new ShearwallCode. Later lines
        /// overwrite earlier values for the same keyword, and the result replaces
        /// Building.ShearwallCode only when the block exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillShearwallDesignPreferences()
        {
            var block = _e2k.Blocks.Find(x => x.Name == "SHEARWALL DESIGN PREFERENCES");
            if (block == null) return;
            var shearwallCode = new ShearwallCode();
            for (var i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                var code = Ops.GetE2kValue<string>(line, "CODE");
                var temperatureDesign = Ops.GetE2kValue<string>(line, "THDESIGN");
                var longitudinalRebarMaterial = Ops.GetE2kValue<string>(line, "REBARMATERIAL");
                var shearRebarMaterial = Ops.GetE2kValue<string>(line, "REBARSHEARMATERIAL");

                var rho = Ops.GetE2kValue<double>(line, "RHO");
                var axialSeismicDesignCategory = Ops.GetE2kValue<double>(line, "SDS");
                var importanceFactorCategory = Ops.GetE2kValue<double>(line, "I");
                var systemCdCategory = Ops.GetE2kValue<double>(line, "CD");

                var phiTensionControlled = Ops.GetE2kValue<double>(line, "PHI-TCTRL");
                var phiCompressionControlled = Ops.GetE2kValue<double>(line, "PHI-CCTRL");
                var phiShearTension = Ops.GetE2kValue<double>(line, "PHI-SHEAR");
                var phiShearSeismic = Ops.GetE2kValue<double>(line, "PHI-SHEARSEIS");
                var overstrengthPMaxFactor = Ops.GetE2kValue<double>(line, "PMAXFACTOR");

                var numberOfInteractionCurves = Ops.GetE2kValue<int>(line, "NUMCURVES");
                var numberOfInteractionPoints = Ops.GetE2kValue<int>(line, "NUMPOINTS");

                var edgeDesignPtMax = Ops.GetE2kValue<double>(line, "PTMAX");
                var edgeDesignPcMax = Ops.GetE2kValue<double>(line, "PCMAX");
                var sectionDesignIpMax = Ops.GetE2kValue<double>(line, "IPMAX");
                var sectionDesignIpMin = Ops.GetE2kValue<double>(line, "IPMIN");
                var utilizationFactorLimit = Ops.GetE2kValue<double>(line, "UFLIMIT");

                if (code.Found)
                {
                    // The code text goes through the same EnumMapper.MapCode as the concrete frame
                    // code.
                    shearwallCode.Code = EnumMapper.MapCode(code.FirstValue);
                }
                if (temperatureDesign.Found)
                {
                }
                if (longitudinalRebarMaterial.Found)
                {
                    // The longitudinal rebar is looked up by name in Building.Materials. It is
                    // stored only if the material found is a Rebar, so an unknown name or a
                    // material of another type leaves RebarLongMat unchanged.
                    var material = Building.Materials.Find(x => x.Name == longitudinalRebarMaterial.FirstValue);
                    if (material is Rebar)
                    {
                        shearwallCode.RebarLongMat = material as Rebar;
                    }

                }
                if (shearRebarMaterial.Found)
                {
                }
                if (rho.Found)
                {
                    shearwallCode.Rho = rho.FirstValue;
                }
                if (axialSeismicDesignCategory.Found)
                {
                }
                if (importanceFactorCategory.Found)
                {
                    shearwallCode.ImportanceFactor = importanceFactorCategory.FirstValue;
                }
                if (systemCdCategory.Found)
                {
                    shearwallCode.SystemCd = systemCdCategory.FirstValue;
                }
                if (phiTensionControlled.Found)
                {
                    shearwallCode.PhiTension = phiTensionControlled.FirstValue;
                }
                if (phiCompressionControlled.Found)
                {
                    shearwallCode.PhiCompression = phiCompressionControlled.FirstValue;
                }
                if (phiShearTension.Found)
                {
                    shearwallCode.PhiShear = phiShearTension.FirstValue;
                }
                if (phiShearSeismic.Found)
                {
                    shearwallCode.PhiShearSeismic = phiShearSeismic.FirstValue;
                }
                if (overstrengthPMaxFactor.Found)
                {
                    // PMAXFACTOR goes to PMaxFactor. The PHI keywords above use the hyphenated
                    // shear-wall spellings, not the concrete-frame ones.
                    shearwallCode.PMaxFactor = overstrengthPMaxFactor.FirstValue;
                }
                if (numberOfInteractionCurves.Found)
                {
                    shearwallCode.NumberOfInteractionCurves = numberOfInteractionCurves.FirstValue;
                }
                if (numberOfInteractionPoints.Found)
                {
                    shearwallCode.NumberOfInteractionPoints = numberOfInteractionPoints.FirstValue;
                }
                if (edgeDesignPtMax.Found)
                {
                    // PTMAX and PCMAX fill the edge-design limits, and IPMAX and IPMIN fill the
                    // section-design limits, each copied as read with no range check.
                    shearwallCode.EdgeDesignPTMax = edgeDesignPtMax.FirstValue;
                }
                if (edgeDesignPcMax.Found)
                {
                    shearwallCode.EdgeDesignPCMax = edgeDesignPcMax.FirstValue;
                }
                if (sectionDesignIpMax.Found)
                {
                    shearwallCode.SectionDesignIPMax = sectionDesignIpMax.FirstValue;
                }
                if (sectionDesignIpMin.Found)
                {
                    shearwallCode.SectionDesignIPMin = sectionDesignIpMin.FirstValue;
                }
                if (utilizationFactorLimit.Found)
                {
                    shearwallCode.UtilizationFactorLimit = utilizationFactorLimit.FirstValue;
                }
            }
            // Set after the loop, so the building receives the values merged from all lines of the
            // block.
            Building.ShearwallCode = shearwallCode;
        }
    }
}
