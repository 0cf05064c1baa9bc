/*
 * Shows a fixed "More info" dialog with one of two explanation labels, picked by the constructor
 * flag, and closes it from its Close button.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface.Miscellaneous
{
	public partial class Form_MoreInfo : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Form_MoreInfo(bool message2019)
		{
			InitializeComponent();
			if (message2019)
				lbl_Message2019.Visible = true;
			else
				lbl_message.Visible = true;
		}

	    [MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_Close_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
