/*
 * Control that records which ToolPalette it belongs to; the setter is internal, so only code in
 * this assembly, such as ToolPalette.Add, assigns it.
 */
namespace NorreLia.UserInterface
{
	public class ToolPaletteUserControl : UserControl
	{
		#region Fields

		private ToolPalette toolPalette;

		#endregion
		#region Constructors

		#region ToolPaletteUserControl Methods

		public ToolPaletteUserControl()
		{
		}

		#endregion
		#endregion

		#region Properties

		public ToolPalette ToolPalette
		{
			get { return toolPalette; }
			internal set { toolPalette = value; }
		}

		#endregion
	}
}
