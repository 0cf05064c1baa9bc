/*
 * Derives from the WinForms TableLayoutPanel and adds nothing beyond a parameterless constructor.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
	public class TableLayoutPanel : System.Windows.Forms.TableLayoutPanel
	{
		#region Constructors

		#region TableLayoutPanel Methods

		public TableLayoutPanel()
		{
		}

		#endregion
		#endregion
	}
}
