/*
 * Holds string constants: Consts supplies property grid category names, display names, a
 * description and a unit symbol, and XDataKeys supplies key strings. They are const because values
 * such as Unit, Length and LengthUnitDescription are passed to attributes, which accept only
 * compile-time constants. Changing one changes the text or grouping wherever it is used.
 */
namespace NorreLia.Application.Setting
{
    public class Consts
    {
        /// <summary>
        /// These are category and display names; in the LengthUnit properties, Unit groups the
        /// property and Length titles it.
        /// </summary>
        public const string Drawing = "Drawing";
        public const string Dimension = "Dimension";
        public const string Polyline = "Polyline";
        public const string Text = "Text";
        public const string Geometry = "Geometry";
        public const string Unit = "Unit";
        public const string Length = "Length";
        public const string Pattern = "Pattern";
        public const string m = "m";

        public const string LengthUnitDescription = "Edit length unit of entity";
    }

    public class XDataKeys
    {
        /// <summary>
        /// Every key below is built from Valdanex followed by this Separator and further parts
        /// joined by the same character, and every key after Listofer begins with Listofer plus
        /// Separator.
        /// </summary>
        public const string Separator = "_";
        public const string Valdanex = "VALDANEX";
        public const string TableTitle = "VALDANEX_LISTOFER_TITLE_TXT";
        public const string TableHeaderText = "VALDANEX_LISTOFER_COLTITLE_TXT";
        public const string Listofer = "VALDANEX_LISTOFER";
        public const string TableBorder = "VALDANEX_LISTOFER_TBL_BRDR";
        public const string TableRow = "VALDANEX_LISTOFER_TBL_HORLINE";
        public const string TableColumn = "VALDANEX_LISTOFER_TBL_VERLINE";
        public const string TableJoistTitle = "VALDANEX_LISTOFER_JOIST_TITLE_TXT";
        public const string TableJoistHeaderText = "VALDANEX_LISTOFER_JOIST_COLTITLE_TXT";
        public const string TableSummaryText = "VALDANEX_LISTOFER_SUMMARY_TXT";
        public const string TableGlobalText = "VALDANEX_LISTOFER_GLOBAL_TXT";
        public const string TableJoistNumText = "VALDANEX_LISTOFER_JOIST_NO_TXT";
        public const string TableJoistPosText = "VALDANEX_LISTOFER_JOIST_TBLPOS_TXT";
        public const string TableLiveText = "VALDANEX_LISTOFER_LIVE_TXT";
        public const string TableJLenText = "VALDANEX_LISTOFER_JOIST_L_TXT";
        public const string TableTRebarText = "VALDANEX_LISTOFER_TYPEREBAR_TXT";
        public const string TableJoistPhiText = "VALDANEX_LISTOFER_JOIST_PHI_TXT";
        public const string TableJoistLText = "VALDANEX_LISTOFER_JOIST_L_TXT";
        public const string TablePLenText = "VALDANEX_LISTOFER_POSLENGTH_TXT";
        public const string TableTLenText = "VALDANEX_LISTOFER_TOTALLENGTH_TXT";
        public const string TableUWText = "VALDANEX_LISTOFER_UNITWEIGTH_TXT";
        public const string TableTWText = "VALDANEX_LISTOFER_TOTALWEIGTH_TXT";
        public const string TableJoistSumTitleText = "VALDANEX_LISTOFER_JOIST_SUMTITLE_TXT";
        public const string TableJoistSumText = "VALDANEX_LISTOFER_JOIST_SUM_TXT";
        public const string TableJoistDescription = "VALDANEX_LISTOFER_JOIST_DESCRIPT_TXT";
    }

}
