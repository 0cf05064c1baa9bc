// Stand-in for the licensing client library (namespace FlxLicensingClient) and the licence server
// it talks to, which can't be had here. Only what the project uses. The server it stands for
// ALWAYS refuses: every request ends in an FlxException, whatever serial, user, password or
// feature it carries. It makes no network connection.
using FlxClientCommon;

namespace FlxLicensingClient
{
    /// <summary>A request to the licence server for the rights of a serial, on behalf of a user.</summary>
    public partial class CapabilityRequest
    {
        public string RightsId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Feature { get; set; }
    }

    public partial class LicensingClient
    {
        /// <summary>The server's code for a refused request.</summary>
        public const int Refused = 7;

        /// <param name="serverUrl">The licence server; empty for the client's default one.</param>
        public LicensingClient(string serverUrl)
        {
            ServerUrl = serverUrl;
        }

        public string ServerUrl { get; }

        /// <summary>Sends the request; the server refuses it, so this always throws.</summary>
        public void SendCapabilityRequest(CapabilityRequest request)
        {
            string server = string.IsNullOrEmpty(ServerUrl) ? "The licence server" : "The licence server " + ServerUrl;
            throw new FlxException(Refused, server + " refused the serial '" + request.RightsId + "'.");
        }
    }
}
