/*
 * Fills the shared Building model from named blocks of the parsed e2k text held in this._e2k: the
 * default mass source, user response spectrum functions, load patterns and load cases. Each method
 * finds its block by name, does nothing when the block is absent, and scans the block lines,
 * reading keyword values with Ops.GetE2kValue and turning text into enums with EnumMapper. The
 * methods link objects only by name lookups in Building.LoadPatterns, Building.LoadCases and
 * Building.ResponseSpectrumFunctions, and a lookup that finds nothing yields null, so what a
 * method can link depends on what earlier calls already added. E2kFillStaticLoads also adds a
 * same-named linear static case for most patterns it creates, and E2kFillLoadCases reuses any case
 * it finds by name instead of creating a second one.
 */
namespace BuildingModel.Wrappers.CsiWrapper;

using System;
using System.Numerics;
using BuildingModel.Assignments;
using BuildingModel.Geometry;
using BuildingModel.Loads;
using BuildingModel.Structure;

/// <summary>
/// The top level e2k(ETABS) or s2k(SAP2000) file reader
/// </summary>
public partial class Wrapper
{
    #region Methods

    /// <summary>
    /// Sets Building.MassSource from the first MASS SOURCE line flagged ISDEFAULT, then gathers
    /// that source's pattern multipliers from the lines after it. Load patterns are looked up by
    /// name, so the patterns must already be in the model to be linked.
    /// </summary>
    private void E2kFillMassSource()
    {
        // With no MASS SOURCE block the method returns at once and Building.MassSource keeps
        // whatever value it had.
        var block = this._e2k.Blocks.Find(x => x.Name == "MASS SOURCE");

        if (block == null)
        {
            return;
        }

        for (int i = 0; i < block.Body.Count; i++)
        {
            var text = block.Body[i];

            E2kParameterValue<string> E_MASSSOURCE = Ops.GetE2kValue<string>(text, "MASSSOURCE");

            // Lines without a MASSSOURCE keyword, such as the MASSSOURCELOAD lines, cannot start a
            // mass source and are skipped by the outer scan.
            if (!E_MASSSOURCE.Found)
            {
                continue;
            }

            var E_ISDEFAULT = Ops.GetE2kValue<bool>(text, "ISDEFAULT");

            // Non-default mass sources are passed over, and ISDEFAULT must be present and true for
            // a source to be used.
            if (E_ISDEFAULT.Found && E_ISDEFAULT.FirstValue == true)
            {
                var name = E_MASSSOURCE.FirstValue;

                var li_includeelements = Ops.GetE2kValue<bool>(
                    text,
                    "INCLUDEELEMENTS");

                var li_includeaddedmass = Ops.GetE2kValue<bool>(
                    text,
                    "INCLUDEADDEDMASS");

                var li_includeloads = Ops.GetE2kValue<bool>(
                    text,
                    "INCLUDELOADS");

                var li_include_move = Ops.GetE2kValue<bool>(
                    text,
                    "INCLUDEMOVE");

                var li_includelateralmass = Ops.GetE2kValue<bool>(
                    text,
                    "INCLUDELATERALMASS");

                var li_includeverticalmass = Ops.GetE2kValue<bool>(
                    text,
                    "INCLUDEVERTICALMASS");

                var li_lumpatstories = Ops.GetE2kValue<bool>(
                    text,
                    "LUMPATSTORIES");

                var ms = new MassSource();

                // Of the flags read from the default line, only the story-lumping flag is copied
                // into the new MassSource.
                ms.LumpLateralMassAtStoryLevel = li_lumpatstories.FirstValue;

                // The inner scan runs from the line after the default source to the end of the
                // block, so a load line is found only if it comes after its source line.
                for (int j = i + 1; j < block.Body.Count; j++)
                {
                    var line = block.Body[j] as string;

                    text = line;

                    var E_MASSSOURCELOAD = Ops.GetE2kValue<string>(
                        text,
                        "MASSSOURCELOAD",
                        3);

                    // A load line belongs to this source only when its first value equals the
                    // source name; lines for other mass sources in the block are ignored.
                    if (E_MASSSOURCELOAD.Found && E_MASSSOURCELOAD.FirstValue == E_MASSSOURCE.FirstValue)
                    {
                        // The three values are the source name, the pattern name in Values[1] and
                        // the multiplier text in Values[2]; for example values (MS1, Dead, 1.1)
                        // give the Dead pattern a multiplier of 1.1.
                        if (E_MASSSOURCELOAD.Values.Count == 3)
                        {
                            ILoadPattern lp = this.Building.LoadPatterns.Find(
                                x => x.Name == E_MASSSOURCELOAD.Values[1]);

                            double val = 0;
                            // If the multiplier text does not parse, TryParse leaves val at 0, so
                            // the pattern is still added with a multiplier of 0.
                            double.TryParse(E_MASSSOURCELOAD.Values[2],  out val);

                            ms.LoadMultipliers.Add(lp, val);
                        }
                    }
                }

                this.Building.MassSource = ms;

                // Returning here means only the first default mass source in the block is used,
                // even if several lines carry ISDEFAULT.
                return;
            }
        }
    }

    /// <summary>
    /// Builds user response spectrum functions from the FUNCTIONS block and fills their
    /// period-acceleration tables from TIMEVAL lines. Functions of other types are not created, and
    /// TIMEVAL lines are applied only to a function already created earlier in the scan.
    /// </summary>
    private void E2kFillFunctions()
    {
        var block = this._e2k.Blocks.Find(x => x.Name == "FUNCTIONS");

        if (block == null)
        {
            return;
        }

        for (int i = 0; i < block.Body.Count; i++)
        {
            var text = block.Body[i];

            var E_FUNCTION = Ops.GetE2kValue<string>(
                    text,
                    "FUNCTION");

            // Every line of interest names its function, so lines without a FUNCTION keyword are
            // skipped.
            if (!E_FUNCTION.Found)
            {
                continue;
            }

            var E_FUNCTYPE = Ops.GetE2kValue<string>(
                    text,
                    "FUNCTYPE");

            var E_HISTTYPE = Ops.GetE2kValue<string>(
                    text,
                    "HISTTYPE");

            var E_TIMEVAL = Ops.GetE2kValue<string>(
                    text,
                    "TIMEVAL");

            var E_DAMPRATIO = Ops.GetE2kValue<double>(
                    text,
                    "DAMPRATIO");

            var E_SPECTYPE = Ops.GetE2kValue<string>(
                    text,
                    "SPECTYPE");

            // Only functions whose FUNCTYPE is SPECTRUM and whose SPECTYPE is USER become
            // ResponseSpectrumFunctionUser objects; the name and damping ratio are taken from the
            // same line.
            if (E_FUNCTYPE.Found && E_FUNCTYPE.FirstValue == "SPECTRUM" && E_SPECTYPE.FirstValue == "USER")
            {
                var usr_func = new ResponseSpectrumFunctionUser();

                usr_func.DampingRatio = E_DAMPRATIO.FirstValue;
                usr_func.Name = E_FUNCTION.FirstValue;

                this.Building.ResponseSpectrumFunctions.Add(
                    usr_func);
            }

            // A TIMEVAL line adds points to a function created earlier; the same line can both
            // define the function and carry points, because the creation step above runs first.
            if (E_TIMEVAL.Found)
            {
                var found = this.Building.ResponseSpectrumFunctions.Find(x => x.Name == E_FUNCTION.FirstValue);

                // Points for a function that was never created, such as a non-user spectrum, are
                // dropped.
                if (found == null)
                {
                    continue;
                }

                var usr_func = found as ResponseSpectrumFunctionUser;

                // The TIMEVAL text is split on spaces and tabs with empty entries removed, so runs
                // of whitespace between numbers do not produce empty tokens.
                var pairs = E_TIMEVAL.FirstValue.Split(
                    [ " ", "\t", ],
                    StringSplitOptions.RemoveEmptyEntries);

                // Tokens are read two at a time as period then acceleration; with an odd count the
                // last token is left unpaired, for example "0 0.2 0.5 0.3 1" gives (0, 0.2) and
                // (0.5, 0.3) and drops the final 1.
                for (int j = 0; j < pairs.Length - 1; j += 2)
                {
                    double t = -1;
                    double a = -1;

                    double.TryParse(pairs[j], out t);
                    double.TryParse(pairs[j + 1], out a);

                    // A period already present in the table is not added again, so the first
                    // acceleration seen for that period is kept.
                    if (t != -1 && a != -1 && !usr_func.PeriodAccelerations.ContainsKey(t))
                    {
                        usr_func.PeriodAccelerations.Add(t, a);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Creates or extends load cases from the LOAD CASES block, choosing the case class from the
    /// TYPE keyword. Several lines can describe one case: the first creates it by name and later
    /// lines add load patterns, spectrum accelerations or modal settings to the case they find by
    /// that name.
    /// </summary>
    private void E2kFillLoadCases()
    {
        var block = this._e2k.Blocks.Find(x => x.Name == "LOAD CASES");

        if (block == null)
        {
            return;
        }

        // Remembers the type of the last line that stated one; it starts as Unknown, so untyped
        // lines before any typed line match no branch and add nothing.
        eE2kLoadCaseType last_cat = eE2kLoadCaseType.Unknown;

        for (int i = 0; i < block.Body.Count; i++)
        {
            var text = block.Body[i];

            var E_LOADCASE = Ops.GetE2kValue<string>(
                    text,
                    "LOADCASE");

            if (!E_LOADCASE.Found)
            {
                continue;
            }

            var E_TYPE = Ops.GetE2kValue<string>(
                    text,
                    "TYPE");

            var E_INITCOND = Ops.GetE2kValue<string>(
                    text,
                    "INITCOND");

            var E_MAXMODES = Ops.GetE2kValue<int>(
                    text,
                    "MAXMODES");

            var E_MINMODES = Ops.GetE2kValue<int>(
                    text,
                    "MINMODES");

            var E_EIGENSHIFTFREQ = Ops.GetE2kValue<double>(
                    text,
                    "EIGENSHIFTFREQ");

            var E_EIGENCUTOFF = Ops.GetE2kValue<double>(
                    text,
                    "EIGENCUTOFF");

            var E_EIGENTOL = Ops.GetE2kValue<double>(
                text,
                "EIGENTOL");

            var E_ALLOWAUTOFREQSHIFT = Ops.GetE2kValue<bool>(
                text,
                "ALLOWAUTOFREQSHIFT");

            var E_LOADPAT = Ops.GetE2kValue<string>(
                    text,
                    "LOADPAT");

            var E_SF = Ops.GetE2kValue<double>(
                    text,
                    "SF");

            var E_MODALCASE = Ops.GetE2kValue<string>(
                    text,
                    "MODALCASE");

            var E_ACCEL = Ops.GetE2kValue<string>(
                    text,
                    "ACCEL");

            var E_FUNC = Ops.GetE2kValue<string>(
                    text,
                    "FUNC");

            var E_MODALDAMPTYPE = Ops.GetE2kValue<string>(
                    text,
                    "MODALDAMPTYPE");

            var E_CONSTDAMP = Ops.GetE2kValue<double>(
                    text,
                    "CONSTDAMP");

            var E_ECCENOVERWRITE = Ops.GetE2kValue<double>(
                    text,
                    "ECCENOVERWRITE");

            var E_ECCENSTORY = Ops.GetE2kValue<string>(
                    text,
                    "ECCENSTORY");

            var E_ECCENDIAPH = Ops.GetE2kValue<string>(
                    text,
                    "ECCENDIAPH");

            var E_MODECOMBO = Ops.GetE2kValue<string>(
                    text,
                    "MODECOMBO");

            // The initial condition is applied only when a linear static or modal case is newly
            // created here, not to a case found by name.
            eLoadCaseInitialCondition initCondition = EnumMapper.MapLoadCaseInitialCondition(E_INITCOND.FirstValue);

            var cat = EnumMapper.MapE2KLoadCaseType(E_TYPE.FirstValue);

            // Continuation lines without a TYPE inherit the type of the most recent typed line, so
            // a case written over several lines is handled by the same branch each time.
            if (string.IsNullOrWhiteSpace(E_TYPE.FirstValue))
            {
                cat = last_cat;
            }
            else
            {
                last_cat = cat;
            }

            // A linear static case may already exist because E2kFillStaticLoads adds one per load
            // pattern under the pattern's name; in that case the found case is extended.
            if (cat == eE2kLoadCaseType.LinearStatic)
            {
                //add
                var search = this.Building.LoadCases.Find(x => x.Name == E_LOADCASE.FirstValue);

                LinearStaticLoadCase lsconvert;

                if (search == null)
                {
                    lsconvert = new LinearStaticLoadCase();
                    lsconvert.Name = E_LOADCASE.FirstValue;
                    lsconvert.InitialCondition = initCondition;

                    this.Building.LoadCases.Add(lsconvert);
                }
                else
                {
                    // The cast yields null if a case with this name exists but is of another
                    // class.
                    lsconvert = search as LinearStaticLoadCase;
                }

                if (E_LOADPAT.Found)
                {
                    var find = this.Building.LoadPatterns.Find(x => x.Name == E_LOADPAT.FirstValue);

                    // The pattern named by LOADPAT is added with the SF value as its scale factor.
                    lsconvert.LoadPatterns.Add(find, E_SF.FirstValue);
                }
            }
            else if (cat == eE2kLoadCaseType.NonLinearStatic)
            {
                //add
                var search = this.Building.LoadCases.Find(x => x.Name == E_LOADCASE.FirstValue);

                NonlinearStaticLoadCase nlsconvert;

                // New nonlinear static cases get only a name here; patterns are added below.
                if (search == null)
                {
                    nlsconvert = new NonlinearStaticLoadCase();
                    nlsconvert.Name = E_LOADCASE.FirstValue;

                    this.Building.LoadCases.Add(nlsconvert);
                }
                else
                {
                    nlsconvert = search as NonlinearStaticLoadCase;
                }

                if (E_LOADPAT.Found)
                {
                    var find = this.Building.LoadPatterns.Find(x => x.Name == E_LOADPAT.FirstValue);

                    // A pattern listed more than once for the same nonlinear case has its scale
                    // factors summed, for example Dead at 1.0 and again at 0.2 gives 1.2.
                    if (nlsconvert.LoadPatterns.ContainsKey(find))
                    {
                        nlsconvert.LoadPatterns[find] += E_SF.FirstValue;
                    }
                    else
                    {
                        nlsconvert.LoadPatterns.Add(find, E_SF.FirstValue);
                    }
                }
            }
            else if (
                    cat == eE2kLoadCaseType.NonlinearStaticStagedConstruction)
            {
                // Staged construction cases are only registered by name; no other keyword of the
                // line is stored.
                var search = this.Building.LoadCases.Find(x => x.Name == E_LOADCASE.FirstValue);

                if (search == null)
                {
                    var nlscconvert = new NonlinearStagedConstructionLoadCase();
                    nlscconvert.Name = E_LOADCASE.FirstValue;

                    this.Building.LoadCases.Add(nlscconvert);
                }
            }
            else if (cat == eE2kLoadCaseType.ResponseSpectrum)
            {
                var search = this.Building.LoadCases.Find(x => x.Name == E_LOADCASE.FirstValue);

                ResponseSpectrumCase rsconvert;

                if (search == null)
                {
                    rsconvert = new ResponseSpectrumCase();
                    rsconvert.Name = E_LOADCASE.FirstValue;

                    this.Building.LoadCases.Add(rsconvert);
                }
                else
                {
                    rsconvert = search as ResponseSpectrumCase;
                }

                // Each ACCEL line adds one acceleration entry, so a case with several ACCEL lines
                // collects several directions, each with its own function from FUNC and scale from
                // SF.
                if (E_ACCEL.Found)
                {
                    var rscaconvert = new ResponseSpectrumCaseAccel();

                    var axis = EnumMapper.MapAccelDirection(E_ACCEL.FirstValue);

                    // The spectrum function is looked up by the FUNC name, so it is linked only if
                    // E2kFillFunctions already created it.
                    var find = this.Building.ResponseSpectrumFunctions.Find(x => x.Name == E_FUNC.FirstValue);

                    rscaconvert.Direction = axis;
                    rscaconvert.Function = find;
                    rscaconvert.ScaleFactor = E_SF.FirstValue;

                    rsconvert.Accels.Add(rscaconvert);
                }

                // Mode combination and constant damping are overwritten whenever a line states
                // them, so the last such line for the case wins.
                if (E_MODECOMBO.Found)
                {
                    var comb_type = EnumMapper.MapRSCaseModalCombination(E_MODECOMBO.FirstValue);

                    rsconvert.ModalCombination = comb_type;
                }

                if (E_CONSTDAMP.Found)
                {
                    rsconvert.Damping = E_CONSTDAMP.FirstValue;
                }

                // The modal case link is set only when a case with that name exists; the cast
                // gives null if it is not a Modal.
                if (E_MODALCASE.Found)
                {
                    var find = this.Building.LoadCases.Find(x => x.Name == E_MODALCASE.FirstValue);

                    if (find != null)
                    {
                        rsconvert.ModalCase = find as Modal;
                    }
                }
            }
            else if (
                cat == eE2kLoadCaseType.ModalEigen ||
                cat == eE2kLoadCaseType.ModalRitz)
            {
                //add
                var search = this.Building.LoadCases.Find(x => x.Name == E_LOADCASE.FirstValue);

                // Eigen and Ritz cases share the Modal class and are told apart only by
                // ModalCaseType, set at the end of this branch.
                Modal mconvert;

                if (search == null)
                {
                    mconvert = new Modal();
                    mconvert.Name = E_LOADCASE.FirstValue;
                    mconvert.InitialCondition = initCondition;

                    this.Building.LoadCases.Add(
                        mconvert);
                }
                else
                {
                    mconvert = search as Modal;
                }

                // Each modal setting is written only when its keyword is present, so values given
                // on different lines of the same case accumulate rather than reset.
                if (E_MINMODES.Found)
                {
                    mconvert.MinModes = E_MINMODES.FirstValue;
                }

                if (E_MAXMODES.Found)
                {
                    mconvert.MaxModes = E_MAXMODES.FirstValue;
                }

                if (E_EIGENSHIFTFREQ.Found)
                {
                    mconvert.EigenShiftFrequency = E_EIGENSHIFTFREQ.FirstValue;
                }

                if (E_EIGENCUTOFF.Found)
                {
                    mconvert.EigenCutoff = E_EIGENCUTOFF.FirstValue;
                }

                if (E_EIGENTOL.Found)
                {
                    mconvert.EigenTolerance = E_EIGENTOL.FirstValue;
                }

                if (E_ALLOWAUTOFREQSHIFT.Found)
                {
                    mconvert.AllowAutoFrequencyShift = E_ALLOWAUTOFREQSHIFT.FirstValue;
                }

                // The modal type is set on every line of the case, using the current or inherited
                // category.
                if (cat == eE2kLoadCaseType.ModalEigen)
                {
                    mconvert.ModalCaseType = eModalCaseType.Eigen;
                }
                else
                {
                    mconvert.ModalCaseType = eModalCaseType.Ritz;
                }
            }
        }
    }

    /// <summary>
    /// Builds load patterns and their matching linear static cases from the LOAD PATTERNS block in
    /// two passes. The first pass handles LOADCASE lines of most types plus SEISMIC auto-load
    /// lines; the second creates notional patterns, which refer to another pattern as their base
    /// and so run after all other patterns of the block exist.
    /// </summary>
    private void E2kFillStaticLoads()
    {
        var block = this._e2k.Blocks.Find(x => x.Name == "LOAD PATTERNS");

        if (block == null)
        {
            return;
        }

        for (int i = 0; i < block.Body.Count; i++)
        {
            string text = block.Body[i];

            var E_LOADCASE = Ops.GetE2kValue<string>(
                    text,
                    "LOADCASE");

            // A SEISMIC line is expected to carry two values, the pattern name and the auto-load
            // type, and is handled in the else branch below.
            var E_SEISMIC = Ops.GetE2kValue<string>(
                text,
                "SEISMIC",
                2);

            if (E_LOADCASE.Found)
            {
                var E_TYPE = Ops.GetE2kValue<string>(
                    text,
                    "TYPE");

                var E_SELFWEIGHT = Ops.GetE2kValue<double>(
                        text,
                        "SELFWEIGHT");

                var E_NOTIONALLOAD = Ops.GetE2kValue<string>(
                    text,
                    "NOTIONALLOAD");

                var E_NOTIONALFACTOR = Ops.GetE2kValue<double>(
                    text,
                    "NOTIONALFACTOR");

                var E_NOTIONALDIR = Ops.GetE2kValue<string>(
                    text,
                    "NOTIONALDIR");

                var direction = EnumMapper.MapAxis(E_NOTIONALDIR.FirstValue);

                var ls = EnumMapper.MapStaticLoadType(E_TYPE.FirstValue);

                // The mapped static load type picks which pattern class is created for this
                // LOADCASE line.
                switch (ls)
                {
                    // All gravity-like types fall through to one branch that creates a Gravity
                    // pattern; MapGravityLoadType keeps the specific kind.
                    case eStaticLoadType.Dead:

                    case eStaticLoadType.Live:

                    case eStaticLoadType.Reducible_live:

                    case eStaticLoadType.Roof_live:

                    case eStaticLoadType.Superimposed_dead:

                    case eStaticLoadType.Snow:

                    case eStaticLoadType.Other:

                    case eStaticLoadType.Construction:
                        {
                            var grav = new Gravity();

                            grav.Name = E_LOADCASE.FirstValue;
                            grav.SelfWeightMultiplier = E_SELFWEIGHT.FirstValue;
                            grav.Type = EnumMapper.MapGravityLoadType(ls);

                            this.Building.LoadPatterns.Add(grav);

                            // Each gravity pattern also gets a linear static case of the same name
                            // with a factor of 1.0, which E2kFillLoadCases can later find and
                            // extend.
                            var conv_gravcase = new LinearStaticLoadCase();
                            conv_gravcase.Name = E_LOADCASE.FirstValue;
                            conv_gravcase.LoadPatterns.Add(grav, 1.0);

                            this.Building.LoadCases.Add(conv_gravcase);

                            break; ;
                        }

                    case eStaticLoadType.Notional:
                        // Notional patterns are skipped here and created in the second pass below.
                        break;

                    case eStaticLoadType.Seismic:

                    case eStaticLoadType.Seismic_drift:
                        {
                            // A seismic pattern is looked up as a SEISMIC line of this block
                            // carrying the pattern's name.
                            var line = _e2k.FindLineFromBlock<string>(block.Name, "SEISMIC", E_LOADCASE.FirstValue);

                            // When that lookup returns an empty string, a plain None pattern with
                            // its own linear static case stands in for the seismic load; otherwise
                            // the pattern is left to the SEISMIC branch below.
                            if (line == "")
                            {
                                var conv = new None();
                                conv.Name = E_LOADCASE.FirstValue;
                                conv.SelfWeightMultiplier = E_SELFWEIGHT.FirstValue;

                                this.Building.LoadPatterns.Add(conv);

                                var conv_case = new LinearStaticLoadCase();
                                conv_case.Name = E_LOADCASE.FirstValue;
                                conv_case.LoadPatterns.Add(conv, 1.0);

                                this.Building.LoadCases.Add(conv_case);
                            }

                            break;
                        }
                    case eStaticLoadType.Temperature:
                        { 
                            // Temperature and wind patterns follow the gravity shape: a pattern
                            // with its self-weight multiplier and a same-named linear static case
                            // with factor 1.0.
                            var conv = new Temperature();
                            conv.Name = E_LOADCASE.FirstValue;
                            conv.SelfWeightMultiplier = E_SELFWEIGHT.FirstValue;

                            this.Building.LoadPatterns.Add(conv);

                            var conv_case = new LinearStaticLoadCase();
                            conv_case.Name = E_LOADCASE.FirstValue;
                            conv_case.LoadPatterns.Add(conv, 1.0);

                            this.Building.LoadCases.Add(conv_case);

                            break;
                        }
                    case eStaticLoadType.Wind:
                        {
                            var conv = new Wind();
                            conv.Name = E_LOADCASE.FirstValue;
                            conv.SelfWeightMultiplier = E_SELFWEIGHT.FirstValue;

                            this.Building.LoadPatterns.Add(conv);

                            var conv_case = new LinearStaticLoadCase();
                            conv_case.Name = E_LOADCASE.FirstValue;
                            conv_case.LoadPatterns.Add(conv, 1.0);

                            this.Building.LoadCases.Add(conv_case);

                            break;
                        }

                    // Unknown and unmapped types add nothing to the model.
                    case eStaticLoadType.Unknown:
                        break;
                    default:
                        break;
                }
            }
            else if (E_SEISMIC.Found && E_SEISMIC.Values.Count == 2)
            {
                // Values[0] is the pattern name and Values[1] the auto-load type text mapped
                // below.
                var seismicName = E_SEISMIC.Values[0];

                var type = E_SEISMIC.Values[1];

                var E_DIR = Ops.GetE2kValue<string>(
                        text,
                        "DIR");

                var E_ECC = Ops.GetE2kValue<double>(
                        text,
                        "ECC");

                var E_TOPSTORY = Ops.GetE2kValue<string>(
                        text,
                        "TOPSTORY");

                var E_BOTTOMSTORY = Ops.GetE2kValue<string>(
                        text,
                        "BOTTOMSTORY");

                var E_SHEARCOEFF = Ops.GetE2kValue<double>(
                        text,
                        "SHEARCOEFF");

                var E_HEIGHTEXPONENT = Ops.GetE2kValue<double>(
                        text,
                        "HEIGHTEXPONENT");

                var E_I = Ops.GetE2kValue<double>(
                        text,
                        "I");

                var E_FX = Ops.GetE2kValue<double>(
                        text,
                        "FX");

                var E_FY = Ops.GetE2kValue<double>(
                        text,
                        "FY");

                var E_MZ = Ops.GetE2kValue<double>(
                        text,
                        "MZ");

                var E_XLOC = Ops.GetE2kValue<double>(
                        text,
                        "XLOC");

                var E_YLOC = Ops.GetE2kValue<double>(
                        text,
                        "YLOC");

                //search
                var E_SELFWEIGHTS = Ops.GetE2kValue<double>(
                        block.Body,
                        ["SELFWEIGHT"],
                        ["LOADCASE"],
                        seismicName);

                //search
                var E_NOTIONALFACTORS = Ops.GetE2kValue<double>(
                        block.Body,
                        ["NOTIONALFACTOR"],
                        ["LOADCASE"],
                        seismicName);

                //search
                var E_NOTIONALDIRS = Ops.GetE2kValue<string>(
                        block.Body,
                        ["NOTIONALDIR"],
                        ["LOADCASE"],
                        seismicName);

                // The self weight, notional factor and notional direction used here were searched
                // across the whole block on the LOADCASE line whose name equals seismicName, not
                // read from this SEISMIC line.
                var direction = EnumMapper.MapAxis(E_NOTIONALDIRS.FirstValue);

                // Eccentricity directions are read from the DIR text of this SEISMIC line.
                var eccens = EnumMapper.MapEccenDirectionByContain(E_DIR.FirstValue);

                // Only user coefficient, user loads and UBC auto-loads create a pattern; any other
                // auto-load type leaves this line without effect.
                var se = EnumMapper.MapStaticQuakeAutoLoad(type);

                if (se == eStaticQuakeAutoLoad.USER_COEFF)
                {
                    var conv = new UserCoefficient();
                    conv.Name = seismicName;
                    conv.SelfWeightMultiplier = E_SELFWEIGHTS.FirstValue;
                    conv.EccDirections = eccens;

                    this.Building.LoadPatterns.Add(conv);

                    var conv_case = new LinearStaticLoadCase();
                    conv_case.Name = seismicName;
                    conv_case.LoadPatterns.Add(conv, 1.0);

                    this.Building.LoadCases.Add(conv_case);
                }
                else if (se == eStaticQuakeAutoLoad.USER_LOADS)
                {
                    //add

                    UserLoad userlp;

                    // A user-loads pattern can span several SEISMIC lines; the first creates it,
                    // and later lines with the same name reuse it to add more diaphragm loads.
                    var find = this.Building.LoadPatterns.Find(x => x.Name == seismicName);

                    UserLoadSet userloadSet;

                    if (find == null)
                    {
                        userlp = new UserLoad();

                        userlp.Name = seismicName;
                        userlp.SelfWeightMultiplier = E_SELFWEIGHTS.FirstValue;

                        // The new pattern gets a single set numbered 1, with the ECC ratio of the
                        // first line and loads applied at the centre of mass by default.
                        var newSet = new UserLoadSet();

                        newSet.Number = 1;
                        newSet.EccentricityRatio = E_ECC.FirstValue;
                        newSet.ApplyPoint = eUserLoadApplyPoint.CenterOfMass;

                        userlp.UserLoadSets.Add(newSet);

                        this.Building.LoadPatterns.Add(userlp);

                        var conv_case = new LinearStaticLoadCase();
                        conv_case.Name = seismicName;
                        conv_case.LoadPatterns.Add(userlp, 1.0);

                        this.Building.LoadCases.Add(conv_case);
                    }
                    else
                    {
                        // The cast gives null when a pattern with this name exists but is not a
                        // UserLoad.
                        userlp = find as UserLoad;
                    }

                    // Diaphragm loads always go into the first set, the one created with the
                    // pattern.
                    userloadSet = userlp.UserLoadSets[0];

                    //USERLOAD   Seismic_15   LEVEL  UpperRoof  DIAPHRAGM 	D13       FY 550          MZ  64
                    var userload = Ops.GetE2kValue<string>(
                        text,
                        "USERLOAD",
                        3);

                    // Three values are read: the pattern name, then Values[1] and Values[2]. The
                    // line shown above shows the layout: level name, then diaphragm.
                    if (userload.Found && userload.Values.Count == 3)
                    {
                        // FX, FY, MZ and the X and Y location are taken from the same line as the
                        // USERLOAD keyword.
                        var loadDiaphragm = new sLoadOnDiaphragm();

                        loadDiaphragm.Story = userload.Values[1];
                        loadDiaphragm.Diaphragm = userload.Values[2];
                        loadDiaphragm.FX = E_FX.FirstValue;
                        loadDiaphragm.FY = E_FY.FirstValue;
                        loadDiaphragm.MZ = E_MZ.FirstValue;
                        loadDiaphragm.X = E_XLOC.FirstValue;
                        loadDiaphragm.Y = E_YLOC.FirstValue;

                        userloadSet.LoadOnDiaphragms.Add(
                            loadDiaphragm);
                    }

                    // Once any line gives an X or Y location, the set switches to a user-specified
                    // apply point and later lines do not switch it back.
                    if (E_XLOC.Found || E_YLOC.Found)
                    {
                        userloadSet.ApplyPoint = eUserLoadApplyPoint.UserSpecified;
                    }
                }
                else if (se == eStaticQuakeAutoLoad.UBC)
                {
                    // A UBC pattern stores eccentricity directions and ratio, the story range from
                    // TOPSTORY to BOTTOMSTORY and the importance factor, then gets its own
                    // same-named linear static case.
                    var conv = new UBC94();
                    conv.Name = seismicName;
                    conv.SelfWeightMultiplier = E_SELFWEIGHTS.FirstValue;
                    conv.EccDirections = eccens;
                    conv.EccRatio = E_ECC.FirstValue;
                    conv.TopStory = E_TOPSTORY.FirstValue;
                    conv.BottomStory = E_BOTTOMSTORY.FirstValue;
                    conv.ImportanceFactor_I = E_I.FirstValue;

                    this.Building.LoadPatterns.Add(conv);

                    var conv_case = new LinearStaticLoadCase();
                    conv_case.Name = seismicName;
                    conv_case.LoadPatterns.Add(conv, 1.0);

                    this.Building.LoadCases.Add(conv_case);
                }
            }
        }

        // The second pass reads the LOADCASE lines again, so every non-notional pattern from the
        // first pass can already be found as a base load whatever its line order.
        for (int i = 0; i < block.Body.Count; i++)
        {
            var text = block.Body[i];

            var E_LOADCASE = Ops.GetE2kValue<string>(
                    text,
                    "LOADCASE");

            if (E_LOADCASE.Found)
            {
                var E_TYPE = Ops.GetE2kValue<string>(
                    text,
                    "TYPE");

                var E_SELFWEIGHT = Ops.GetE2kValue<double>(
                        text,
                        "SELFWEIGHT");

                var E_NOTIONALLOAD = Ops.GetE2kValue<string>(
                    text,
                    "NOTIONALLOAD");

                var E_NOTIONALFACTOR = Ops.GetE2kValue<double>(
                    text,
                    "NOTIONALFACTOR");

                var E_NOTIONALDIR = Ops.GetE2kValue<string>(
                    text,
                    "NOTIONALDIR");

                var direction = EnumMapper.MapAxis(E_NOTIONALDIR.FirstValue);

                var ls = EnumMapper.MapStaticLoadType(E_TYPE.FirstValue);

                switch (ls)
                {
                    case eStaticLoadType.Notional:
                        {
                            // Notional patterns get no linear static case of their own here,
                            // unlike the other pattern kinds.
                            var load = new BuildingModel.Loads.Notional();

                            load.Name = E_LOADCASE.FirstValue;
                            load.SelfWeightMultiplier = E_SELFWEIGHT.FirstValue;
                            // The base load is the pattern named by NOTIONALLOAD; if no pattern
                            // has that name, BaseLoad is null.
                            load.BaseLoad = this.Building.LoadPatterns.Find(x => x.Name == E_NOTIONALLOAD.FirstValue);
                            load.LoadRatio = E_NOTIONALFACTOR.FirstValue;
                            // The direction comes from the NOTIONALDIR text mapped through
                            // MapAxis, and LoadRatio holds the NOTIONALFACTOR value.
                            load.LoadDirection = direction;

                            this.Building.LoadPatterns.Add(load);

                            break;
                        }

                    default:
                        break;
                }
            }
        }
    }

    #endregion Methods
}
