/*
 * String constants for the xdata names of frames, floors, joists, decks and walls. Each value
 * equals its identifier except DESIGN_MODE, whose value ends in an underscore so a mode value can
 * be appended to it. Column.cs reads COLUMN and NOPLOT from here. Building.XDataKeys lists most of
 * the same names as separate literals.
 */
namespace LanraRix.Views
{
    /// <summary>
    /// The values are raw text. Column.cs passes NOPLOT through Building.GetName before using it as
    /// a key, but stores COLUMN unchanged as a value.
    /// </summary>
    public class XDataConsts
    {
        #region ' Body XDatas '
        public const string DRAWINGS         = "DRAWINGS";
        public const string JNT_ID           = "JNT_ID";
        /// <summary>
        /// The trailing underscore makes this a prefix: appending CHECK or DESIGN gives the text of
        /// DESIGN_MODE_CHECK or DESIGN_MODE_DESIGN.
        /// </summary>
        public const string DESIGN_MODE      = "DESIGN_MODE_";
        public const string NODESIGN         = "NODESIGN";

        /// <summary>
        /// BEAM, COLUMN and BRACE have no literal in Building.XDataKeys. Column.cs stores COLUMN as
        /// the value of the FR_COLUMN key.
        /// </summary>
        public const string BEAM             = "BEAM";
        public const string COLUMN           = "COLUMN";
        public const string BRACE            = "BRACE";

        public const string SAP              = "SAP";
        public const string JST              = "JST";
        public const string SEC_OFFSETI      = "SEC_OFFSETI";
        public const string SEC_OFFSETJ      = "SEC_OFFSETJ";
        public const string SEC_CARDINALPT   = "SEC_CARDINALPT";
        public const string SEC_SHAPE        = "SEC_SHAPE";
        public const string FC               = "FC";
        /// <summary>
        /// Column.cs writes Fy from the edge or longitudinal bars and Fys from the confinement
        /// bars, both converted with ConvertToKgCm.
        /// </summary>
        public const string Fy               = "Fy";
        public const string Fys              = "Fys";
        public const string COVER_TOP        = "COVER_TOP";
        public const string COVER_BOTTOM     = "COVER_BOTTOM";
        public const string SIZE_LEN         = "SIZE_LEN";
        public const string SIZE_BH          = "SIZE_BH";
        public const string FR_SECIDI        = "FR_SECIDI";
        public const string FR_BEAM          = "FR_BEAM";
        public const string FR_COLUMN        = "FR_COLUMN";
        public const string FR_BRACE         = "FR_BRACE";
        public const string FR_STORY         = "FR_STORY";
        public const string FR_ID            = "FR_ID";
        public const string CONCRETE         = "CONCRETE";
        public const string LP_VN            = "LP_VN";
        public const string DESIGN_MODE_CHECK = "DESIGN_MODE_CHECK";
        public const string DESIGN_MODE_DESIGN = "DESIGN_MODE_DESIGN";
        public const string DESIGN           = "DESIGN";
        public const string CHECK            = "CHECK";
        public const string COVER            = "COVER";
        public const string PATTERN          = "PATTERN";
        public const string AUTOSELECTLIST   = "AUTOSELECTLIST";
        /// <summary>
        /// Column.cs writes NOPLOT in place of all section data when the section is unknown or
        /// nonprismatic.
        /// </summary>
        public const string NOPLOT           = "NOPLOT";

        /// <summary>
        /// Floor names use the SLB, SLAB_ and FLOOR_ prefixes and include eight FLOOR_LOAD_
        /// entries.
        /// </summary>
        public const string SLB_BOUNDARY     = "SLB_BOUNDARY";
        public const string FLOOR_HANDLE     = "FLOOR_HANDLE";
        public const string SLB              = "SLB";
        public const string SLAB_SLABDEPTH   = "SLAB_SLABDEPTH";
        public const string LL               = "LL";
        public const string FLOOR_TYPE       = "FLOOR_TYPE";
        public const string FLOOR_SECNAME    = "FLOOR_SECNAME";
        public const string FLOOR_W          = "FLOOR_W";
        public const string FLOOR_FC         = "FLOOR_FC";
        public const string FLOOR_FY         = "FLOOR_FY";
        public const string FLOOR_FYS        = "FLOOR_FYS";
        public const string FLOOR_LOAD_DEAD  = "FLOOR_LOAD_DEAD";
        public const string FLOOR_LOAD_LIVE  = "FLOOR_LOAD_LIVE";
        public const string FLOOR_LOAD_REDUCELIVE  = "FLOOR_LOAD_REDUCELIVE";
        public const string FLOOR_LOAD_ROOFLIVE  = "FLOOR_LOAD_ROOFLIVE";
        public const string FLOOR_LOAD_SUPERDEAD  = "FLOOR_LOAD_SUPERDEAD";
        public const string FLOOR_LOAD_SNOW  = "FLOOR_LOAD_SNOW";
        public const string FLOOR_LOAD_OTHER  = "FLOOR_LOAD_OTHER";
        public const string FLOOR_LOAD_SEISMIC  = "FLOOR_LOAD_SEISMIC";
        /// <summary>
        /// SLB_handle and JST_handle keep a lowercase suffix in both identifier and value, unlike
        /// FLOOR_HANDLE.
        /// </summary>
        public const string SLB_handle  = "SLB_handle";

        /// <summary>
        /// Joist and deck names use the JST and DECK_ prefixes, with FR_EL kept in the same group.
        /// </summary>
        public const string JST_BOUNDARY     = "JST_BOUNDARY";
        public const string FR_EL            = "FR_EL";
        public const string DECK_TYPE        = "DECK_TYPE";

        public const string DECK_SLABDEPTH   = "DECK_SLABDEPTH";
        public const string DECK_RIBDEPTH    = "DECK_RIBDEPTH";
        public const string DECK_RIBWIDTH    = "DECK_RIBWIDTH";
        public const string DECK_RIBSPACING  = "DECK_RIBSPACING";
        public const string DECK_WEIGHT      = "DECK_WEIGHT";
        public const string JST_ANGLE        = "JST_ANGLE";
        public const string JST_handle       = "JST_handle";

        /// <summary>
        /// Per-name pier and spandrel keys are not defined here; Building builds them from the
        /// PIER_ and SPANDREL_ prefixes.
        /// </summary>
        public const string WALL             = "WALL";
        public const string WALL_STORY       = "WALL_STORY";
        public const string WALL_PIER        = "WALL_PIER";
        public const string WALL_CENTCOORD   = "WALL_CENTCOORD";
        public const string WALL_SECIDI      = "WALL_SECIDI";
        public const string WALL_HEIGHT      = "WALL_HEIGHT";
        public const string WALL_THICKNESS   = "WALL_THICKNESS";
        public const string WALL_ID          = "WALL_ID";
        public const string WALL_PIERTYPE    = "WALL_PIERTYPE";
        public const string WALL_CLEARCOVER  = "WALL_CLEARCOVER";
        public const string WALL_ENDCORNERBAR= "WALL_ENDCORNERBAR";
        public const string WALL_EDGESPACING = "WALL_EDGESPACING";
        public const string WALL_EDGEBAR     = "WALL_EDGEBAR";
        public const string WALL_SECBOT      = "WALL_SECBOT";
        public const string WALL_SECTOP      = "WALL_SECTOP";
        public const string WALL_SPANDREL    = "WALL_SPANDREL";
        #endregion
    }
}
