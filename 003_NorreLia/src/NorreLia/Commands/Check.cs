using System.Windows.Forms;
using FlxClientCommon;
using FlxLicensingClient;

namespace NorreLia.Commands
{
    /// <summary>
    /// Licence check through the licence server (EnumDongleTypes.Flexera): the server is asked for
    /// the rights of the serial on behalf of the user. Only the server's grant passes; a refusal is
    /// shown to the user and the check answers false.
    /// </summary>
    internal static class Check
    {
        /// <param name="server">The licence server; empty for the client's default one.</param>
        /// <param name="feature">The feature asked for; empty for the serial's own rights.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Do(string serial, string server, string username, string password, string feature)
        {
            var request = new CapabilityRequest { RightsId = serial, UserName = username, Password = password, Feature = feature };
            try
            {
                new LicensingClient(server).SendCapabilityRequest(request);
            }
            catch (FlxException e)
            {
                MessageBox.Show(e.Message + " (" + e.ErrorCode + ")", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
