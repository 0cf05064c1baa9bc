using Autodesk.AutoCAD.DatabaseServices;
using QuarelixETabs.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using System.Data.SQLite;
using QuarelixETabs.SDBase;
using QuarelixDBIntegrator.Forms;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;
using System.Security.Cryptography;



namespace NorreLia.Commands
{
    /// <summary>
    /// Holds the raw bytes exchanged with the licence key and the status of the last operation.
    /// </summary>
    class SafeNetDrv
    {
        public byte[] Data;
        /// <summary>
        /// Status code returned by the most recent key call.
        /// </summary>
        public uint status;
    }
}
