/*
 * Pairs a byte buffer with an unsigned status value; it holds no logic.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using System.Data.SQLite;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;
using System.Security.Cryptography;



namespace NorreLia.Commands
{
    class SafeNetDrv
    {
        /// <summary>
        /// Stays null until a caller assigns an array.
        /// </summary>
        public byte[] Data;
        public uint status;
    }
}
