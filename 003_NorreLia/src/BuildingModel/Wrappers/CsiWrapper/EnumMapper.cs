/*
 * Converts text read from model input into the enumeration types used elsewhere in the building
 * model, with one static method for each target enum. Each string mapper either lowercases its
 * input before a switch, which makes the match case-insensitive, or switches on the raw text, so
 * the case must match exactly. Text that matches no arm falls to a default arm, which in most
 * methods returns Unknown. The methods keep no shared state and need no call order. Two overloads
 * take non-string input: one combines two end-release flags, and one narrows a static load type to
 * a gravity load type. The System.Linq import supplies the Contains used on the token array in the
 * eccentricity splitter.
 */
using System.Linq;

namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// Declared without an access modifier inside a namespace, so it is internal to this assembly,
    /// and static, so it cannot be instantiated. No member reads or writes a field, and each result
    /// depends only on the argument. The NoInlining attribute on every method tells the JIT not to
    /// inline the call, so each mapper stays a separate frame in stack traces and profiles.
    /// </summary>
    static class EnumMapper
    {
        /// <summary>
        /// Case-insensitive: the input is lowercased first, so "Yes", "YES" and "yes" all give Yes.
        /// Both the joined spelling and the spaced spelling of program determined are accepted. Any
        /// other text, including an empty string, gives Unknown. A null argument throws
        /// NullReferenceException from ToLower, as it does in every mapper here that calls a method
        /// on its input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eConsideration MapConsideration(string val)
        {
            // ToLower applies the current culture's casing rules, so the lowercased text that
            // meets the case labels follows the thread culture.
            switch (val.ToLower())
            {
                case "yes":
                    return eConsideration.Yes;
                case "no":
                    return eConsideration.No;         
                // The two labels fall through to one return, so "ProgramDetermined" and "Program
                // Determined" both give ProgramDetermined.
                case "programdetermined":
                case "program determined":
                    return eConsideration.ProgramDetermined;          
                default:
                    return eConsideration.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. "Step By Step" lowercases to "step by step" and gives StepByStep,
        /// while "stepbystep" gives Unknown because only the spaced form is listed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eStepType MapStepType(string val)
        {
            switch (val.ToLower())
            {
                case "max":
                    return eStepType.Max;
                case "min":
                    return eStepType.Min;
                case "mode":
                    return eStepType.Mode;
                case "step by step":
                    return eStepType.StepByStep;
                // The empty string has its own arm and gives None, which is kept apart from
                // Unknown for text that is present but not recognised. Whitespace-only text is not
                // empty and so gives Unknown.
                case "":
                    return eStepType.None;
                default:
                    return eStepType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive map of the four listed section kinds. Nothing trims the input before
        /// the switch, so "Slab " with a trailing space gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eAreaSectionType MapAreaSectionType(string val)
        {          
            switch (val.ToLower())
            {
                case "slab":
                    return eAreaSectionType.Slab;
                case "wall":
                    return eAreaSectionType.Wall;
                case "deck":
                    return eAreaSectionType.Deck;
                case "opening":
                    return eAreaSectionType.Opening;
                default:
                    return eAreaSectionType.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive: the raw string is compared, so "x" gives Unknown while "X" gives X. Each
        /// eccentric direction accepts two spellings, with and without the period and space, so "X
        /// + Ecc. Y" and "X + EccY" both give XP. A null argument reaches the default arm and gives
        /// Unknown instead of throwing, because no method is called on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eEccenDirection MapEccenDirection(string val)
        {
            switch (val)
            {
                case "X":
                    return eEccenDirection.X;
                case "Y":
                    return eEccenDirection.Y;
                // A plus eccentricity in Y on an X entry maps to XP and a minus to XN. The Y arms
                // below mirror this with eccentricity in X.
                case "X + Ecc. Y":
                case "X + EccY":
                    return eEccenDirection.XP;
                case "X - Ecc. Y":
                case "X - EccY":
                    return eEccenDirection.XN;
                case "Y + Ecc. X":
                case "Y + EccX":
                    return eEccenDirection.YP;
                case "Y - Ecc. X":
                case "Y - EccX":
                    return eEccenDirection.YN;
                default:
                    return eEccenDirection.Unknown;
            }
        }
        /// <summary>
        /// Unlike MapEccenDirection, this returns every direction found as a separate token, not a
        /// single value. The text is lowercased and split on spaces and tabs with empty pieces
        /// dropped. For example, "X+Ecc  Y-Ecc" becomes the tokens "x+ecc" and "y-ecc" and yields
        /// [XP, YN].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<eEccenDirection> MapEccenDirectionByContain(string val)
        {
            var directions = new System.Collections.Generic.List<eEccenDirection>();
            // Splitting on both separators with RemoveEmptyEntries means runs of whitespace, or
            // leading and trailing blanks, add no empty tokens. An empty or all-blank input gives
            // no tokens, and so the method returns an empty list.
            string[] s = val.ToLower().Split(new[] { " ", "\t" }, System.StringSplitOptions.RemoveEmptyEntries);

            // Contains here is the Linq search over the token array, so each test is whole-token
            // equality, not a substring test: the token "x+ecc" does not also satisfy the "x"
            // test. The result follows this fixed order of tests, not the order in the input, so
            // "Y X" gives [X, Y]. Each direction is added at most once, however often its token
            // repeats.
            if (s.Contains("x+ecc")) directions.Add(eEccenDirection.XP);
            if (s.Contains("x-ecc")) directions.Add(eEccenDirection.XN);
            if (s.Contains("x")) directions.Add(eEccenDirection.X);
            if (s.Contains("y+ecc")) directions.Add(eEccenDirection.YP);
            if (s.Contains("y-ecc")) directions.Add(eEccenDirection.YN);
            if (s.Contains("y")) directions.Add(eEccenDirection.Y);
            
            return directions;
        }
        /// <summary>
        /// Exact, case-sensitive match of two upper-case codes. Lower-case "srss", or null, gives
        /// Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eRSCaseDirectionalCombination MapRSCaseDirectionalCombination(string val)
        {
            switch (val)
            {
                case "SRSS":
                    return eRSCaseDirectionalCombination.SRSS;
                case "ABS":
                    return eRSCaseDirectionalCombination.ABS;
                default:
                    return eRSCaseDirectionalCombination.Unknown;
            }
        }
        /// <summary>
        /// Same exact-match style as the directional map, with four codes. SRSS and ABS appear in
        /// both maps but return members of different enum types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eRSCaseModalCombination MapRSCaseModalCombination(string val)
        {
            switch (val)
            {
                case "CQC":
                    return eRSCaseModalCombination.CQC;
                case "SRSS":
                    return eRSCaseModalCombination.SRSS;
                case "ABS":
                    return eRSCaseModalCombination.ABS;
                case "GMC":
                    return eRSCaseModalCombination.GMC;
                default:
                    return eRSCaseModalCombination.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive: only "Rectangular" and "Circular" with a capital first letter are
        /// recognised. Lower-case forms give Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eColumnReinfConfig MapColumnReinfConfig(string val)
        {
            switch (val)
            {
                case "Rectangular":
                    return eColumnReinfConfig.Rectangular;
                case "Circular":
                    return eColumnReinfConfig.Circular;
                default:
                    return eColumnReinfConfig.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive, but only the spaced form "program determined" is listed. So
        /// "ProgramDetermined", which MapConsideration accepts, gives Unknown here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eCheckDesign MapCheckDesign(string val)
        {
            switch (val.ToLower())
            {
                case "check":
                    return eCheckDesign.Check;
                case "design":
                    return eCheckDesign.Design;
                case "program determined":
                    return eCheckDesign.ProgramDetermined;
                default:
                    return eCheckDesign.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive map of the two words ties and spiral. Any other text gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eColumnLateralReinforcement MapColumnLateralReinforcement(string val)
        {
            switch (val.ToLower())
            {
                case "ties":
                    return eColumnLateralReinforcement.Ties;
                case "spiral":
                    return eColumnLateralReinforcement.Spiral;
                default:
                    return eColumnLateralReinforcement.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. "Column", "Beam" and "Brace" map to their members, and the plural
        /// "columns" gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eLineType MapLineType(string val)
        {
            switch (val.ToLower())
            {
                case "column":
                    return eLineType.Column;
                case "beam":
                    return eLineType.Beam;
                // The label "null" is literal text, not a null reference. "NULL" and "Line" both
                // lowercase to labels that give eLineType.Null, whereas an actual null argument
                // throws in ToLower.
                case "null":
                case "line":
                    return eLineType.Null;
                case "brace":
                    return eLineType.Brace;
                default:
                    return eLineType.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive and written without a space: "UserDefined" matches, but "User Defined" or
        /// "userdefined" gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eOffsetType MapOffsetType(string val)
        {
            switch (val)
            {
                case "Automatic":
                    return eOffsetType.Automatic;
                case "UserDefined":
                    return eOffsetType.UserDefined;
                default:
                    return eOffsetType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Both options must include the word length, so "clear" on its own gives
        /// Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eEndLengthOffsetFrameSelfWeightOption MapEndLengthOffsetFrameSelfWeightOption(string val)
        {
            switch (val.ToLower())
            {
                case "clear length":
                    return eEndLengthOffsetFrameSelfWeightOption.ClearLength;
                case "full length":
                    return eEndLengthOffsetFrameSelfWeightOption.FullLength;
                default:
                    return eEndLengthOffsetFrameSelfWeightOption.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive. Each of the eleven points accepts either its full label or its bare
        /// number, so "5" and "5 - Middle Center" both give MiddleCenter5. Labels must match
        /// character for character, including the spaces around the dash. Numbers outside 1 to 11,
        /// such as "0" or "12", give Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eCardinalPoint MapCardinalPoint(string val)
        {
            switch (val)
            {
                case "1 - Buttom Left":
                case "1":
                    return eCardinalPoint.BottomLeft1;
                case "2 - Buttom Center":
                case "2":
                    return eCardinalPoint.BottomCenter2;
                case "3 - Buttom Right":
                case "3":
                    return eCardinalPoint.BottomRight3;
                case "4 - Middle Left":
                case "4":
                    return eCardinalPoint.MiddleLeft4;
                case "5 - Middle Center":
                case "5":
                    return eCardinalPoint.MiddleCenter5;
                case "6 - Middle Right":
                case "6":
                    return eCardinalPoint.MiddleRight6;
                case "7 - Top Left":
                case "7":
                    return eCardinalPoint.TopLeft7;
                case "8 - Top Center":
                case "8":
                    return eCardinalPoint.TopCenter8;
                case "9 - Top Right":
                case "9":
                    return eCardinalPoint.TopRight9;
                // Two-digit numbers are distinct labels, so "10" gives Centroid10 and is never
                // read as "1" followed by "0".
                case "10 - Centroid":
                case "10":
                    return eCardinalPoint.Centroid10;
                case "11 - Shear Center":
                case "11":
                    return eCardinalPoint.ShearCenter11;
                default:
                    return eCardinalPoint.Unknown;
            }
        }
        /// <summary>
        /// Exact match of the two capitalised words. "global" in lower case gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eCoordinateSystem MapCoordinateSystem(string val)
        {
            switch (val)
            {
                case "Global":
                    return eCoordinateSystem.Global;
                case "Local":
                    return eCoordinateSystem.Local;
                default:
                    return eCoordinateSystem.Unknown;
            }
        }
        /// <summary>
        /// Exact match that only tells force loads from moment loads. Any other text gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eLoadType MapLoadType(string val)
        {
            switch (val)
            {
                case "Force":
                    return eLoadType.Force;
                case "Moment":
                    return eLoadType.Moment;
                default:
                    return eLoadType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive, and each direction accepts a short and a long spelling. Bare "x" and
        /// "y" mean global axes, while bare digits "1", "2" and "3" mean local axes, so "X" gives
        /// GlobalX but "1" gives Local1. The projected forms accept joined and spaced spellings, so
        /// "Global-X Proj", "X Proj" and "XProj" all give GlobalXProj.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eLoadDirection MapLoadDirection(string val)
        {
            // The lowercased copy is held in v and the switch runs on it; val itself is left as
            // passed.
            string v = val.ToLower();
            switch (v) 
            {                
                case "grav":
                case "gravity":
                    return eLoadDirection.Gravity;             
                case "x":
                case "global-x":
                    return eLoadDirection.GlobalX;                
                case "y":
                case "global-y":
                    return eLoadDirection.GlobalY;              
                case "gravproj":
                case "gravity proj":
                    return eLoadDirection.GravityProj;           
                case "xproj":
                case "x proj":
                case "global-x proj":
                    return eLoadDirection.GlobalXProj;            
                case "yproj":
                case "y proj":
                case "global-y proj":
                    return eLoadDirection.GlobalYProj;          
                case "local-1":
                // A digit with no prefix is treated as a local axis number, the same as "local-1";
                // there is no global meaning for digits here.
                case "1":
                    return eLoadDirection.Local1;         
                case "local-2":
                case "2":
                    return eLoadDirection.Local2;          
                case "local-3":
                case "3":
                    return eLoadDirection.Local3;                   
                default:
                    return eLoadDirection.Unknown;
            }
        }
        /// <summary>
        /// Exact, case-sensitive match of the six codes U1 to U3 and R1 to R3. "u1" gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eAccelDirection MapAccelDirection(string val)
        {
            switch (val)
            {
                case "U1":
                    return eAccelDirection.U1;
                case "U2":
                    return eAccelDirection.U2;
                case "U3":
                    return eAccelDirection.U3;
                case "R1":
                    return eAccelDirection.R1;
                case "R2":
                    return eAccelDirection.R2;
                case "R3":
                    return eAccelDirection.R3;
                default:
                    return eAccelDirection.Unknown;
            }
        }
        /// <summary>
        /// Exact match of upper-case keywords. Keywords ending in F map to force members and those
        /// ending in M to moment members, so "TRAPM" gives DistributedMoment and "POINTF" gives
        /// PointForce. TEMP gives Temperature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eE2kFrameLoadAssignType MapE2KFrameLoadAssignType(string val)
        {
            switch (val)
            {
                case "UNIFF":
                    return eE2kFrameLoadAssignType.UniformForce;
                case "UNIFM":
                    return eE2kFrameLoadAssignType.UniformMoment;
                case "TRAPF":
                    return eE2kFrameLoadAssignType.DistributedForce;
                case "TRAPM":
                    return eE2kFrameLoadAssignType.DistributedMoment;
                case "POINTF":
                    return eE2kFrameLoadAssignType.PointForce;
                case "POINTM":
                    return eE2kFrameLoadAssignType.PointMoment;                  
                case "TEMP":
                    return eE2kFrameLoadAssignType.Temperature;
                default:
                    return eE2kFrameLoadAssignType.Unknown;
            }
        }
        /// <summary>
        /// Only FORCE and TEMP are recognised. FORCE maps to the single member ForceOrMoment, so
        /// the result on its own does not tell a force from a moment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eE2kPointLoadAssignType MapE2KPointLoadAssignType(string val)
        {
            switch (val)
            {
                case "FORCE":
                    return eE2kPointLoadAssignType.ForceOrMoment;           
                case "TEMP":
                    return eE2kPointLoadAssignType.Temperature;
                default:
                    return eE2kPointLoadAssignType.Unknown;
            }
        }
        /// <summary>
        /// Exact match of three keywords. UNIFF and TEMP are also frame-load keywords, but here
        /// they return members of the shell enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eE2kShellLoadAssignType MapE2KShellLoadAssignType(string val)
        {
            switch (val)
            {
                case "UNIFLOADSET":
                    return eE2kShellLoadAssignType.UniformLoadSet;
                case "UNIFF":
                    return eE2kShellLoadAssignType.UniformForce;
                case "TEMP":
                    return eE2kShellLoadAssignType.Temperature;             
                default:
                    return eE2kShellLoadAssignType.Unknown;
            }
        }
        /// <summary>
        /// Exact, case-sensitive match of full case-type names, including their spaces and dashes.
        /// "Modal - Eigen" gives ModalEigen, but "Modal-Eigen" gives Unknown. The
        /// staged-construction label is a separate, longer string, and since the switch compares
        /// whole strings it never matches the plain "Nonlinear Static" arm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eE2kLoadCaseType MapE2KLoadCaseType(string val)
        {
            switch (val)
            {
                case "Linear Static":
                    return eE2kLoadCaseType.LinearStatic;
                case "Modal - Eigen":
                    return eE2kLoadCaseType.ModalEigen;
                case "Modal - Ritz":
                    return eE2kLoadCaseType.ModalRitz;
                case "Response Spectrum":
                    return eE2kLoadCaseType.ResponseSpectrum;
                case "Nonlinear Static":
                    return eE2kLoadCaseType.NonLinearStatic;
                case "Nonlinear Static Staged Construction":
                    return eE2kLoadCaseType.NonlinearStaticStagedConstruction;
                default:
                    return eE2kLoadCaseType.Unknown;
            }
        }
        /// <summary>
        /// Two spellings give ADD: "Linear Add" and "ADD". Only "Envelope" with that exact
        /// capitalisation gives ENVELOPE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eLoadCombinationType MapLoadCombinationType(string val)
        {
            switch (val)
            {
                case "Linear Add":
                case "ADD":
                    return eLoadCombinationType.ADD;
                case "Envelope":
                    return eLoadCombinationType.ENVELOPE;
                default:
                    return eLoadCombinationType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Short words map to longer members: "wall" gives ConcreteWall and
        /// "concrete" gives ConcreteFrame. A combined phrase such as "Concrete Wall" is not listed
        /// and gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eLoadCombinationDesignType MapLoadCombinationDesignType(string val)
        {
            switch (val.ToLower())
            {
                case "connection":
                    return eLoadCombinationDesignType.Connection;
                case "composite column":
                    return eLoadCombinationDesignType.CompositeColumn;
                case "wall":
                    return eLoadCombinationDesignType.ConcreteWall;
                case "concrete":
                    return eLoadCombinationDesignType.ConcreteFrame;               
                case "steel":
                    return eLoadCombinationDesignType.SteelFrame;
                default:
                    return eLoadCombinationDesignType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. "solid" and "solid slab" both give SolidSlab, and "Filled" and
        /// "Unfilled" map by their own words.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eDeckSectionType MapDeckSectionType(string val)
        {
            switch (val.ToLower())
            {
                case "filled":
                    return eDeckSectionType.Filled;
                case "unfilled":
                    return eDeckSectionType.Unfilled;
                case "solid slab":
                case "solid":
                    return eDeckSectionType.SolidSlab;
                default:
                    return eDeckSectionType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Each shell and plate variant accepts hyphenated, spaced and joined
        /// spellings, so "Shell-Thin", "shell thin" and "ShellThin" all give ShellThin. Membrane
        /// and Layered have one spelling each.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSlabModelingType MapSlabModelingType(string val)
        {
            switch (val.ToLower())
            {
                case "membrane":
                    return eSlabModelingType.Membrane;
                case "shell-thick":
                case "shell thick":
                case "shellthick":
                    return eSlabModelingType.ShellThick;
                case "shell-thin":
                case "shell thin":
                case "shellthin":
                    return eSlabModelingType.ShellThin;
                case "plate-thin":
                case "plate thin":
                case "platethin":
                    return eSlabModelingType.PlateThin;
                case "plate-thick":
                case "plate thick":
                case "platethick":
                    return eSlabModelingType.PlateThick;
                case "layered":
                    return eSlabModelingType.Layered;
                default:
                    return eSlabModelingType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. "bot" is accepted as a short form of bottom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eTopBottom MapTopBottom(string val)
        {
            switch (val.ToLower())
            {
                case "top":
                    return eTopBottom.Top;
                case "bot":
                case "bottom":
                    return eTopBottom.Bottom;
                default:
                    return eTopBottom.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive map of left and right. Any other text, including an empty string, gives
        /// Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eLeftRight MapLeftRight(string val)
        {
            switch (val.ToLower())
            {
                case "left":
                    return eLeftRight.Left;
                case "right":
                    return eLeftRight.Right;
                default:
                    return eLeftRight.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Three phrasings give General, including "section designer". Each of
        /// the other two kinds accepts a long phrase or a single word, so "Simplified T and C"
        /// lowercases to "simplified t and c" and gives Simplified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ePierOverwriteType MapPierOverwriteType(string val)
        {
            switch (val.ToLower())
            {
                case "general reinforcing section":
                case "section designer":
                case "general":
                    return ePierOverwriteType.General;
                case "uniform reinforcing section":
                case "uniform":
                    return ePierOverwriteType.Uniform;
                case "simplified t and c":
                case "simplified":
                    return ePierOverwriteType.Simplified;
                default:
                    return ePierOverwriteType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive, and only X and Y are listed, so "z" gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eAxis MapAxis(string val)
        {
            switch (val.ToLower())
            {
                case "x":
                    return eAxis.X;
                case "y":
                    return eAxis.Y;
                default:
                    return eAxis.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Unlike most mappers here, unrecognised text gives None rather than an
        /// Unknown member, so a misspelled release reads the same as no release. "I End" and "Both
        /// Ends" must include the word end or ends to match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eFrameRelease MapFrameRelease(string val)
        {
            switch (val.ToLower())
            {
                case "i end":
                    return eFrameRelease.I;
                case "j end":
                    return eFrameRelease.J;
                case "both ends":
                    return eFrameRelease.Both;
                default:
                    return eFrameRelease.None;
            }
        }
        /// <summary>
        /// Combines the release flags of the two ends: both true gives Both, only i gives I, only j
        /// gives J, and neither gives None. The first three branches cover every pair with at least
        /// one true flag, so the final else is reached only for (false, false).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eFrameRelease MapFrameRelease(bool i, bool j)
        {
            if (i && j)
            {
                return eFrameRelease.Both;
            }
            else if (i && !j)
            {
                return eFrameRelease.I;
            }
            else if (!i && j)
            {
                return eFrameRelease.J;
            }
            else
            {
                return eFrameRelease.None;
            }
        }
        /// <summary>
        /// Uses substring search, which is case-sensitive and checked from top to bottom, so the
        /// first listed code found anywhere in the text wins. For example, "ACI 318-14 (metric)"
        /// gives ACI14. If one string held both "ACI 318-05" and "ACI 318-14", the earlier test
        /// would return ACI05. A null argument throws from Contains, and text with no listed code
        /// gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eCode MapCode(string val)
        {         
            if (val.Contains("ACI 318-02"))
            {
                return eCode.ACI02;
            }
            else if (val.Contains("ACI 318-05"))
            {
                return eCode.ACI05;
            }
            else if (val.Contains("ACI 318-08"))
            {
                return eCode.ACI08;
            }
            else if (val.Contains("ACI 318-11"))
            {
                return eCode.ACI11;
            }
            else if (val.Contains("ACI 318-14"))
            {
                return eCode.ACI14;
            }
            else if (val.Contains("ACI 318-19"))
            {
                return eCode.ACI19;
            }
            else if (val.Contains("ACI 318-99"))
            {
                return eCode.ACI99;
            }
            else if (val.Contains("CSA04"))
            {
                return eCode.CSA04;
            }
            else if (val.Contains("CSA14"))
            {
                return eCode.CSA14;
            }
            else if (val.Contains("CSA94"))
            {
                return eCode.CSA94;
            }
            else
            {
                return eCode.Unknown;
            }
        }
        /// <summary>
        /// Exact match of a single upper-case letter from A to F. Lower-case letters, longer text
        /// and null give Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eFrameCodeACI020508SeismicDesignCategory MapFrameCodeACI020508SeismicDesignCategory(string val)
        {
            switch (val)
            {
                case "A":
                    return eFrameCodeACI020508SeismicDesignCategory.A;
                case "B":
                    return eFrameCodeACI020508SeismicDesignCategory.B;
                case "C":
                    return eFrameCodeACI020508SeismicDesignCategory.C;
                case "D":
                    return eFrameCodeACI020508SeismicDesignCategory.D;
                case "E":
                    return eFrameCodeACI020508SeismicDesignCategory.E;
                case "F":
                    return eFrameCodeACI020508SeismicDesignCategory.F;
                default:
                    return eFrameCodeACI020508SeismicDesignCategory.Unknown;
            }
        }
        /// <summary>
        /// Only the exact keyword INTERMEDIATE is recognised, and it maps to SwayIntermediate.
        /// Every other value gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eFrameOverwriteAciElementType MapFrameOverwriteAciElementType(string val)
        {
            switch (val)
            {
                case "INTERMEDIATE":
                    return eFrameOverwriteAciElementType.SwayIntermediate;
                default:
                    return eFrameOverwriteAciElementType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. The P-Delta label must keep its leading tilde, so "~P-Delta" gives
        /// PDelta while "P-Delta" gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eLoadCaseInitialCondition MapLoadCaseInitialCondition(string val)
        {
            switch (val.ToLower())
            {
                case "preset":
                    return eLoadCaseInitialCondition.Preset;
                case "~p-delta":
                    return eLoadCaseInitialCondition.PDelta;
                default:
                    return eLoadCaseInitialCondition.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Accepts either the bare method name or the full "Modal - ..." label,
        /// so "Ritz" and "Modal - Ritz" both give Ritz. These are the labels MapE2KLoadCaseType
        /// takes, but this method returns a narrower enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eModalCaseType MapModalCaseType(string val)
        {
            switch (val.ToLower())
            {
                case "eigen":
                case "modal - eigen":
                    return eModalCaseType.Eigen;
                case "ritz":
                case "modal - ritz":
                    return eModalCaseType.Ritz;                 
                default:
                    return eModalCaseType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Area units are written with a caret, so "mm^2" gives mm2. "current" is
        /// its own member, distinct from any named unit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eRebarUnit MapRebarUnit(string val)
        {
            switch (val.ToLower())
            {
                case "cm^2":
                    return eRebarUnit.cm2;
                case "mm^2":
                    return eRebarUnit.mm2;
                case "in^2":
                    return eRebarUnit.in2;
                case "current":
                    return eRebarUnit.current;
                default:
                    return eRebarUnit.Unknown;
            }
        }
        /// <summary>
        /// Same style for area per length. The unit pairs are fixed, so "in^2/m" gives Unknown
        /// because only "in^2/ft" is listed for inches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eRebarPerLengthUnit MapRebarPerLengthUnit(string val)
        {
            switch (val.ToLower())
            {
                case "cm^2/m":
                    return eRebarPerLengthUnit.cm2PerM;
                case "mm^2/m":
                    return eRebarPerLengthUnit.mm2PerM;
                case "in^2/ft":
                    return eRebarPerLengthUnit.in2PerFt;
                case "current":
                    return eRebarPerLengthUnit.current;
                default:
                    return eRebarPerLengthUnit.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive map of the two words load and accel. Spelling out "acceleration" gives
        /// Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eModalType MapModalType(string val)
        {
            switch (val.ToLower())
            {
                case "load":
                    return eModalType.Load;
                case "accel":
                    return eModalType.Accel;
                default:
                    return eModalType.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive. Rectangular and circular shapes accept the plain name or the name
        /// prefixed with "Concrete". "Auto Select" gives AutoSelectList, and "Nonprismatic" gives
        /// Nonprismatic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eFrameShape MapFrameShape(string val)
        {
            switch (val)
            {
                case "Concrete Rectangular":
                case "Rectangular":
                    return eFrameShape.Rectangular;
                case "Concrete Circle":
                case "Circle":
                    return eFrameShape.Circle;
                case "Auto Select":
                    return eFrameShape.AutoSelectList;
                case "Nonprismatic":
                    return eFrameShape.Nonprismatic;
                default:
                    return eFrameShape.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive map of three variation words. Any other word gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eVariation MapVariation(string val)
        {
            switch (val.ToLower())
            {
                case "linear":
                    return eVariation.Linear;
                case "cubic":
                    return eVariation.Cubic;
                case "parabolic":
                    return eVariation.Parabolic;
                default:
                    return eVariation.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. "proportional" is treated the same as "relative".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eAbsoluteOtRelative MapAbsoluteOtRelative(string val)
        {
            switch (val.ToLower())
            {
                case "absolute":
                    return eAbsoluteOtRelative.Absolute;
                case "relative":
                case "proportional":
                    return eAbsoluteOtRelative.Relative;
                default:
                    return eAbsoluteOtRelative.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Several load kinds accept more than one spelling: "Super Dead",
        /// "superdead" and "Superimposed Dead" all give Superimposed_dead, and "quake" and
        /// "seismic" both give Seismic. "seismic (drift)" needs the parentheses to give
        /// Seismic_drift, and because the switch compares whole strings it never falls into plain
        /// Seismic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eStaticLoadType MapStaticLoadType(string val)
        {
            switch (val.ToLower())
            {
                case "dead":
                    return eStaticLoadType.Dead;
                case "live":
                    return eStaticLoadType.Live;
                case "superimposed dead":
                case "super dead":
                case "superdead":
                    return eStaticLoadType.Superimposed_dead;
                case "reducible live":
                case "reduce live":
                case "reducelive":
                    return eStaticLoadType.Reducible_live;
                case "roof live":
                    return eStaticLoadType.Roof_live;
                case "snow":
                    return eStaticLoadType.Snow;
                case "other":
                    return eStaticLoadType.Other;
                case "construction":
                    return eStaticLoadType.Construction;
                case "quake":
                case "seismic":
                    return eStaticLoadType.Seismic;
                case "seismic (drift)":
                    return eStaticLoadType.Seismic_drift;
                case "wind":
                    return eStaticLoadType.Wind;
                case "notional":
                    return eStaticLoadType.Notional;
                case "temperature":
                    return eStaticLoadType.Temperature;
                default:
                    return eStaticLoadType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive and limited to seven gravity kinds. Text for other static kinds, such
        /// as "wind", "seismic" or "construction", gives Unknown here even though MapStaticLoadType
        /// recognises it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eGravityLoadType MapGravityLoadType(string val)
        {
            switch (val.ToLower())
            {
                case "dead":
                    return eGravityLoadType.Dead;
                case "live":
                    return eGravityLoadType.Live;
                case "superdead":
                case "super dead":
                case "superimposed dead":
                    return eGravityLoadType.Superimposed_dead;
                case "reducelive":
                case "reduce live":
                case "reducible live":
                    return eGravityLoadType.Reducible_live;
                case "roof live":
                    return eGravityLoadType.Roof_live;
                case "snow":
                    return eGravityLoadType.Snow;
                case "other":
                    return eGravityLoadType.Other;
                default:
                    return eGravityLoadType.Unknown;
            }
        }
        /// <summary>
        /// Narrows a static load type to its gravity counterpart. Construction is folded into
        /// Other, and any static type without a listed arm, such as Seismic, Wind, Notional or
        /// Temperature, falls to Unknown. So "construction" passed through MapStaticLoadType and
        /// then this overload gives Other, while the string overload given "construction" gives
        /// Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eGravityLoadType MapGravityLoadType(eStaticLoadType staticLoadType)
        {
            switch (staticLoadType)
            {
                case eStaticLoadType.Dead:
                    return eGravityLoadType.Dead;
                case eStaticLoadType.Live:
                    return eGravityLoadType.Live;
                case eStaticLoadType.Reducible_live:
                    return eGravityLoadType.Reducible_live;
                case eStaticLoadType.Roof_live:
                    return eGravityLoadType.Roof_live;
                case eStaticLoadType.Superimposed_dead:
                    return eGravityLoadType.Superimposed_dead;
                case eStaticLoadType.Snow:
                    return eGravityLoadType.Snow;
                case eStaticLoadType.Other:
                    return eGravityLoadType.Other;
                case eStaticLoadType.Construction:
                    // Construction has no gravity member of its own, so it shares Other with the
                    // plain Other kind.
                    return eGravityLoadType.Other;
                default:
                    return eGravityLoadType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. Both listed years, with or without a space, collapse to the single UBC
        /// member, so the year is not kept in the result. User loads and user coefficients accept
        /// underscore and space forms, and "none" gives None, which is distinct from Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eStaticQuakeAutoLoad MapStaticQuakeAutoLoad(string val)
        {
            switch (val.ToLower())
            {
                case "ubc94":
                case "ubc 94":
                case "ubc97":
                case "ubc 97":
                    return eStaticQuakeAutoLoad.UBC;
                case "user_loads":
                case "user loads":
                    return eStaticQuakeAutoLoad.USER_LOADS;
                case "user_coeff":
                case "user coeff":
                case "user coefficient":
                    return eStaticQuakeAutoLoad.USER_COEFF;
                case "none":
                    return eStaticQuakeAutoLoad.None;
                default:
                    return eStaticQuakeAutoLoad.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. "conc" is a short form of concrete. "none" and "other" both give None,
        /// which is kept distinct from Unknown for unrecognised text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eMaterialDesignType MapMaterialDesignType(string val)
        {
            switch (val.ToLower())
            {
                case "concrete":
                case "conc":
                    return eMaterialDesignType.Concrete;                
                case "steel":
                    return eMaterialDesignType.Steel;
                case "rebar":
                    return eMaterialDesignType.Rebar;
                case "masonry":
                    return eMaterialDesignType.Masonry;
                case "none":
                case "other":
                    return eMaterialDesignType.None;
                default:
                    return eMaterialDesignType.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive and limited to concrete and steel. "rebar" and "masonry", which
        /// MapMaterialDesignType accepts, give Unknown here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eDesignType MapDesignType(string val)
        {
            switch (val.ToLower())
            {
                case "concrete":
                    return eDesignType.Concrete;
                case "steel":
                    return eDesignType.Steel;
                default:
                    return eDesignType.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive match of three capitalised words. "constant" in lower case gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eDampingType MapDampingType(string val)
        {
            switch (val)
            {
                case "Constant":
                    return eDampingType.Constant;
                case "Interpolated":
                    return eDampingType.Interpolated;
                case "Proportional":
                    return eDampingType.Proportional;
                default:
                    return eDampingType.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive. "Concrete" must be capitalised here, unlike in MapDesignType, which
        /// lowercases first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSDSectionType MapSDSectionType(string val)
        {
            switch (val)
            {
                case "Pier":
                    return eSDSectionType.Pier;
                case "Frame":
                    return eSDSectionType.Frame;
                case "Concrete":
                    return eSDSectionType.Concrete;
                default:
                    return eSDSectionType.Unknown;
            }
        }
        /// <summary>
        /// Exact match of "Below" and "Same". Any other position text gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eStoryPosition MapStoryPosition(string val)
        {
            switch (val)
            {
                case "Below":
                    return eStoryPosition.Below;
                case "Same":
                    return eStoryPosition.Same;
                default:
                    return eStoryPosition.Unknown;
            }
        }
        /// <summary>
        /// Exact match of full labels, including the parenthesised "(Linear)" on the None option,
        /// so "None" alone gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSafeNonlinearOption MapSafeNonlinearOption(string val)
        {
            switch (val)
            {
                case "None (Linear)":
                    return eSafeNonlinearOption.None;
                case "Compression Only":
                    return eSafeNonlinearOption.Compression;
                case "Tension Only":
                    return eSafeNonlinearOption.Tension;
                case "Elastoplastic":
                    return eSafeNonlinearOption.ElastoPlastic;
                default:
                    return eSafeNonlinearOption.Unknown;
            }
        }
        /// <summary>
        /// Case-sensitive. Each point is recognised only by its full label, with the number and the
        /// parenthesised description, so "5" alone gives Unknown, unlike MapCardinalPoint, which
        /// also takes bare numbers. The labels here run from 0 to 11.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSafeCardinalPoint MapSafeCardinalPoint(string val)
        {
            switch (val)
            {
                case "0 (axes intersection)":
                    return eSafeCardinalPoint.AxesIntersection0;
                case "1 (box corner)":
                    return eSafeCardinalPoint.BoxCorner1;
                case "2 (box edge midpoint)":
                    return eSafeCardinalPoint.BoxEdgeMidpoint2;
                case "3 (box corner)":
                    return eSafeCardinalPoint.BoxCorner3;
                case "4 (box edge midpoint)":
                    return eSafeCardinalPoint.BoxEdgeMidpoint4;
                case "5 (box center)":
                    return eSafeCardinalPoint.BoxCenter5;
                case "6 (box edge midpoint)":
                    return eSafeCardinalPoint.BoxEdgeMidpoint6;
                case "7 (box corner)":
                    return eSafeCardinalPoint.BoxCorner7;
                case "8 (box edge midpoint)":
                    return eSafeCardinalPoint.BoxEdgeMidpoint8;
                case "9 (box corner)":
                    return eSafeCardinalPoint.BoxCorner9;
                case "10 (centroid)":
                    return eSafeCardinalPoint.Centroid10;
                case "11 (shear center)":
                    return eSafeCardinalPoint.ShearCenter11;
                default:
                    return eSafeCardinalPoint.Unknown;
            }
        }
        /// <summary>
        /// Exact match of the single upper-case letters A and B.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSafeSlabLayer MapSafeSlabLayer(string val)
        {
            switch (val)
            {
                case "A":
                    return eSafeSlabLayer.A;
                case "B":
                    return eSafeSlabLayer.B;
                default:
                    return eSafeSlabLayer.Unknown;
            }
        }
        /// <summary>
        /// Exact match of "One Way" and "Two Way", with the space and capitals as written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSafeSlabType MapSafeSlabType(string val)
        {
            switch (val)
            {
                case "One Way":
                    return eSafeSlabType.OneWay;
                case "Two Way":
                    return eSafeSlabType.TwoWay;
                default:
                    return eSafeSlabType.Unknown;
            }
        }
        /// <summary>
        /// Exact match of "Column" and "Middle". MapStartMiddleEnd also accepts "Middle" but
        /// returns a different enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSafeSlabDesignStripType MapSafeSlabDesignStripType(string val)
        {
            switch (val)
            {
                case "Column":
                    return eSafeSlabDesignStripType.Column;
                case "Middle":
                    return eSafeSlabDesignStripType.Middle;
                default:
                    return eSafeSlabDesignStripType.Unknown;
            }
        }
        /// <summary>
        /// Exact, case-sensitive match of three cover sources: "Section", "Preferences" and "User".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eSafeBeamDesignOverwriteCoverType MapSafeBeamDesignOverwriteCoverType(string val)
        {
            switch (val)
            {
                case "Section":
                    return eSafeBeamDesignOverwriteCoverType.FromSection;
                case "Preferences":
                    return eSafeBeamDesignOverwriteCoverType.FromPreferences;
                case "User":
                    return eSafeBeamDesignOverwriteCoverType.User;
                default:
                    return eSafeBeamDesignOverwriteCoverType.Unknown;
            }
        }
        /// <summary>
        /// Exact match of the two capitalised words Interior and Exterior.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eInteriorExterior MapInteriorExterior(string val)
        {
            switch (val)
            {
                case "Interior":
                    return eInteriorExterior.Interior;
                case "Exterior":
                    return eInteriorExterior.Exterior;
                default:
                    return eInteriorExterior.Unknown;
            }
        }
        /// <summary>
        /// Exact match of Start, Middle and End. Lower-case forms give Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eStartMiddleEnd MapStartMiddleEnd(string val)
        {
            switch (val)
            {
                case "Start":
                    return eStartMiddleEnd.Start;
                case "Middle":
                    return eStartMiddleEnd.Middle;
                case "End":
                    return eStartMiddleEnd.End;
                default:
                    return eStartMiddleEnd.Unknown;
            }
        }
        /// <summary>
        /// Case-insensitive. The input words differ from the member names: "panel" gives Wall and
        /// "area" gives Opening, while "floor" gives Floor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eAreaType MapAreaType(string val)
        {
            switch (val.ToLower())
            {
                case "floor":
                    return eAreaType.Floor;
                case "panel":
                    return eAreaType.Wall;
                case "area":
                    return eAreaType.Opening;
                default:
                    return eAreaType.Unknown;
            }
        }
        /// <summary>
        /// Exact match of upper-case keywords, so "Rigid" in mixed case gives Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eDiaphragmRigidity MapDiaphragmRigidity(string val)
        {
            switch (val)
            {
                case "RIGID":
                    return eDiaphragmRigidity.Rigid;
                case "SEMIRIGID":
                    return eDiaphragmRigidity.SemiRigid;
                default:
                    return eDiaphragmRigidity.Unknown;
            }
        }
        /// <summary>
        /// Exact match of upper-case keywords: CONCRETE gives ConcreteFrameDesign and NODESIGN
        /// gives NoDesign.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eFrameDesignProcedure MapFrameDesignProcedure(string val)
        {
            switch (val)
            {
                case "CONCRETE":
                    return eFrameDesignProcedure.ConcreteFrameDesign;
                case "NODESIGN":
                    return eFrameDesignProcedure.NoDesign;
                default:
                    return eFrameDesignProcedure.Unknown;
            }
        }
        /// <summary>
        /// Exact match of upper-case keywords. As with MapFrameRelease(string), there is no Unknown
        /// arm: any unrecognised value, including empty text or null, gives None, so it reads the
        /// same as no auto-mesh.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static eAutoMeshType MapAutoMeshType(string val)
        {
            switch (val)
            {
                case "POINTSANDLINES":
                    return eAutoMeshType.atPointsLinesEdges;
                case "POINTS":
                    return eAutoMeshType.atPoints;
                default:
                    return eAutoMeshType.None;
            }
        }
    }
}
