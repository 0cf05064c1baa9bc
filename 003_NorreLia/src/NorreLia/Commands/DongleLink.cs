using System.ServiceModel;

namespace NorreLia.Commands
{
    /// <summary>
    /// The plug-in's link to the licence key (dongle) service, through ISafeLink. Link is null while
    /// the plug-in holds no dongle; releasing then does nothing.
    /// </summary>
    internal static class DongleLink
    {
        internal static ISafeLink Link;

        /// <summary>
        /// Sends the release command (SafeNetCommands.RL) and closes the link. A service that is no
        /// longer there leaves nothing to release, so the channel is only aborted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReleaseDongle()
        {
            ISafeLink link = Link;
            if (link == null)
            {
                return;
            }
            Link = null;
            var channel = (IClientChannel)link;
            try
            {
                link.SafeLinkFun(SafeNetCommands.RL.ToString());
                channel.Close();
            }
            catch (CommunicationException)
            {
                channel.Abort();
            }
        }
    }
}
