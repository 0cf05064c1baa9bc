/*
 * String keys under the VALDANEX prefix, each made of upper-case segments joined by underscores.
 * All but Separator and Valdanex begin with the Listofer value, and all but those two and Listofer
 * itself add further segments that name a table part: the title, column titles, border, horizontal
 * and vertical lines, and a range of text cells for joists, positions, lengths, weights and
 * summaries.
 */
namespace NorreLia.Application.Setting
{
	public class XDataKeys
	{
		/// <summary>
		/// Matches the underscore used inside every key below; for example, Valdanex + Separator +
		/// "LISTOFER" gives the value of Listofer.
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
