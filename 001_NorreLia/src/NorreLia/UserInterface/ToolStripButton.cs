/*
 * Derives from the WinForms ToolStripButton with only a parameterless constructor, so it behaves
 * exactly like the base button.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace NorreLia.UserInterface
{
	public class ToolStripButton : System.Windows.Forms.ToolStripButton
	{
		#region Fields

		#endregion
		#region Constructors

		#region ToolStripButton Methods

		public ToolStripButton()
		{
		}

		#endregion
		#endregion

		#region Properties

		#endregion
		#region Methods
		
		#region Overrides
		
		#endregion
		#endregion
	}
}
