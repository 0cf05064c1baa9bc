using NorreLia.Application;
using NorreLia.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
	public static class QuarelixHelp
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string htmlurl)
		{
			string filedir = "";
			// Picks the help file by product; any product other than VALDANEX gets the SPIDER
			// file.
			if (Valdanex.ProductName == Products.VALDANEX) filedir = "Help\\VALDANEX Help.chm";
			else filedir = "Help\\SPIDER Help.chm";

			var productname = Valdanex.ProductName.GetStringValue();
			// The path is joined by plain concatenation, so Valdanex.Path must end with a
			// separator.
			if (System.IO.File.Exists(Valdanex.Path + filedir))
			{
				// Opens the contents view first, then jumps to the requested topic within the same
				// file.
				Help.ShowHelp(null, Valdanex.Path + filedir, HelpNavigator.TableOfContents);
				Help.ShowHelp(null, Valdanex.Path + filedir, htmlurl); //jump to
			}
			else
				MessageBox.Show(productname + " Help.chm not found.",productname+" Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

	}
}
