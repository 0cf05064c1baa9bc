/*
 * Turns a list of key/value entries into a setting entity and back again. A static table, filled
 * once, maps a style name to the concrete type to build. ToSettingEntity upper-cases every key,
 * looks up the NAME entry in that table and creates that type, attaching a copied block from the
 * document when the type is a Block. It then hands each other entry to a public static method
 * marked with a SettingMethod attribute for that key. ToObjectList runs the reverse path, asking
 * methods marked with GettingMethod for current values and writing them into the entity's stored
 * SourceList. Both directions search the entity's own type first and fall back to one shared
 * CommonSetting instance, so ToObjectList expects an entity whose SourceList ToSettingEntity has
 * already set.
 */
using FlxClientCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Every member is static, and both fields are assigned only in the static constructor, so the
    /// name table and the fallback holder stay fixed for the life of the process once the class has
    /// been initialized.
    /// </summary>
    public static class SettingExtention
    {
        /// <summary>
        /// Maps a style name to the type to instantiate. Several different names point to the same
        /// type, so the map is many-to-one. A type listed here must implement ISettingEntity and
        /// have a public parameterless constructor, or ToSettingEntity yields null for that name
        /// even though the name is found.
        /// </summary>
        static readonly Dictionary<string, Type> Converts;
        /// <summary>
        /// Fallback holder for setter and getter methods covering keys the concrete entity type
        /// does not handle. Only its type matters: methods found on it are invoked with a null
        /// target and get the entity as their first argument, so no state of this instance is ever
        /// read.
        /// </summary>
        static readonly CommonSetting CommonSetting;
        /// <summary>
        /// Runs once, before the first use of any member of the class. Dictionary.Add throws on a
        /// repeated key, and an exception here turns every later call into a
        /// TypeInitializationException. So each new name must be unique across all the regions
        /// below, not just within its own group.
        /// </summary>
        static SettingExtention()
        {
            // Entries are grouped by prefix only for reading; the order of the Add calls has no
            // effect on lookup, and a name can be added to any group as long as it is unique.
            Converts = new Dictionary<string, Type>();
            Converts.Add("VALDANEX_BEAM_WARN_TITLE", typeof(BeamTextWarningTitle));
            Converts.Add("VALDANEX_BEAM_WARN", typeof(BeamTextWarning));
            Converts.Add("VALDANEX_BEAM_AXE_FIRST", typeof(BeamAxeFirst));
            Converts.Add("VALDANEX_BEAM_AXE_LAST", typeof(BeamAxeLast));
            Converts.Add("VALDANEX_BEAM_AXE_MID", typeof(BeamAxeMid));
            Converts.Add("VALDANEX_BEAM_B2B_BRDR", typeof(BeamToBeamBorder));
            Converts.Add("VALDANEX_BEAM_BRDR_LFT", typeof(BeamBorderLeft));
            Converts.Add("VALDANEX_BEAM_BRDR_RGT", typeof(BeamBorderRight));
            Converts.Add("VALDANEX_BEAM_BRDR_DN", typeof(BeamBorderBot));
            Converts.Add("VALDANEX_BEAM_BRDR_UP", typeof(BeamBorderTop));
            Converts.Add("VALDANEX_BEAM_CNTLIN", typeof(BeamContinuousLine));
            Converts.Add("VALDANEX_BEAM_MAINBAR_DN", typeof(BeamMainbarBot));
            Converts.Add("VALDANEX_BEAM_WEBBAR", typeof(BeamWebRebar));
            Converts.Add("VALDANEX_BEAM_TORBAR", typeof(BeamTorRebar));
            Converts.Add("VALDANEX_BEAM_MAINBAR_UP", typeof(BeamMainbarTop));
            Converts.Add("VALDANEX_BEAM_STIFF1_UP", typeof(BeamSupportRebarTop));
            Converts.Add("VALDANEX_BEAM_STIFF1_DN", typeof(BeamSupportRebarBot));
            Converts.Add("VALDANEX_BEAM_STIFF2_UP", typeof(BeamMiddleSpanRebarTop));
            Converts.Add("VALDANEX_BEAM_STIFF2_DN", typeof(BeamMiddleSpanRebarBot));
            Converts.Add("VALDANEX_BEAM_TXT_TITLE", typeof(BeamTextTitle));
            Converts.Add("VALDANEX_BEAM_TXT_ELEV", typeof(BeamTextElevation));
            Converts.Add("VALDANEX_BEAM_TXT_HSCL", typeof(BeamTextHorizontalScale));
            Converts.Add("VALDANEX_BEAM_TXT_VSCL", typeof(BeamTextVerticalScale));
            Converts.Add("VALDANEX_BEAM_BXH", typeof(BeamTextSize));
            Converts.Add("VALDANEX_BEAM_BXH_ELEV", typeof(BeamTextSizeElevations));
            Converts.Add("VALDANEX_BEAM_AXE_TXT", typeof(BeamTextAxe));
            Converts.Add("VALDANEX_BEAM_STRP_TXT", typeof(BeamStirrupText));
            Converts.Add("VALDANEX_BEAM_B2B_HATCH", typeof(BeamToBeamHatch));
            Converts.Add("VALDANEX_BEAM_STRP_LN", typeof(BeamStirrupLineDim));
            Converts.Add("VALDANEX_BEAM_STRP_SYM", typeof(BeamStirrupLineSym));
            Converts.Add("VALDANEX_BEAM_STRP_TIK", typeof(BeamStirrupLineTik));
            Converts.Add("VALDANEX_BEAM_STRP_RECT", typeof(BeamStirrupRectangle));
            Converts.Add("VALDANEX_BEAM_SANJ", typeof(BeamStirrupCrosstie));
            Converts.Add("VALDANEX_BEAM_PHI_WEBBAR", typeof(BeamTextWebBar));
            Converts.Add("VALDANEX_BEAM_PHI_TORBAR", typeof(BeamTextTorBar));
            Converts.Add("VALDANEX_BEAM_PHI_MAINDN", typeof(BeamTextBotMain));
            Converts.Add("VALDANEX_BEAM_PHI_MAINUP", typeof(BeamTextTopMain));
            Converts.Add("VALDANEX_BEAM_PHI_STIFUP", typeof(BeamTextTopAdded));
            Converts.Add("VALDANEX_BEAM_PHI_STIFDN", typeof(BeamTextBotAdded));
            Converts.Add("VALDANEX_BEAM_PHI_MIDUP", typeof(BeamTextTopMiddleAdded));
            Converts.Add("VALDANEX_BEAM_PHI_MIDDN", typeof(BeamTextBotMiddleAdded));
            Converts.Add("VALDANEX_BEAM_L_MAINDN", typeof(BeamTextBotMainLength));
            Converts.Add("VALDANEX_BEAM_L_MAINUP", typeof(BeamTextTopMainLength));
            Converts.Add("VALDANEX_BEAM_L_STIFUP", typeof(BeamTextTopAddedLength));
            Converts.Add("VALDANEX_BEAM_L_STIFDN", typeof(BeamTextBotAddedLength));
            Converts.Add("VALDANEX_BEAM_L_MIDUP", typeof(BeamTextTopMiddleAddedLength));
            Converts.Add("VALDANEX_BEAM_L_MIDDN", typeof(BeamTextBotMiddleAddedLength));
            Converts.Add("VALDANEX_BEAM_L_WEBBAR", typeof(BeamTextWebbarLength));
            Converts.Add("VALDANEX_BEAM_L_TORBAR", typeof(BeamTextTorbarLength));
            Converts.Add("VALDANEX_BEAM_STTEXT_MAINDN", typeof(BeamTextBotMainStory));
            Converts.Add("VALDANEX_BEAM_STTEXT_MAINUP", typeof(BeamTextTopMainStory));
            Converts.Add("VALDANEX_BEAM_STTEXT_STIFDN", typeof(BeamTextBotAdditionalStory));
            Converts.Add("VALDANEX_BEAM_STTEXT_STIFUP", typeof(BeamTextTopAdditionalStory));
            Converts.Add("VALDANEX_BEAM_STTEXT_MIDDN", typeof(BeamTextBotMiddleAdditionalStory));
            Converts.Add("VALDANEX_BEAM_STTEXT_MIDUP", typeof(BeamTextTopMiddleAdditionalStory));
            Converts.Add("VALDANEX_BEAM_DIM_OVLP", typeof(BeamOverlapDimension));
            Converts.Add("VALDANEX_BEAM_DIM_STRP", typeof(BeamStirrupDimension));
            Converts.Add("VALDANEX_BEAM_DIM_STIFF", typeof(BeamAdditionalRebarDimention));
            Converts.Add("VALDANEX_BEAM_DIM_AXE", typeof(BeamAxisDimension));
            Converts.Add("VALDANEX_BEAM_DIM_COL", typeof(BeamColumnDimension));
            Converts.Add("VALDANEX_BEAM_AXE_CIR", typeof(BeamAxisCircle));
            Converts.Add("VALDANEX_BEAM_LDR_WEBBAR", typeof(BeamWebRebarLeader));
            Converts.Add("VALDANEX_BEAM_LDR_TORBAR", typeof(BeamTorRebarLeader));
            Converts.Add("VALDANEX_BEAM_LDR_MAINUP", typeof(BeamTopMainRebarLeader));
            Converts.Add("VALDANEX_BEAM_LDR_MAINDN", typeof(BeamBottomMainRebarLeader));
            Converts.Add("VALDANEX_BEAM_LDR_STIFUP", typeof(BeamTopAdditioanRebarLeader));
            Converts.Add("VALDANEX_BEAM_LDR_STIFDN", typeof(BeamBottomAdditioanRebarLeader));
            Converts.Add("VALDANEX_BEAM_LDR_MIDUP", typeof(BeamTopMiddleRebarLeader));
            Converts.Add("VALDANEX_BEAM_LDR_MIDDN", typeof(BeamBottomMiddleRebarLeader));
            Converts.Add("VALDANEX_BEAM_KEYPLAN", typeof(BeamKeyPlan));
            Converts.Add("VALDANEX_BEAM_KEY", typeof(BeamKeyPlanKey));

            Converts.Add("VALDANEX_BMSEC_SCALE_TXT", typeof(BeamSectionScaleText));
            Converts.Add("VALDANEX_BMSEC_CLDISTUP_TXT", typeof(BeamSectionClearDistanceUpText));
            Converts.Add("VALDANEX_BMSEC_CLDISTDN_TXT", typeof(BeamSectionClearDistanceDownText));
            Converts.Add("VALDANEX_BMSEC_TXT_UP", typeof(BeamSectionTextUp));
            Converts.Add("VALDANEX_BMSEC_TXT_DN", typeof(BeamSectionTextDn));
            Converts.Add("VALDANEX_BMSEC_SIGN_UP", typeof(BeamSectionSignUp));
            Converts.Add("VALDANEX_BMSEC_SIGN_DN", typeof(BeamSectionSignDn));
            Converts.Add("VALDANEX_BMSEC_TITLE_TXT", typeof(BeamSectionTextTitle));
            Converts.Add("VALDANEX_BMSEC_BODY", typeof(BeamSectionBody));
            Converts.Add("VALDANEX_BMSEC_BARUP_SHP", typeof(BeamSectionRebarUp));
            Converts.Add("VALDANEX_BMSEC_BARDN_SHP", typeof(BeamSectionRebarDn));
            Converts.Add("VALDANEX_BMSEC_WEBBAR_SHP", typeof(BeamSectionRebarWeb));
            Converts.Add("VALDANEX_BMSEC_TORBAR_SHP", typeof(BeamSectionRebarTor));
            Converts.Add("VALDANEX_BMSEC_BARUP_TXT", typeof(BeamSectionRebarUpText));
            Converts.Add("VALDANEX_BMSEC_BARDN_TXT", typeof(BeamSectionRebarDnText));
            Converts.Add("VALDANEX_BMSEC_WEBBAR_TXT", typeof(BeamSectionRebarWebText));
            Converts.Add("VALDANEX_BMSEC_TORBAR_TXT", typeof(BeamSectionRebarTorText));
            Converts.Add("VALDANEX_BMSEC_BARUP_LDR", typeof(BeamSectionRebarUpLeader));
            Converts.Add("VALDANEX_BMSEC_BARDN_LDR", typeof(BeamSectionRebarDnLeader));
            Converts.Add("VALDANEX_BMSEC_WEBBAR_LDR", typeof(BeamSectionRebarWebLeader));
            Converts.Add("VALDANEX_BMSEC_TORBAR_LDR", typeof(BeamSectionRebarTorLeader));
            Converts.Add("VALDANEX_BMSEC_ADDBARUP_TXT", typeof(BeamSectionAddedRebarUpText));
            Converts.Add("VALDANEX_BMSEC_ADDBARDN_TXT", typeof(BeamSectionAddedRebarDnText));
            Converts.Add("VALDANEX_BMSEC_ELEV_TXT", typeof(BeamSectionElevationText));
            Converts.Add("VALDANEX_BMSEC_SANJ", typeof(BeamSectionSanj));
            Converts.Add("VALDANEX_BMSEC_DIM", typeof(BeamSecDim));
            Converts.Add("VALDANEX_BMSEC_STIRR_TXT", typeof(BeamSectionStirrupText));
            Converts.Add("VALDANEX_BMSEC_STIRR_LDR", typeof(BeamSectionStirrupLeader));
            Converts.Add("VALDANEX_BMSEC_STIRRUP", typeof(BeamSectionStirrup));

            #region Column
            // Column names map to Column* types. The type chosen decides which setters and getters
            // can be found, because both lookups start on the concrete type before falling back to
            // CommonSetting.
            Converts.Add("VALDANEX_COLUMN_TITLE_TXT", typeof(ColumnTextTitle));
            Converts.Add("VALDANEX_COLUMN_SCALE_TXT", typeof(ColumnTextScale));
            Converts.Add("VALDANEX_COLUMN_NUM_TXT", typeof(ColumnTextNumber));
            Converts.Add("VALDANEX_COLUMN_LEVEL_TXT", typeof(ColumnTextLevel));
            Converts.Add("VALDANEX_COLUMN_LEVEL_LINE", typeof(ColumnLevelLine));
            Converts.Add("VALDANEX_COLUMN_BODY", typeof(ColumnBodyLine));
            Converts.Add("VALDANEX_COLUMN_CONTINUE_SYM", typeof(ColumnContinuesLine));
            Converts.Add("VALDANEX_COLUMN_FOUND_LINE", typeof(ColumnFoundationLine));
            Converts.Add("VALDANEX_COLUMN_BAR_LEFT", typeof(ColumnRebarLeft));
            Converts.Add("VALDANEX_COLUMN_BAR_RIGHT", typeof(ColumnRebarRight));
            Converts.Add("VALDANEX_COLUMN_BAR_TXT", typeof(ColumnRebarText));
            Converts.Add("VALDANEX_COLUMN_BAR_L", typeof(ColumnRebarLength));
            Converts.Add("VALDANEX_COLUMN_SEC_TXT", typeof(ColumnTextSection));
            Converts.Add("VALDANEX_COLUMN_SIZE_TXT", typeof(ColumnTextSize));
            Converts.Add("VALDANEX_COLUMN_SEC_SYM", typeof(ColumnSectionSymbol));
            Converts.Add("VALDANEX_COLUMN_LAG_TXT", typeof(ColumnTextLag));
            Converts.Add("VALDANEX_COLUMN_WARN_TITLE", typeof(ColumnTextWarningTitle));
            Converts.Add("VALDANEX_COLUMN_WARN", typeof(ColumnTextWarning));
            Converts.Add("VALDANEX_COLUMN_LEVEL_LDR", typeof(ColumnElevationLeader));
            Converts.Add("VALDANEX_COLUMN_DIM_OVERLAP", typeof(ColumnOverlapDimension));
            Converts.Add("VALDANEX_COLUMN_BAR_LDR", typeof(ColumnRebarLeader));
            Converts.Add("VALDANEX_COLUMN_STRP_FOUNDDIM", typeof(ColumnFoundationStirrupDimension));
            Converts.Add("VALDANEX_COLUMN_STRP_DNL0DIM", typeof(ColumnBottomStirrupDimension));
            Converts.Add("VALDANEX_COLUMN_STRP_UPL0DIM", typeof(ColumnTopStirrupDimension));
            Converts.Add("VALDANEX_COLUMN_STRP_FOUNDTXT", typeof(ColumnFoundationStirrupText));
            Converts.Add("VALDANEX_COLUMN_STRP_DNL0TXT", typeof(ColumnBottomStirrupText));
            Converts.Add("VALDANEX_COLUMN_STRP_UPL0TXT", typeof(ColumnTopStirrupText));
            Converts.Add("VALDANEX_COLUMN_STRP_MIDTXT", typeof(ColumnMiddleStirrupText));
            Converts.Add("VALDANEX_COLUMN_STRP_ROOFTXT", typeof(ColumnFloorStirrupText));
            Converts.Add("VALDANEX_COLUMN_STRP_FOUND", typeof(ColumnStirrupLineFoundation));
            Converts.Add("VALDANEX_COLUMN_STRP_DNL0", typeof(ColumnStirrupLineBottom));
            Converts.Add("VALDANEX_COLUMN_STRP_UPL0", typeof(ColumnStirrupLineTop));
            Converts.Add("VALDANEX_COLUMN_STRP_MID", typeof(ColumnStirrupLineMiddle));
            Converts.Add("VALDANEX_COLUMN_STRP_ROOF", typeof(ColumnStirrupLineFloor));
            Converts.Add("VALDANEX_COLUMN_STRP_FOUNDTIK", typeof(ColumnStirrupFoundationTik));
            Converts.Add("VALDANEX_COLUMN_STRP_DNL0TIK", typeof(ColumnStirrupBottomTik));
            Converts.Add("VALDANEX_COLUMN_STRP_UPL0TIK", typeof(ColumnStirrupTopTik));
            Converts.Add("VALDANEX_COLUMN_STRP_MIDTIK", typeof(ColumnStirrupMiddleTik));
            Converts.Add("VALDANEX_COLUMN_STRP_ROOFTIK", typeof(ColumnStirrupFloorTik));
            Converts.Add("VALDANEX_COLUMN_STRP_FOUNDGUIDELINE", typeof(ColumnStirrupFoundationGuideLine));
            Converts.Add("VALDANEX_COLUMN_STRP_DNL0GUIDELINE", typeof(ColumnStirrupBottomGuideLine));
            Converts.Add("VALDANEX_COLUMN_STRP_UPL0GUIDELINE", typeof(ColumnStirrupTopGuideLine));
            Converts.Add("VALDANEX_COLUMN_STRP_MIDGUIDELINE", typeof(ColumnStirrupMiddleGuideLine));
            Converts.Add("VALDANEX_COLUMN_STRP_ROOFGUIDELINE", typeof(ColumnStirrupFloorGuideLine));
            Converts.Add("VALDANEX_COLUMN_STRP_FOUNDTXTLINE", typeof(ColumnStirrupFoundationTextLine));
            Converts.Add("VALDANEX_COLUMN_STRP_DNL0TXTLINE", typeof(ColumnStirrupBottomTextLine));
            Converts.Add("VALDANEX_COLUMN_STRP_UPL0TXTLINE", typeof(ColumnStirrupTopTextLine));
            Converts.Add("VALDANEX_COLUMN_STRP_MIDTXTLINE", typeof(ColumnStirrupMiddleTextLine));
            Converts.Add("VALDANEX_COLUMN_STRP_ROOFTXTLINE", typeof(ColumnStirrupFloorTextLine));
            #endregion

            #region COL Section

            // Column-section names. Some of them share a type with another name in this group, so
            // those styles get the same setter and getter set.
            Converts.Add("VALDANEX_COLSEC_TITLE_TXT", typeof(ColumnSectionTextTitle));
            Converts.Add("VALDANEX_COLSEC_SCALE_TXT", typeof(ColumnSectionTextScale));
            Converts.Add("VALDANEX_COLSEC_BODY", typeof(ColumnSectionBody));
            Converts.Add("VALDANEX_COLSEC_DIM_HOR", typeof(ColumnSecHorDim));
            Converts.Add("VALDANEX_COLSEC_DIM_VER", typeof(ColumnSecVerDim));
            Converts.Add("VALDANEX_COLSEC_DIM_HORCOVER", typeof(ColumnSecHorDimCover));
            Converts.Add("VALDANEX_COLSEC_DIM_VERCOVER", typeof(ColumnSecVerDimCover));
            Converts.Add("VALDANEX_COLSEC_STRP_SHP", typeof(ColumnSectionStirrupShape));
            Converts.Add("VALDANEX_COLSEC_BAR_SHP", typeof(ColumnSectionBarShape));
            Converts.Add("VALDANEX_COLSEC_GUIDE_LINE", typeof(ColumnSectionGuideLine));
            Converts.Add("VALDANEX_COLSEC_BAR_TXTLINE", typeof(ColumnSectionTextTitle));
            Converts.Add("VALDANEX_COLSEC_BAR_TXT", typeof(ColumnSectionRebarText));
            Converts.Add("VALDANEX_COLSEC_STRP_LDR", typeof(ColumnSecStirrupLeader));
            Converts.Add("VALDANEX_COLSEC_ANGLE_TXT", typeof(ColumnSectionTextAngle));
            Converts.Add("VALDANEX_COLSEC_STRP_TXT", typeof(ColumnSectionTextStirrup));
            #endregion

            #region Column Table
            // Column-table names; like every group, each name needs its own type entry even when
            // the drawing parts look alike.
            Converts.Add("VALDANEX_COLTABLE_LEVEL_TXT", typeof(ColumnTableTextLevel));
            Converts.Add("VALDANEX_COLTABLE_SIZE_TXT", typeof(ColumnTableTextSize));
            Converts.Add("VALDANEX_COLTABLE_PHI_TXT", typeof(ColumnTableTextRebar));
            Converts.Add("VALDANEX_COLTABLE_B_TXT", typeof(ColumnTableTextB));
            Converts.Add("VALDANEX_COLTABLE_H_TXT", typeof(ColumnTableTextH));
            Converts.Add("VALDANEX_COLTABLE_NUM_TXT", typeof(ColumnTableNumberText));
            Converts.Add("VALDANEX_COLTABLE_TITLE_TXT", typeof(ColumnTableTitleText));
            Converts.Add("VALDANEX_COLTABLE_TITLE_RECT", typeof(ColumnTableTitleRectangular));
            Converts.Add("VALDANEX_COLTABLE_SEC_RECT", typeof(ColumnTableSectionRectangular));
            Converts.Add("VALDANEX_COLTABLE_SEP_LINE", typeof(ColumnTableSeperatingLine));
            #endregion


            #region JOIST Plan
            // Joist plan names. Two of them resolve to JoistPlanBoundLine.
            Converts.Add("VALDANEX_JOIST_PLAN_BOUNDLINE", typeof(JoistPlanBoundLine));
            Converts.Add("VALDANEX_JOIST_PLAN_TEXTPOS", typeof(JoistPosText));
            // Shares JoistPlanBoundLine with the BOUNDLINE name above, so a style under either
            // name becomes the same entity type; only the NAME entry kept in SourceList tells them
            // apart, and ToObjectList writes that entry back unchanged.
            Converts.Add("VALDANEX_JOIST_PLAN_DOUBLEJOIST", typeof(JoistPlanBoundLine));
            Converts.Add("VALDANEX_JOIST_PLAN_TIEBEAM", typeof(JoistPlanTieBeam));
            #endregion


            #region Joist Section

            // Joist section names; the type names here are used exactly as declared elsewhere and
            // must match those declarations for the file to compile.
            Converts.Add("VALDANEX_JOIST_SECTION_STIRRUP", typeof(JoistSectinStirrup));
            Converts.Add("VALDANEX_JOIST_SECTION_MAINBAR", typeof(JoistSectinMainbar));
            Converts.Add("VALDANEX_JOIST_SECTION_JOISTCONC", typeof(JoistSectinJoistConc));
            Converts.Add("VALDANEX_JOIST_SECTION_MAINREBAR_CIRCLE", typeof(JoistSectionMainRebar));
            Converts.Add("VALDANEX_JOIST_SECTION_ADDBAR", typeof(JoistSectionAddedRebar));
            Converts.Add("VALDANEX_JOIST_SECTION_TOPREBAR", typeof(JoistSectionTopRebar));
            Converts.Add("VALDANEX_JOIST_SECTION_TOPBAR", typeof(JoistSectinTopbar));
            Converts.Add("VALDANEX_JOIST_SECTION_BLOCK", typeof(JoistSectinBlock));
            Converts.Add("VALDANEX_JOIST_SECTION_TIEREBAR_CIRCLE", typeof(JoistSectionTieRebar));
            Converts.Add("VALDANEX_JOIST_SECTION_TEMPREBAR_CIRCLE", typeof(JoistSectionTempRebar));
            Converts.Add("VALDANEX_JOIST_SECTION_TEMPBAR", typeof(JoistSectinTempBar));
            Converts.Add("VALDANEX_JOIST_SECTION_CUTLINE", typeof(JoistSectinCutLine));
            Converts.Add("VALDANEX_JOIST_SECTION_BODY", typeof(JoistSectinBody));
            Converts.Add("VALDANEX_JOIST_SECTION_DIM", typeof(JoistSectionDim));


            #endregion

            #region Stair Plan

            // Stair plan names.
            Converts.Add("VALDANEX_STAIR_PLAN_BODY", typeof(StairBody));
            Converts.Add("VALDANEX_STAIR_PLAN_STEP", typeof(StairPlanStep));
            Converts.Add("VALDANEX_STAIR_PLAN_FLIGHTDIRECTION", typeof(StairFlightDirection));
            Converts.Add("VALDANEX_STAIR_PLAN_FLIGHTTXT", typeof(StairFlightText));
            Converts.Add("VALDANEX_STAIR_PLAN_TITLETXT", typeof(StairPlanTextTitle));
            Converts.Add("VALDANEX_STAIR_PLAN_SCALETXT", typeof(StairPlanScaleText));


            #endregion

            #region Stair Section

            // Stair section names; each rebar kind has separate names for its body, leader, text
            // and length text, each with its own type.
            Converts.Add("VALDANEX_STAIR_SEC_BODY", typeof(StairSectionBody));
            Converts.Add("VALDANEX_STAIR_SEC_STEP", typeof(StairSectionStep));
            Converts.Add("VALDANEX_STAIR_SEC_MAINBARLDR", typeof(StairSectionMainRebarLeader));
            Converts.Add("VALDANEX_STAIR_SEC_MAINBARTXT", typeof(StairSectionMainRebarText));
            Converts.Add("VALDANEX_STAIR_SEC_MAINBAR", typeof(StairSectionMainRebar));
            Converts.Add("VALDANEX_STAIR_SEC_HANGERBARLDR", typeof(StairSectionHangerRebarLeader));
            Converts.Add("VALDANEX_STAIR_SEC_HANGERBARTXT", typeof(StairSectionHangerRebarText));
            Converts.Add("VALDANEX_STAIR_SEC_HANGERBARL", typeof(StairSectionHangerRebarLengthText));
            Converts.Add("VALDANEX_STAIR_SEC_HANGERBAR", typeof(StairSectionHangerRebar));
            Converts.Add("VALDANEX_STAIR_SEC_THERMALBAR", typeof(StairSectionThermalRebar));
            Converts.Add("VALDANEX_STAIR_SEC_THERMALBARGUIDE", typeof(StairSectionThermalGuideLine));
            Converts.Add("VALDANEX_STAIR_SEC_THERMALBARLDR", typeof(StairSectionThermalRebarLeader));
            Converts.Add("VALDANEX_STAIR_SEC_THERMALBARTXT", typeof(StairSectionThermalRebarText));
            Converts.Add("VALDANEX_STAIR_SEC_TITLETXT", typeof(StairSectionTitleText));
            Converts.Add("VALDANEX_STAIR_SEC_SCALETXT", typeof(StairSectionScaleText));
            Converts.Add("VALDANEX_STAIR_SEC_VERDIM", typeof(StairSecVerDim));
            Converts.Add("VALDANEX_STAIR_SEC_HORDIM", typeof(StairSecHorDim));
            Converts.Add("VALDANEX_STAIR_SEC_RISEDIM", typeof(StairSecRiseDim));
            Converts.Add("VALDANEX_STAIR_SEC_GOINGDIM", typeof(StairSecGoingDim));
            Converts.Add("VALDANEX_STAIR_SEC_ELEVLINE", typeof(StairSectionElevationLine));
            Converts.Add("VALDANEX_STAIR_SEC_ELEVLDR", typeof(StairSectionElevationLeader));
            Converts.Add("VALDANEX_STAIR_SEC_ELEVTXT", typeof(StairSectionElevationText));
            Converts.Add("VALDANEX_STAIR_SEC_MAINBARL", typeof(StairSectionMainRebarLength));


            #endregion

            #region Wall

            // Wall names map to two type families, ShWall* and Wall*. Which one a name selects
            // decides which type-specific setters and getters apply to it.
            Converts.Add("VALDANEX_WALL_WARN_TITLE", typeof(ShWallTextWarningTitle));
            Converts.Add("VALDANEX_WALL_WARN_TXT", typeof(ShWallTextWarning));
            Converts.Add("VALDANEX_WALL_SECSIGN", typeof(ShWallSectionSign));
            Converts.Add("VALDANEX_WALL_SEC_TXT", typeof(ShWallSectionText));
            Converts.Add("VALDANEX_WALL_BODY", typeof(ShWallBody));
            Converts.Add("VALDANEX_WALL_HORBAR_GUIDEDIM", typeof(ShWallHorBarGuideDim));
            Converts.Add("VALDANEX_WALL_HORBAR_TXT", typeof(ShWallHorBarText));
            Converts.Add("VALDANEX_WALL_HORBAR_GUIDETXT", typeof(ShWallHorBarGuideText));
            Converts.Add("VALDANEX_WALL_HORBAR_GUIDELINE", typeof(ShWallHorBarGuideLine));
            Converts.Add("VALDANEX_WALL_BZONE_TXT", typeof(ShWallBZoneText));
            Converts.Add("VALDANEX_WALL_BZONE_GUIDETXT", typeof(ShWallBZoneGuideText));
            Converts.Add("VALDANEX_WALL_RIGHTCOLUMN_FIRSTLINE", typeof(ShWallRColFirstLine));
            Converts.Add("VALDANEX_WALL_LEFTCOLUMN_FIRSTLINE", typeof(ShWallLColFirstLine));
            Converts.Add("VALDANEX_WALL_MIDDLECOLUMN_FIRSTLINE", typeof(ShWallMColFirstLine));
            Converts.Add("VALDANEX_WALL_RIGHTCOLUMN_SECONDLINE", typeof(ShWallRColSecLine));
            Converts.Add("VALDANEX_WALL_LEFTCOLUMN_SECONDLINE", typeof(ShWallLColSecLine));
            Converts.Add("VALDANEX_WALL_MIDDLECOLUMN_SECONDLINE", typeof(ShWallMColSecLine));
            Converts.Add("VALDANEX_WALL_OPENING_BODY", typeof(ShWallOpeningBody));
            Converts.Add("VALDANEX_WALL_OPENING_SHP", typeof(ShWallOpeninShape));
            Converts.Add("VALDANEX_WALL_BAR", typeof(ShWallRebar));
            Converts.Add("VALDANEX_WALL_COLUMNBAR", typeof(ShWallColumnRebar));
            Converts.Add("VALDANEX_WALL_AXE_LINE", typeof(ShWallAxisLine));
            Converts.Add("VALDANEX_WALL_AXE_CIRCLE", typeof(ShWallAxisCircle));
            Converts.Add("VALDANEX_WALL_AXE_TXT", typeof(ShWallAxisText));
            Converts.Add("VALDANEX_WALL_AXE_DIM", typeof(ShWallAxisDim));
            Converts.Add("VALDANEX_WALL_FOUND_LINE", typeof(ShWallFoundLine));
            Converts.Add("VALDANEX_WALL_FOUND_CONTLINE", typeof(ShWallFoundContLine));
            Converts.Add("VALDANEX_WALL_FOUND_HATCH", typeof(ShWallHatch));
            Converts.Add("VALDANEX_WALL_HORLEGEND_TXT", typeof(ShWallHorLegendText));
            Converts.Add("VALDANEX_WALL_EDGELEGEND_TXT", typeof(ShWallEdgeLegendText));
            Converts.Add("VALDANEX_WALL_TITLE_TXT", typeof(ShWallTitle));
            Converts.Add("VALDANEX_WALL_SCALE_TXT", typeof(ShWallScaleText));
            Converts.Add("VALDANEX_WALL_BAR_TXT", typeof(ShWallRebarText));
            Converts.Add("VALDANEX_WALL_BAR_LDR", typeof(ShWallRebarLeader));
            Converts.Add("VALDANEX_WALL_LEGGUIDE_LINE", typeof(ShWallLegGuideLine));
            Converts.Add("VALDANEX_WALL_LEGGUIDE_TXT", typeof(ShWallLegGuideText));
            Converts.Add("VALDANEX_WALL_LEVEL_TXT", typeof(ShWallLevelText));
            Converts.Add("VALDANEX_WALL_LEVEL_LDR", typeof(ShWallLevelLeader));
            Converts.Add("VALDANEX_WALL_LEVEL_LINE", typeof(ShWallLevelLine));
            Converts.Add("VALDANEX_WALL_3D_SHP", typeof(ShWall3dShape));
            Converts.Add("VALDANEX_WALL_BAR_LTXT", typeof(ShWallRebarLenText));
            Converts.Add("VALDANEX_WALL_NUM_TXT", typeof(WallNumText));
            Converts.Add("VALDANEX_WALL_BAR_LEFT", typeof(WallBarLeft));
            Converts.Add("VALDANEX_WALL_DIM_OVERLAP", typeof(WallDimOv));
            Converts.Add("VALDANEX_WALL_BAR_RIGHT", typeof(WallBarRight));
            Converts.Add("VALDANEX_WALL_LAG_TXT", typeof(WallLagText));
            Converts.Add("VALDANEX_WALL_STRP_FOUND", typeof(WallStirrFoundBar));
            Converts.Add("VALDANEX_WALL_STRP_FOUNDTIK", typeof(WallStirrFoundTik));
            Converts.Add("VALDANEX_WALL_STRP_FOUNDGUIDELINE", typeof(WallFoundGuideLine));
            Converts.Add("VALDANEX_WALL_STRP_FOUNDTXTLINE", typeof(WallFoundTextLine));
            Converts.Add("VALDANEX_WALL_STRP_FOUNDDIM", typeof(WallFoundDim));
            Converts.Add("VALDANEX_WALL_STRP_FOUNDTXT", typeof(WallStirrFoundText));
            Converts.Add("VALDANEX_WALL_STRP_DNL0DIM", typeof(WallStirrDNL0Dim));
            Converts.Add("VALDANEX_WALL_STRP_UPL0DIM", typeof(WallStirrUPL0Dim));
            Converts.Add("VALDANEX_WALL_STRP_DNL0", typeof(WallStirrBotRebar));
            Converts.Add("VALDANEX_WALL_STRP_UPL0", typeof(WallStirrTopRebar));
            Converts.Add("VALDANEX_WALL_STRP_DNL0TIK", typeof(WallStirrBotTik));
            Converts.Add("VALDANEX_WALL_STRP_UPL0TIK", typeof(WallStirrTopTik));
            Converts.Add("VALDANEX_WALL_STRP_DNL0TXT", typeof(WallStirrStirrBotText));
            Converts.Add("VALDANEX_WALL_STRP_DNL0GUIDELINE", typeof(WallStirrBotGuideLine));
            Converts.Add("VALDANEX_WALL_STRP_DNL0TXTLINE", typeof(WallStirrBotTextLine));
            Converts.Add("VALDANEX_WALL_STRP_UPL0TXT", typeof(WallStirrStirrTopText));
            Converts.Add("VALDANEX_WALL_STRP_UPL0GUIDELINE", typeof(WallStirrTopGuideLine));
            Converts.Add("VALDANEX_WALL_STRP_UPL0TXTLINE", typeof(WallStirrTopTextLine));
            Converts.Add("VALDANEX_WALL_STRP_MID", typeof(WallStirrMiddRebar));
            Converts.Add("VALDANEX_WALL_STRP_MIDTIK", typeof(WallStirrMiddTik));
            Converts.Add("VALDANEX_WALL_STRP_MIDGUIDELINE", typeof(WallStirrMiddGuideLine));
            Converts.Add("VALDANEX_WALL_STRP_MIDTXTLINE", typeof(WallStirrMiddTextLine));
            Converts.Add("VALDANEX_WALL_STRP_MIDTXT", typeof(WallStirrStirrMiddText));
            Converts.Add("VALDANEX_WALL_STRP_ROOF", typeof(WallStirrRoofRebar));
            Converts.Add("VALDANEX_WALL_STRP_ROOFTIK", typeof(WallStirrRoofTik));
            Converts.Add("VALDANEX_WALL_STRP_ROOFGUIDELINE", typeof(WallStirrRoofGuideLine));
            Converts.Add("VALDANEX_WALL_STRP_ROOFTXTLINE", typeof(WallStirrRoofTextLine));
            Converts.Add("VALDANEX_WALL_STRP_ROOFTXT", typeof(WallStirrStirrRoofText));
            Converts.Add("VALDANEX_WALL_CONTINUE_SYM", typeof(WallContSym));

            #endregion

            #region Spend

            // Names under the VALDANEX_SPND_ prefix; some of them map to ShWall* types and others
            // to Spnd* types.
            Converts.Add("VALDANEX_SPND_TITLE", typeof(ShWallSpndTitle));
            Converts.Add("VALDANEX_SPND_SCALE", typeof(SpndScaleText));
            Converts.Add("VALDANEX_SPND_SEC_DIM", typeof(ShWallSpndSecDim));
            Converts.Add("VALDANEX_SPND_DIM", typeof(ShWallSpndDim));
            Converts.Add("VALDANEX_SPND_FLEXURE", typeof(SpndFlexitureRebar));
            Converts.Add("VALDANEX_SPND_VERTICAL", typeof(SpndVerticalRebar));
            Converts.Add("VALDANEX_SPND_HORIZONTAL", typeof(SpndHorizontalRebar));
            Converts.Add("VALDANEX_SPND_DIAGONAL", typeof(SpndDiagonalRebar));
            Converts.Add("VALDANEX_SPND_FLEXURE_TXT", typeof(SpndFlexBarText));
            Converts.Add("VALDANEX_SPND_VERTICAL_TXT", typeof(SpndVerBarText));
            Converts.Add("VALDANEX_SPND_HORIZONTAL_TXT", typeof(SpndHorBarText));
            Converts.Add("VALDANEX_SPND_DIAGONAL_TXT", typeof(SpndDiagBarText));
            Converts.Add("VALDANEX_SPND_FLEXURE_LDR", typeof(SpndFlexRebarLeader));
            Converts.Add("VALDANEX_SPND_VERTICAL_LDR", typeof(SpndVerRebarLeader));
            Converts.Add("VALDANEX_SPND_HORIZONTAL_LDR", typeof(SpndHorRebarLeader));
            Converts.Add("VALDANEX_SPND_DIAGONAL_LDR", typeof(SpndDiagRebarLeader));
            Converts.Add("VALDANEX_SPND_FLEXURE_LTXT", typeof(SpndFlexLenBarText));
            Converts.Add("VALDANEX_SPND_VERTICAL_LTXT", typeof(SpndVerLenBarText));
            Converts.Add("VALDANEX_SPND_DIAGONAL_LTXT", typeof(SpndDiagLenBarText));
            Converts.Add("VALDANEX_SPND_DIAGONALSTIRRUP", typeof(SpndDiagStirrRebar));
            Converts.Add("VALDANEX_SPND_DIAGONAL_STIRRUP_LDR", typeof(SpndDiagStirrRebarLeader));
            Converts.Add("VALDANEX_SPND_DIAGONAL_STIRRUP_TXT", typeof(SpndDiagStirrBarText));
            Converts.Add("VALDANEX_SPND_SECTIONSIGN_TXT", typeof(SpndSecSignText));
            Converts.Add("VALDANEX_SPND_BODYCONT", typeof(SpndBodyCount));
            Converts.Add("VALDANEX_SPND_BODY", typeof(SpndBody));
            Converts.Add("VALDANEX_SPND_SECTIONSIGN", typeof(SpndSecSignLine));
            /*SPND Section Tube*/
            Converts.Add("VALDANEX_SPND_SEC_FLEXURE", typeof(SpndSecFlexRebar));
            Converts.Add("VALDANEX_SPND_SEC_VERTICAL", typeof(SpndSecVerRebar));
            Converts.Add("VALDANEX_SPND_SEC_HORIZONTAL", typeof(SpndSecHorRebar));
            Converts.Add("VALDANEX_SPND_SEC_DIAGONAL", typeof(SpndSecDiagRebar));
            Converts.Add("VALDANEX_SPND_SEC_DIAGONALSTIRRUP", typeof(SpndSecDiagStirrRebar));
            Converts.Add("VALDANEX_SPND_SEC_ADDITIONAL", typeof(SpndSecAddRebar));
            Converts.Add("VALDANEX_SPND_SEC_FLEXURAL_TXT", typeof(SpndSecFlexText));
            Converts.Add("VALDANEX_SPND_SEC_VERTICAL_TXT", typeof(SpndSecVerText));
            Converts.Add("VALDANEX_SPND_SEC_HORIZONTAL_TXT", typeof(SpndSecHorText));
            Converts.Add("VALDANEX_SPND_SEC_DIAGONAL_TXT", typeof(SpndSecDiagText));
            Converts.Add("VALDANEX_SPND_SEC_FLEXURAL_ADDITIONAL_TXT", typeof(SpndSecFlexAddText));
            Converts.Add("VALDANEX_SPND_SEC_FLEXURAL_LDR", typeof(SpndSecFlexLeader));
            Converts.Add("VALDANEX_SPND_SEC_VERTICAL_LDR", typeof(SpndSecVerLeader));
            Converts.Add("VALDANEX_SPND_SEC_HORIZONTAL_LDR", typeof(SpndSecHorLeader));
            Converts.Add("VALDANEX_SPND_SEC_DIAGONAL_LDR", typeof(SpndSecDiagLeader));
            Converts.Add("VALDANEX_SPND_SEC_FLEXURAL_ADDITIONAL_LDR", typeof(SpndSecFlexAddLeader));

            #endregion

            #region Wall Section

            // Wall section names, all mapped to ShWallSec* types.
            Converts.Add("VALDANEX_WALLSEC_WARN_TITLE", typeof(ShWallSecTextWarningTitle));
            Converts.Add("VALDANEX_WALLSEC_WARN_TXT", typeof(ShWallSecTextWarning));
            Converts.Add("VALDANEX_WALLSEC_BZ_HATCH", typeof(ShWallSecBZHatch));
            Converts.Add("VALDANEX_WALLSEC_BZBODY", typeof(ShWallSecBZBody));
            Converts.Add("VALDANEX_WALLSEC_BZSTRP", typeof(ShWallSecBZStirrup));
            Converts.Add("VALDANEX_WALLSEC_BODY", typeof(ShWallSecBody));
            Converts.Add("VALDANEX_WALLSEC_HORBAR", typeof(ShWallSecHorRebar));
            Converts.Add("VALDANEX_WALLSEC_COLUMN_STRP", typeof(ShWallSecColStirrup));
            Converts.Add("VALDANEX_WALLSEC_COLUMN_STRPTXT", typeof(ShWallSecColStrpText));
            Converts.Add("VALDANEX_WALLSEC_COLUMN_STRPLDR", typeof(ShWallSecColStrpLeader));
            Converts.Add("VALDANEX_WALLSEC_BZSTRP_TXT", typeof(ShWallSecColBZStrpText));
            Converts.Add("VALDANEX_WALLSEC_BZSTRP_LDR", typeof(ShWallSecColBZStrpLeader));
            Converts.Add("VALDANEX_WALLSEC_HORBAR_GUIDELINE", typeof(ShWallSecHorBarGuideLine));
            Converts.Add("VALDANEX_WALLSEC_HORBAR_GUIDETIK", typeof(ShWallSecHorBarGuideTik));
            Converts.Add("VALDANEX_WALLSEC_HORBAR_TXT", typeof(ShWallSecHorBarText));
            Converts.Add("VALDANEX_WALLSEC_HORBAR_LDR", typeof(ShWallSecHorBarLeader));
            Converts.Add("VALDANEX_WALLSEC_TITLE_TXT", typeof(ShWallSecTitleText));
            Converts.Add("VALDANEX_WALLSEC_SCALE_TXT", typeof(ShWallSecScaleText));
            Converts.Add("VALDANEX_WALLSEC_BAR", typeof(ShWallSecRebar));
            Converts.Add("VALDANEX_WALLSEC_BZBAR_GUIDELINE", typeof(ShWallSecBZBarGuideLine));
            Converts.Add("VALDANEX_WALLSEC_BZBAR_TXT", typeof(ShWallSecBZRebarText));
            Converts.Add("VALDANEX_WALLSEC_BZBAR_LDR", typeof(ShWallSecBZRebarLeader));
            Converts.Add("VALDANEX_WALLSEC_HORBAR_CRSTIE", typeof(ShWallSecHorBarCrsTie));
            Converts.Add("VALDANEX_WALLSEC_BZBAR_CRSTIE", typeof(ShWallSecBZBarCrsTie));
            Converts.Add("VALDANEX_WALLSEC_COLUMN_CRSTIE", typeof(ShWallSecColumnCrsTie));
            Converts.Add("VALDANEX_WALLSEC_BAR_GUIDELINE", typeof(ShWallSecBarGuideLine));
            Converts.Add("VALDANEX_WALLSEC_BAR_TXT", typeof(ShWallSecBarText));
            Converts.Add("VALDANEX_WALLSEC_BAR_LDR", typeof(ShWallSecRebarLeader));
            Converts.Add("VALDANEX_WALLSEC_DIM", typeof(ShWallSecDim));
            Converts.Add("VALDANEX_WALLSEC_THICKDIM", typeof(ShWallSecThickDim));
            Converts.Add("VALDANEX_WALLSEC_HORBAR_LTXT", typeof(ShWallSecHorBarLText));


            #endregion

            #region List Of 

            #region General Part
            // General list-table names. Several position-text names for different element kinds
            // each get their own type here.
            Converts.Add("VALDANEX_LISTOFER_TITLE_TXT", typeof(ListTitleText));
            Converts.Add("VALDANEX_LISTOFER_TBL_BRDR", typeof(TableBody));
            Converts.Add("VALDANEX_LISTOFER_PHITITLE_TXT", typeof(ListPhiHeadlineText));
            Converts.Add("VALDANEX_LISTOFER_UNIT_TXT", typeof(ListUnitHeadlineText));
            Converts.Add("VALDANEX_LISTOFER_TBL_VERLINE", typeof(TableVerLine));
            Converts.Add("VALDANEX_LISTOFER_TBL_HORLINE", typeof(TableHorLine));
            Converts.Add("VALDANEX_LISTOFER_COLTITLE_TXT", typeof(ListHeadlineText));
            Converts.Add("VALDANEX_LISTOFER_CUTSHP_PLINE", typeof(TableCutShape));
            Converts.Add("VALDANEX_LISTOFER_CUTLENGTH_TXT", typeof(ListCutLenText));
            Converts.Add("VALDANEX_LISTOFER_CUTPOS_TXT", typeof(ListCutPosText));
            Converts.Add("VALDANEX_LISTOFER_SCRAP_TXT", typeof(ListScrapText));
            Converts.Add("VALDANEX_LISTOFER_NO_TXT", typeof(ListNoText));
            Converts.Add("VALDANEX_LISTOFER_SUBTITLE_TXT", typeof(ListSubText));
            Converts.Add("VALDANEX_LISTOFER_REQ_TXT", typeof(ListReqText));
            Converts.Add("VALDANEX_LISTOFER_WASTE_TXT", typeof(ListWasteText));
            Converts.Add("VALDANEX_LISTOFER_BEAM_POSTXT", typeof(TableBeamPosText));
            Converts.Add("VALDANEX_LISTOFER_BEAM_STIRR_POSTXT", typeof(TableBeamStirrPosText));
            Converts.Add("VALDANEX_LISTOFER_COLUMN_POSTXT", typeof(ColumnPosText));
            Converts.Add("VALDANEX_LISTOFER_COLUMN_STIRR_POSTXT", typeof(ColumnStirrupPosText));
            Converts.Add("VALDANEX_LISTOFER_WALL_POSTXT", typeof(TableWallPosText));
            Converts.Add("VALDANEX_LISTOFER_WALL_STIRR_POSTXT", typeof(TableWallStirrPosText));
            Converts.Add("VALDANEX_LISTOFER_STAIR_POSTXT", typeof(TableStairPosText));
            Converts.Add("VALDANEX_LISTOFER_POS_CIRCLE", typeof(ListPosCircle));
            Converts.Add("VALDANEX_LISTOFER_TBLPOS_TXT", typeof(TablePosText));
            Converts.Add("VALDANEX_LISTOFER_SHP_PLINE", typeof(TableBarShape));
            Converts.Add("VALDANEX_LISTOFER_SHP_LENTXT", typeof(TableShapeLenText));
            Converts.Add("VALDANEX_LISTOFER_PHI_TXT", typeof(TablePhiText));
            Converts.Add("VALDANEX_LISTOFER_L_TXT", typeof(TableLText));
            Converts.Add("VALDANEX_LISTOFER_W_TXT", typeof(TableWText));
            Converts.Add("VALDANEX_LISTOFER_TW_TXT", typeof(TableTWText));
            Converts.Add("VALDANEX_LISTOFER_SUMTITLE_TXT", typeof(TableSumtitleText));
            Converts.Add("VALDANEX_LISTOFER_SUM_TXT", typeof(TableSumText));
            Converts.Add("VALDANEX_LISTOFER_SHP_BLK", typeof(TableStirrupShapeBlock));
            Converts.Add("VALDANEX_LISTOFER_WALLSEC_STIRR_POSTXT", typeof(TableWallSecStirrPosText));
            Converts.Add("VALDANEX_LISTOFER_SPND_POSTXT", typeof(TableSpndPosText));
            Converts.Add("VALDANEX_LISTOFER_ADVFOND_POSTXT", typeof(FoundationPosText));
            // Both this name and the ADVFOND one before it create a FoundationPosText, so they
            // share setters and getters and differ only in the stored NAME.
            Converts.Add("VALDANEX_LISTOFER_FOUND_POSTXT", typeof(FoundationPosText));

            #endregion
            #region Joist
            // Joist list names, kept apart from the general list names by the JOIST part of the
            // key or by a separate type.
            Converts.Add("VALDANEX_LISTOFER_JOIST_TITLE_TXT", typeof(ListJoistTitleText));
            Converts.Add("VALDANEX_LISTOFER_GLOBAL_TXT", typeof(ListGlobalText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_DESCRIPT_TXT", typeof(ListJoistDescriptText));
            Converts.Add("VALDANEX_LISTOFER_LIVE_TXT", typeof(ListLiveText));
            Converts.Add("VALDANEX_LISTOFER_TYPEREBAR_TXT", typeof(ListTypeRebarText));
            Converts.Add("VALDANEX_LISTOFER_POSLENGTH_TXT", typeof(ListPosLengthText));
            Converts.Add("VALDANEX_LISTOFER_TOTALLENGTH_TXT", typeof(ListTotalLengthText));
            Converts.Add("VALDANEX_LISTOFER_UNITWEIGTH_TXT", typeof(ListUnitWeigthText));
            Converts.Add("VALDANEX_LISTOFER_TOTALWEIGTH_TXT", typeof(ListTotalWeigthText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_COLTITLE_TXT", typeof(ListJoistHeadlineText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_PHI_TXT", typeof(ListJoistPhiText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_TBLPOS_TXT", typeof(TableJoistPosText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_SUMTITLE_TXT", typeof(TableJoistSumtitleText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_SUM_TXT", typeof(TableJoistSumText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_L_TXT", typeof(TableJoistLText));
            Converts.Add("VALDANEX_LISTOFER_JOIST_NO_TXT", typeof(TableJoistNoText));
            #endregion

            #endregion

            #region Plan Axis
            // Plan axis names.
            Converts.Add("VALDANEX_PLANAXIS_CIRCLE", typeof(PlanAxisCircle));
            Converts.Add("VALDANEX_PLANAXIS_NAME_TXT", typeof(PlanAxisNameText));
            Converts.Add("VALDANEX_PLANAXIS_LINE", typeof(PlanAxisLine));
            Converts.Add("VALDANEX_PLANAXIS_DIM", typeof(PlanAxisDim));
            Converts.Add("VALDANEX_PLANAXIS_PLINE", typeof(PlanAxisPLine));
            Converts.Add("VALDANEX_PLANAXIS_JOIST_SYM", typeof(PlanAxisJoistSymbol));
            // Same type as the joist symbol name above; only the NAME entry, which ToObjectList
            // never rewrites, keeps the two styles apart.
            Converts.Add("VALDANEX_PLANAXIS_SLAB_SYM", typeof(PlanAxisJoistSymbol));
            Converts.Add("VALDANEX_PLANAXIS_BEAMTYP_TXT", typeof(PlanAxisBeamTypeText));
            Converts.Add("VALDANEX_PLANAXIS_BEAM_LINE", typeof(PlanAxisBeamLine));
            Converts.Add("VALDANEX_PLANAXIS_COLUMN_BLK", typeof(PlanAxisColBlock));
            Converts.Add("VALDANEX_PLANAXIS_COLSIZE_DIM", typeof(PlanAxisColSizeDim));
            Converts.Add("VALDANEX_PLANAXIS_COLTYP_TXT", typeof(PlanAxisColTypeText));
            Converts.Add("VALDANEX_PLANAXIS_BEAM_TITLETXT", typeof(PlanAxisBeamTitleText));
            Converts.Add("VALDANEX_PLANAXIS_COLUMN_TITLETXT", typeof(PlanAxisColTitleText));
            Converts.Add("VALDANEX_PLANAXIS_TIEBM", typeof(PlanAxisTieBeamLine));
            Converts.Add("VALDANEX_PLANAXIS_WALL", typeof(PlanAxisWall));
            Converts.Add("VALDANEX_PLANAXIS_WALLTYP_TXT", typeof(PlanAxisWallTypeText));
            #endregion




            #region Foundation

            // Foundation plan names, followed by the foundation section names.
            Converts.Add("VALDANEX_FOUND_POINT", typeof(FoundationPoint));
            Converts.Add("VALDANEX_FOUND_BEAM_LINE", typeof(FoundationBeamLine));
            Converts.Add("VALDANEX_FOUND_OPENING", typeof(FoundationOpening));
            Converts.Add("VALDANEX_FOUND_SLAB", typeof(FoundationSlab));
            Converts.Add("VALDANEX_FOUND_STRIP_PLINE", typeof(FoundationStrip));
            Converts.Add("VALDANEX_FOUND_TITLE_TXT", typeof(FoundationTitleText));
            Converts.Add("VALDANEX_FOUND_SCALE_TXT", typeof(FoundationScaleText));
            Converts.Add("VALDANEX_FOUND_WRN_TXT", typeof(FoundationWrnText));
            Converts.Add("VALDANEX_FOUND_MAINBAR_UP", typeof(FoundationMainBarTop));
            Converts.Add("VALDANEX_FOUND_MAINBAR_DN", typeof(FoundationMainBarBot));
            Converts.Add("VALDANEX_FOUND_MAINBAR_TXT", typeof(FoundationMainBarText));
            Converts.Add("VALDANEX_FOUND_MAINBAR_LDR", typeof(FoundationMainBarLeader));
            Converts.Add("VALDANEX_FOUND_ADDBAR_UP", typeof(FoundationAddedBarTop));
            Converts.Add("VALDANEX_FOUND_ADDBAR_DN", typeof(FoundationAddedBarBot));
            Converts.Add("VALDANEX_FOUND_ADDBAR_TXT", typeof(FoundationAddedBarText));
            Converts.Add("VALDANEX_FOUND_ADDBAR_LDR", typeof(FoundationAddedBarLeader));
            /*Section Found*/
            Converts.Add("VALDANEX_FOUND_SECBODY", typeof(FoundationSecBody));
            Converts.Add("VALDANEX_FOUND_MEGRBODY", typeof(FoundationMegrBody));
            Converts.Add("VALDANEX_FOUND_MEGRHATCH", typeof(FoundationMegrHatch));
            Converts.Add("VALDANEX_FOUND_SECHORBAR", typeof(FoundationSecHorBar));
            Converts.Add("VALDANEX_FOUND_SECBAR", typeof(FoundationSecBar));
            Converts.Add("VALDANEX_FOUND_SECMAINBAR_TXT", typeof(FoundationSecMainBarText));
            Converts.Add("VALDANEX_FOUND_SECBAR_LDR", typeof(FoundationSectionRebarLeader));
            Converts.Add("VALDANEX_FOUND_SECADDBAR_TXT", typeof(FoundationSecAddedBarText));
            Converts.Add("VALDANEX_FOUND_SEC_DIM", typeof(FoundationSectionDim));
            Converts.Add("VALDANEX_FOUND_SECTITLE_TXT", typeof(FoundationSecTitleText));
            Converts.Add("VALDANEX_FOUND_SECHSCALE_TXT", typeof(FoundationSecHorScaleText));
            Converts.Add("VALDANEX_FOUND_SECVSCALE_TXT", typeof(FoundationSecVerScaleText));
            Converts.Add("VALDANEX_FOUND_SECCLRDISTUP_TXT", typeof(FoundationSecClearDistUpText));
            Converts.Add("VALDANEX_FOUND_SECCLRDISTDN_TXT", typeof(FoundationSecClearDistDnText));
            Converts.Add("VALDANEX_FOUND_BAR_LTXT", typeof(FoundationBarLenText));
            Converts.Add("VALDANEX_FOUND_SEC_TXT", typeof(FoundationSecLineText));
            Converts.Add("VALDANEX_FOUND_SEC_SIGN", typeof(FoundationSecSign));


            #endregion

            #region ADVFOND

            // Advanced foundation names. Both the ADVFOND and the ADVFOUND prefixes appear, and
            // each spelling is its own key, because lookup matches the exact text.
            Converts.Add("VALDANEX_ADVFOND_PLAN_HATCH", typeof(AdvFoundationPlanHatch));
            Converts.Add("VALDANEX_ADVFOND_PLAN_BODY", typeof(AdvFoundationPlanSlabBody));
            Converts.Add("VALDANEX_ADVFOND_PLAN_COLUMN", typeof(AdvFoundationPlanColumnBody));
            Converts.Add("VALDANEX_ADVFOND_PLAN_WALL", typeof(AdvFoundationPlanWall));
            Converts.Add("VALDANEX_ADVFOND_PLAN_STRAPSBEAM", typeof(AdvFoundationPlanBeamLine));
            Converts.Add("VALDANEX_ADVFOND_PLAN_OPENING", typeof(AdvFoundationPlanOpening));
            Converts.Add("VALDANEX_ADVFOND_PLAN_LIFT", typeof(AdvFoundationPlanLiftBody));
            Converts.Add("VALDANEX_ADVFOND_PLAN_LIFTTEXT", typeof(AdvFoundationPlanLiftTitleText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_EXCAVATIONBORDER", typeof(AdvFoundationPlanOpeningOffset));
            Converts.Add("VALDANEX_ADVFOND_PLAN_DROP", typeof(AdvFoundationPlanDropBody));
            Converts.Add("VALDANEX_ADVFOND_PLAN_TITLETXT", typeof(AdvFoundationPlanTitleText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SUBTITLETXT", typeof(AdvFoundationPlanSubText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SCALETXT", typeof(AdvFoundationPlanScaleText));
            // Maps to the same type as the SCALETXT name above.
            Converts.Add("VALDANEX_ADVFOND_PLAN_LAYERTXT", typeof(AdvFoundationPlanScaleText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_MAINBAR", typeof(AdvFoundationMainBar));
            Converts.Add("VALDANEX_ADVFOND_PLAN_MAINBARTXT", typeof(AdvFoundationMainBarText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_MAINBAR_L_TXT", typeof(AdvFoundationMainBarLenText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_MAINBARLDR", typeof(AdvFoundationMainBarLeader));
            Converts.Add("VALDANEX_ADVFOND_PLAN_ADDBAR", typeof(AdvFoundationAddedBar));
            Converts.Add("VALDANEX_ADVFOND_PLAN_ADDBARTXT", typeof(AdvFoundationAddedBarText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_ADDBAR_L_TXT", typeof(AdvFoundationAddedBarLenText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_ADDBARLDR", typeof(AdvFoundationAddedBarLeader));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SHEARBARTXT", typeof(AdvFoundationShearBarText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SHEARBARLDR", typeof(AdvFoundationShearBarLeader));
            Converts.Add("VALDANEX_ADVFOND_PLAN_REBAR_EXTENSIONDIM", typeof(AdvFoundationRebarExtensionDim));
            Converts.Add("VALDANEX_ADVFOND_PLAN_ELEVATIONTXT", typeof(AdvFoundationPlanElevationText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_ELEVATIONSYMBOL", typeof(AdvFoundationPlanElevationSymbol));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SHEARZONE", typeof(AdvFoundationShearBarExtensionDim));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SHEAR_SANJ", typeof(AdvFoundationPlanShearBarCrossties));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SHEARBAR_CIRCLE", typeof(AdvFoundationPlanShearBars));
            Converts.Add("VALDANEX_ADVFOND_PLAN_SHEARBAR_LINE", typeof(AdvFoundationPlanShearBarGuideLine));
            Converts.Add("VALDANEX_ADVFOND_STRP_SANJ", typeof(AdvFoundationPunchDetailCrosstie));
            Converts.Add("VALDANEX_ADVFOND_STRP_RECT", typeof(AdvFoundationPunchDetailStirrup));
            Converts.Add("VALDANEX_ADVFOND_PUNCHPLAN_DETAIL_CIRCLE", typeof(AdvFoundationPlanPunchDetailCircle));
            Converts.Add("VALDANEX_ADVFOND_PUNCHPLAN_DETAIL_TEXT", typeof(AdvFoundationPlanPunchDetailText));
            Converts.Add("VALDANEX_ADVFOND_PUNCH_DETAIL_TITLETEXT", typeof(AdvFoundationPunchDetailTitleText));
            Converts.Add("VALDANEX_ADVFOND_PUNCH_DETAIL_SCALETEXT", typeof(AdvFoundationPunchDetailScaleText));
            Converts.Add("VALDANEX_ADVFOND_PUNCH_DETAIL_COLUMN", typeof(AdvFoundationPunchDetailColumnBody));
            Converts.Add("VALDANEX_ADVFOND_PUNCH_DETAIL_CRITICAREA", typeof(AdvFoundationPunchDetailCriticalArea));
            Converts.Add("VALDANEX_ADVFOND_PUNCHPLAN_STUDS", typeof(AdvFoundationPunchDetailStud));
            Converts.Add("VALDANEX_ADVFOND_PUNCHPLAN_RAILS", typeof(AdvFoundationPunchDetailRails));
            Converts.Add("VALDANEX_ADVFOND_PUNCH_STIRRUPS_TXT", typeof(AdvFoundationPunchDetailRebarText));
            Converts.Add("VALDANEX_ADVFOUND_PUNCH_DETAIL_DIM", typeof(AdvFoundationDetailDimension));
            Converts.Add("VALDANEX_ADVFOND_PUNCH_STIRRUPS_GUIDELINE", typeof(AdvFoundationPunchDetailGuideLine));

            /*Additional Block zone*/
            Converts.Add("VALDANEX_ADVFOND_PUNCHPLAN_MESSAGE", typeof(AdvFoundationPlanPunchMessage));


            /*Section Tube*/
            Converts.Add("VALDANEX_ADVFOND_SECTION_BODY", typeof(AdvFoundationSecBody));
            // Lean-concrete section names map to the AdvFoundationMegr* types.
            Converts.Add("VALDANEX_ADVFOND_SECTION_LEANCONC_BODY", typeof(AdvFoundationMegrBody));
            Converts.Add("VALDANEX_ADVFOND_SECTION_LEANCONC_HATCH", typeof(AdvFoundationMegrHatch));
            Converts.Add("VALDANEX_ADVFOUND_SECTION_DIM", typeof(AdvFoundationSectionDim));
            Converts.Add("VALDANEX_ADVFOND_SECTION_HORBAR", typeof(AdvFoundationSecHorBar));
            Converts.Add("VALDANEX_ADVFOND_SECTION_MAINBAR", typeof(AdvFoundationSecBar));
            Converts.Add("VALDANEX_ADVFOND_SECTION_ADDBAR", typeof(AdvFoundationSecAddedBar));
            Converts.Add("VALDANEX_ADVFOND_SECTION_SIGN", typeof(AdvFoundationSecSign));
            Converts.Add("VALDANEX_ADVFOND_SECTION_TXT", typeof(AdvFoundationSecLineText));
            Converts.Add("VALDANEX_ADVFOND_SECTION_TITLE_TEXT", typeof(AdvFoundationSecTitleText));
            Converts.Add("VALDANEX_ADVFOND_SECTION_SCALE_TEXT", typeof(AdvFoundationSectionScaleText));
            Converts.Add("VALDANEX_ADVFOND_SECTION_MAINBARLDR", typeof(AdvFoundationSectionRebarLeader));
            Converts.Add("VALDANEX_ADVFOND_SECTION_HORBAR_LDR", typeof(AdvFoundationSectionHorRebarLeader));
            Converts.Add("VALDANEX_ADVFOND_SECTION_LIFTBARLDR", typeof(AdvFoundationSectionLiftRebarLeader));
            Converts.Add("VALDANEX_ADVFOND_SECTION_WALLBARLDR", typeof(AdvFoundationSectionWallRebarLeader));
            Converts.Add("VALDANEX_ADVFOND_SECTION_DROPBARLDR", typeof(AdvFoundationSectionDropRebarLeader));
            Converts.Add("VALDANEX_ADVFOND_SECTION_EARTHHATCH", typeof(AdvFoundationGroundHatch));
            Converts.Add("VALDANEX_ADVFOND_SECTION_ELEVATION_LDR", typeof(AdvFoundationSectionElevationLeader));
            Converts.Add("VALDANEX_ADVFOND_SECTION_ELEVATION_LINE", typeof(AdvFoundationElevLine));
            Converts.Add("VALDANEX_ADVFOND_SECTION_ELEVATION_TXT", typeof(AdvFoundationSecElevText));
            Converts.Add("VALDANEX_ADVFOND_SECTION_CLEARDIST_TXT", typeof(AdvFoundationSecClearDistDnText));
            Converts.Add("VALDANEX_ADVFOND_SECTION_REBARZONE_TXT", typeof(AdvFoundationSecRebarZone));
            Converts.Add("VALDANEX_ADVFOUND_SECTION_BREAK_LINE", typeof(AdvFoundationBreakLine));
            /*Plan Beam Rebar*/
            Converts.Add("VALDANEX_ADVFOND_PLAN_BEAM_BODY", typeof(AdvFoundationPlanBeamBody));

            /*Plan Leader Rebar*/

            Converts.Add("VALDANEX_ADVFOND_PLAN_LIFTBARLDR", typeof(AdvFoundationLiftRebarLeader));
            Converts.Add("VALDANEX_ADVFOND_PLAN_CORNERBARLDR", typeof(AdvFoundationCornerRebarLeader));
            Converts.Add("VALDANEX_ADVFOND_PLAN_DROPBARLDR", typeof(AdvFoundationDropRebarLeader));
            //FORMING PLAN LEADER
            Converts.Add("VALDANEX_ADVFOND_FORMINGPLAN_XY_LOCATIONLDR", typeof(AdvFoundationLocationLeader));

            /*Plan Column Body*/
            Converts.Add("VALDANEX_ADVFOND_PLAN_COLUMN_HATCH", typeof(AdvFoundationColumnHatch));

            /*Plan Lift Rebar*/
            Converts.Add("VALDANEX_ADVFOND_PLAN_LIFTBAR", typeof(AdvFoundationLiftBar));
            Converts.Add("VALDANEX_ADVFOND_PLAN_CORNERBAR", typeof(AdvFoundationCornerBar));
            Converts.Add("VALDANEX_ADVFOND_PLAN_LIFT_OUT", typeof(AdvFoundationLiftBodyOut));


            Converts.Add("VALDANEX_ADVFOND_SECTION_AXE_NAME_TEXT", typeof(AdvFoundationSectionAxeNameText));
            Converts.Add("VALDANEX_ADVFOND_SECTION_AXE_LINE", typeof(AdvFoundationSectionAxeLine));
            Converts.Add("VALDANEX_ADVFOND_SECTION_AXE_CIRCLE", typeof(AdvFoundationSectionAxeCircle));

            //FORMING PLAN DIMENSION
            Converts.Add("VALDANEX_ADVFOUND_FORMINGPLAN_DIMENSION", typeof(AdvFoundationForminPlanDim));
            Converts.Add("VALDANEX_ADVFOND_FORMINGPLAN_XY_ORIGIN", typeof(AdvFoundationForminPlanOrigin));
            Converts.Add("VALDANEX_ADVFOND_FORMINGPLAN_XY_LOCATIONTXT", typeof(AdvFoundationForminPlanLocation));

            /*Plan Lift L_TXT*/
            Converts.Add("VALDANEX_ADVFOND_PLAN_LIFTBAR_L_TXT", typeof(AdvFoundationLiftBarLenText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_CORNERBAR_L_TXT", typeof(AdvFoundationCornerBarLenText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_DROPBAR_L_TXT", typeof(AdvFoundationDropBarLenText));
            /*Plan Lift _TEXT*/
            Converts.Add("VALDANEX_ADVFOND_PLAN_LIFTBARTXT", typeof(AdvFoundationLiftBarText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_CORNERBARTXT", typeof(AdvFoundationCornerBarText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_DROPBARTXT", typeof(AdvFoundationDropBarText));
            /*Section Added Title*/
            Converts.Add("VALDANEX_ADVFOND_SECTION_ADDED_TXT", typeof(AdvFoundationSecAddedText));
            /*Section MAIN REBAR DIMENSION*/
            Converts.Add("VALDANEX_ADVFOND_SECTION_REBARZONE_DIMENSION", typeof(AdvFoundationSecMainRebarDim));
            /*Plan View 3D*/
            Converts.Add("VALDANEX_ADVFOND_3DPLAN", typeof(AdvFoundationPlan3DView));
            /*Adavance Found Dim*/
            Converts.Add("VALDANEX_ADVFOUND_PLAN_FOOTINGDIM", typeof(AdvFoundationDimension));
            //STRAP BOX
            Converts.Add("VALDANEX_ADVFOND_PLAN_STRAPSBEAMSIZE", typeof(AdvFoundationPlanStrapBeamSizeText));
            Converts.Add("VALDANEX_ADVFOND_PLAN_STRAP_STIRRUP_ZONE", typeof(AdvFoundationPlanStrapStirrupZone));
            Converts.Add("VALDANEX_ADVFOND_STRAP_STIRRUPS_TXT", typeof(AdvFoundationPlanStrapBeamStirrupText));
            Converts.Add("VALDANEX_ADVFOND_STRAP_STIRRUPS_LINE", typeof(AdvFoundationPlanStrapStirrup));

            #endregion

            #region OTHER PARTS
            // Last group. A name missing from every group makes ToSettingEntity return null; there
            // is no generic fallback type.
            Converts.Add("VALDANEX_OTHER_BAR", typeof(OtherRebar));
            Converts.Add("VALDANEX_OTHER_BAR_TXT", typeof(OtherRebarText));
            Converts.Add("VALDANEX_OTHER_BAR_L", typeof(OtherRebarLengthText));
            Converts.Add("VALDANEX_OTHER_BAR_LDR", typeof(OtherRebarLeader));
            #endregion
            // Created after the table is complete; it has no link to Converts and is never
            // replaced.
            CommonSetting = new CommonSetting();
        }

        /// <summary>
        /// Builds an entity from entries shaped like [key, value]. Returns null for a null source,
        /// an unknown or differently cased NAME, an abstract type, a type that does not implement
        /// ISettingEntity, or any exception thrown before the entity exists. An exception while
        /// values are being applied is also swallowed. In that case the already created entity is
        /// returned with only the earlier keys applied.
        /// </summary>
        public static ISettingEntity ToSettingEntity(this List<object> source, Document document)
        {
            // Stays null on every path that fails before an instance is created.
            ISettingEntity result = null;
            if (source != null)
            {
                // The catch covers the whole conversion: bad entry shapes, a failed NAME lookup,
                // constructor failures and exceptions from the reflected setters all end the work
                // silently.
                try
                {
                    // Copies every entry into a fresh two-item list. Neither this method nor a
                    // later ToObjectList on the result changes the caller's inner lists; only the
                    // value objects are shared.
                    List<object> list = new List<object>();
                    // Each element is cast to List<object>. An element of any other type throws
                    // InvalidCastException, which the catch turns into a null result.
                    foreach (List<object> current in source)
                    {
                        List<object> pair = new List<object>();
                        // The key is upper-cased, so ("name", x) becomes ("NAME", x). The NAME
                        // test below and the VariableName comparisons in the reflected lookups
                        // match only upper-case text. ElementAt(0) throws on an empty entry, which
                        // aborts the whole conversion and yields null.
                        pair.Add(current.ElementAt(0).ToString().ToUpper());
                        // A missing value becomes null, so ("K") turns into ("K", null). Any items
                        // after the second are dropped.
                        pair.Add(current.ElementAtOrDefault(1));
                        list.Add(pair);
                    }
                    // From here on, every lookup and the stored SourceList use the normalized
                    // copy.
                    source = list;
                    // The NAME entry's value, as text, selects the type; if the lookup gives null,
                    // ToString throws and the result is null. For
                    // [("name","VALDANEX_BEAM_WARN"),("k",5)] the copy is
                    // [("NAME","VALDANEX_BEAM_WARN"),("K",5)]. If Assoc returns the value paired
                    // with NAME, the chosen type is BeamTextWarning.
                    string name = LispExtention.Assoc(source, "NAME").ToString();
                    // Only the keys are upper-cased, not the NAME value. The default comparer is
                    // ordinal and case-sensitive, so a style named "valdanex_beam_warn" finds no
                    // type and yields null.
                    if (Converts.Keys.Contains(name))
                    {
                        Type type = Converts[name];
                        // Activator.CreateInstance throws on an abstract type; this check returns
                        // null without going through the catch.
                        if (!type.IsAbstract)
                        {
                            // Returns null when the type does not implement ISettingEntity; the
                            // check below then leaves the result null and no setter runs.
                            result = createISettingEntityInstance(document, type, source);
                            if (result != null)
                            {
                                // The normalized list is kept on the entity. ToObjectList later
                                // writes current values back into these same pairs, including
                                // pairs whose keys no setter handled.
                                result.SourceList = source;
                                // Entries are applied in list order, so if a key appears twice,
                                // both values go through the setter and the later one is applied
                                // last.
                                foreach (List<object> entry in source)
                                {
                                    object obj = entry.ElementAtOrDefault(0);
                                    // After normalization the key is a string, so this null test
                                    // matters only if a key's ToString returned null.
                                    if (obj != null)
                                    {
                                        string text = obj.ToString();
                                        // NAME has already chosen the type and is never passed to
                                        // a setter.
                                        if (!(text == "NAME"))
                                        {
                                            object value = entry.ElementAtOrDefault(1);
                                            // The entity's own type is searched first, so a
                                            // type-specific setter for a key wins over the
                                            // CommonSetting one. GetMethods() without
                                            // FlattenHierarchy leaves out public static methods
                                            // declared on base types, and the call below passes a
                                            // null target. So a setter runs only if it is a public
                                            // static method declared on the concrete type or on
                                            // CommonSetting.
                                            MethodInfo settingMethod = result.GetSettingMethod(text);
                                            // Keys with no setter on either type are skipped
                                            // without error but stay in SourceList; HANDLE is
                                            // treated like any other key here.
                                            if (settingMethod == null)
                                                settingMethod = CommonSetting.GetSettingMethod(text);
                                            // Setters take (entity, value); for ("K", 5) the call
                                            // is Method(result, 5). The value is passed as stored,
                                            // so a value Invoke cannot bind to the parameter type
                                            // throws. That exception, like a
                                            // TargetInvocationException from inside the setter,
                                            // lands in the catch and leaves the remaining keys
                                            // unapplied.
                                            if (settingMethod != null)
                                                settingMethod.Invoke(null, new object[]
                                                {
                                                    result,
                                                    value
                                                });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            // Null, a fully configured entity, or a partly configured one if a setter threw
            // partway through.
            return result;
        }
        /// <summary>
        /// Reads current values out of an entity and writes them into its stored SourceList in
        /// place. The returned list is that same SourceList object, so the entity sees the updates
        /// too. Unlike ToSettingEntity there is no catch: a null source or SourceList, an ambiguous
        /// method lookup or a throwing getter reaches the caller.
        /// </summary>
        public static List<object> ToObjectList(this ISettingEntity source)
        {
            List<object> sourceList = source.SourceList;
            // The same List<object> cast applies; entries built by ToSettingEntity already satisfy
            // it.
            foreach (List<object> current in sourceList)
            {
                // An empty entry yields null here and is skipped rather than throwing.
                object obj = current.ElementAtOrDefault(0);
                if (obj != null)
                {
                    string text = obj.ToString();
                    // NAME is left untouched, so the style keeps the name it was loaded with. The
                    // comparison is exact, so a lower-case "name" key would not be skipped;
                    // ToSettingEntity's upper-casing rules that out for the lists it builds.
                    if (!(text == "NAME"))
                    {
                        object value = null;
                        // Same search order as in ToSettingEntity: the concrete type first, then
                        // CommonSetting, matched on GettingMethod attributes and limited to public
                        // static methods declared on that type.
                        MethodInfo gettingMethod = source.GetGettingMethod(text);
                        if (gettingMethod == null)
                            gettingMethod = CommonSetting.GetGettingMethod(text);
                        // Getters take the entity as their only argument and return the value to
                        // store.
                        if (gettingMethod != null)
                            value = gettingMethod.Invoke(null, new object[]
                            {
                                source
                            });
                        // A null return leaves the loaded value in place, so a getter cannot clear
                        // an entry to null. Keys without any getter also keep whatever was loaded.
                        if (value != null)
                        {
                            // Entries built by ToSettingEntity always have two items, so only a
                            // one-item entry reaches Insert, which puts the value at index 1. Any
                            // longer entry has index 1 overwritten; for example, ("K", 5) becomes
                            // ("K", 7) when the getter returns 7.
                            if (current.Count < 2)
                                current.Insert(1, value);
                            else
                                current[1] = value;
                        }
                    }
                }
            }
            // Same reference as source.SourceList, not a copy.
            return sourceList;
        }
        
        /// <summary>
        /// Finds the public method on source's runtime type that carries a GettingMethod attribute
        /// whose VariableName equals variableName, using ordinal, case-sensitive comparison.
        /// Returns null when none matches. The outer SingleOrDefault throws
        /// InvalidOperationException when two methods match, and the inner one throws when a single
        /// method has two matching attributes. The scan runs again for every key on every call.
        /// </summary>
        private static MethodInfo GetGettingMethod(this object source, string variableName)
        {
            // GetMethods() returns public instance and static methods, including inherited
            // instance methods but not inherited static ones; non-public methods are never
            // considered.
            MethodInfo methodInfo = source.GetType().GetMethods().SingleOrDefault(delegate (MethodInfo m)
            {
                // With inherit true, an override also reports attributes from its base
                // declaration. Only GettingMethod attributes or subclasses of it are returned, so
                // the as-cast below never yields null.
                IEnumerable<object> customAttributes = m.GetCustomAttributes(typeof(GettingMethod), true);
                // True when exactly one of this method's attributes names the key, false when none
                // does.
                return customAttributes.SingleOrDefault((object a) => (a as GettingMethod).VariableName == variableName) != null;
            });
            return methodInfo;
        }
        /// <summary>
        /// Mirror of GetGettingMethod for SettingMethod attributes, with the same rules: ordinal
        /// key match, null when absent, and InvalidOperationException when two public methods, or
        /// two attributes on one method, claim the same key. In ToSettingEntity that exception is
        /// swallowed and ends the apply loop.
        /// </summary>
        private static MethodInfo GetSettingMethod(this object source, string variableName)
        {
            // Same public instance-plus-static search as the getter lookup, so a static setter
            // declared only on a base type is not found.
            MethodInfo methodInfo = source.GetType().GetMethods().SingleOrDefault(delegate (MethodInfo m)
            {
                IEnumerable<object> customAttributes = m.GetCustomAttributes(typeof(SettingMethod), true);
                return customAttributes.SingleOrDefault((object a) => (a as SettingMethod).VariableName == variableName) != null;
            });
            return methodInfo;
        }
        /// <summary>
        /// Creates an instance of the type and, for Block entities, attaches a block from the
        /// document named by the HANDLE entry. It runs before any setter, so setters already see
        /// the reference.
        /// </summary>
        private static ISettingEntity createISettingEntityInstance(Document document, Type type, List<object> source)
        {
            // CreateInstance needs a public parameterless constructor and throws otherwise; the
            // caller's catch turns that into null. The as-cast gives null for a type that does not
            // implement ISettingEntity, and that null skips the Block branch and is returned.
            ISettingEntity entity = (Activator.CreateInstance(type)) as ISettingEntity;
            // Only entities that derive from Block use the HANDLE entry here. Other types ignore
            // it at this point, though it still goes through the setter search later.
            if (entity as Block != null)
            {
                Block block = entity as Block;
                // Read from the normalized list, whose keys are already upper-case. If the lookup
                // gives null, ToString throws and the caller returns null.
                string handle = LispExtention.Assoc(source, "HANDLE").ToString();
                if (handle != null)
                {
                    // When no block is found for the handle, the entity is returned with no
                    // reference set and configuration continues normally.
                    var foundBlock = document.Database.Get<Block>(handle);
                    if (foundBlock != null)
                    {
                        // SetRefrence receives what Copy<Block>() returns, not the block object
                        // obtained from the database.
                        var copy = foundBlock.Copy<Block>();
                        block.SetRefrence(copy);
                    }
                }
            }
            // May be null for a type that does not implement ISettingEntity; ToSettingEntity then
            // stops before storing SourceList.
            return entity;
        }
    }
}
