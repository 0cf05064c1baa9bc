using System.ServiceProcess;

namespace NorreLia.Commands
{
	/// <summary>
	/// Result holder for a licence-key driver call: data bytes plus status code.
	/// </summary>
	internal class SafeNetDrv
	{
		public byte[] Data;

		public uint status;
	}
}
