/*
 * Exposes message keys as read-only properties; only the not-loaded key gets the product name
 * prepended, with no separator.
 */
using System.Windows.Forms;

using Autodesk.AutoCAD.GraphicsInterface;

namespace NorreLia.Application
{
	public class Quarelix90Messages
	{
		public  Quarelix90Messages() {}

		#region Properties
		public string NotLoaded
		{
			get { return Valdanex.ProductName + "quarelix90System.NotLoaded"; }
		}

		public string KeyErrorReadData
		{
			get { return "quarelix90System.KeyErrorReadData"; }
		}
		#endregion
	}
}
