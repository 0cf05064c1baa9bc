using System.Windows.Forms;
using NorreLia.Enum;
using NorreLia.DataSet;

namespace NorreLia.UserInterface
{
	/// <summary>
	/// A base control for buttons.
	/// </summary>
	public class Button : System.Windows.Forms.Button
	{
		/// <summary>
		/// All standard dialog buttons derive from this type.
		/// </summary>
		public Button()
		  : base()
		{
		}
	}
}
