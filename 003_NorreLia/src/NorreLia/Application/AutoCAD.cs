/*
 * Gives static access to the running host: the active document with its database and editor,
 * system variables, the document collection, version and bitness checks, and two native command
 * entry points. The static constructor creates the shared lists for documents, database objects
 * and palette sets once, and other library code reads them through internal accessors. Database
 * and Editor both go through Document, so they depend on an active document being available.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NorreLia.Application
{
    public static class AutoCAD
    {
        /// <summary>
        /// Both imports call exported functions of the host executable with the cdecl convention,
        /// passing a command string and returning its int status.
        /// </summary>
        [DllImport("acad.exe", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = false)]
        public static extern int AdsQueue(string value);
        /// <summary>
        /// PostCommand
        /// </summary>
        [DllImport("acad.exe", EntryPoint = "?acedPostCommand@@YAHPB_W@Z", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AcedPostCommand(string value);

        /// <summary>
        /// Runs once before any member is first used, so the shared lists and collection wrappers
        /// exist before anything reads them.
        /// </summary>
        static AutoCAD()
        {
            SystemVariables = new SystemVariables();
            Documents = new List<Document>();
            DBObjects = new List<DBObject>();
            PaletteSetes = new List<PaletteSet>();
            DocumentManager = new DocumentCollection();
        }
        public static SystemVariables SystemVariables { get; private set; }

        /// <summary>
        /// CAD document collection
        /// </summary>
        public static DocumentCollection DocumentManager { get; private set; }
        /// <summary>
        /// Current document
        /// </summary>
        public static Document Document
        {
            get
            {
                // Any exception while reading or wrapping the active document is swallowed and
                // null is returned; Database and Editor then fail when they dereference it.
                try
                {
                    return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.ToDocument();
                }
                catch
                {
                    return null;
                }
            }
            set => Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = value.Refrence;
        }
        /// <summary>
        /// Curennt database
        /// </summary>
        public static Database Database => Document.Database;
        /// <summary>
        /// Current editor
        /// </summary>
        public static Editor Editor => Document.Editor;

        internal static List<Document> Documents { get; private set; }
        internal static List<DBObject> DBObjects { get; private set; }
        internal static DBObject GetOldCreated(Autodesk.AutoCAD.DatabaseServices.DBObject dbObject)
        {
            return null;
        }
        internal static List<PaletteSet> PaletteSetes { get; private set; }

        /// <summary>
        /// Dose Events
        /// </summary>
        public static void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Major plus a tenth of minor, for example major 24 and minor 2 give 24 + 0.2 = 24.2.
        /// </summary>
        internal static double AutoCADVersion => (Autodesk.AutoCAD.ApplicationServices.Core.Application.Version.Major + (Autodesk.AutoCAD.ApplicationServices.Core.Application.Version.Minor * 0.1));
        /// <summary>
        /// A 4-byte pointer means a 32-bit process; any other size counts as 64-bit.
        /// </summary>
        internal static bool Is64bit { get => (IntPtr.Size == 4) ? false : true; }

        public static string AcadProductKey => Microsoft.Windows.Registry.LocalMachine + "\\" + Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.MachineRegistryProductRootKey;
    }
}
