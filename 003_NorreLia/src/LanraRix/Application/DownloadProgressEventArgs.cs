using System;

namespace Lanrarix.Application
{
    /// <summary>
    /// Arguments of DownloadProgressEventHandler. Nothing reads a member of them yet.
    /// </summary>
    public class DownloadProgressEventArgs : EventArgs
    {
    }
}
