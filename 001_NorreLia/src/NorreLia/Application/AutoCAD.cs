/*
 * Gives static entry points into the running host: wrappers for the active document, its database
 * and editor, the system variables and the document collection, plus two native exports from
 * acad.exe that take command text. The static constructor builds the shared lists and collections
 * once. Internal getters then hand those same list instances to other code in the assembly.
 */
using System.Windows.Forms;
using System.Collections.Generic;




namespace NorreLia.Application
{
    public static class AutoCAD
    {
        public static SystemVariables SystemVariables { get; private set; }

        public static DocumentCollection DocumentManager { get; private set; }

        /// <summary>
        /// Each read looks up the host's active MDI document and returns its matching wrapper. Any
        /// exception, such as there being no active document, yields null instead of propagating.
        /// </summary>
        public static Document Document
        {
            get
            {
                try
                {
                    var result = (global::Autodesk.AutoCAD.ApplicationServices.Document)global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                    return (Document)global::CadObjectExtensions.WrapperExtensions.FindMatchingDocument(result);
                }
                catch { return null; }
            }
            // Makes the native document held by the given wrapper the host's active document.
            set
            {
                global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument = (global::Autodesk.AutoCAD.ApplicationServices.Document)value.nativeDocument;
            }
        }

        /// <summary>
        /// Database and Editor go through Document on every call, so they follow whichever document
        /// is active at that moment.
        /// </summary>
        public static Database Database
        {
            get
            {
                return (Database)AutoCAD.Document.Database;
            }
        }

        public static Editor Editor
        {
            get
            {
                return (Editor)AutoCAD.Document.Editor;
            }
        }

        static List<Document> documents;
        static List<DBObject> dbObjects;
       
        /// <summary>
        /// Runs once before any static member is used, so the lists below exist before the internal
        /// getters can return them.
        /// </summary>
        static AutoCAD()
        {
           
            AutoCAD.SystemVariables  = new SystemVariables();
            documents = new System.Collections.Generic.List<Document>();
            dbObjects = new System.Collections.Generic.List<DBObject>();
            pendingItems = new System.Collections.Generic.List<global::PaletteSetAdapters.PaletteSetWrapper>();
            AutoCAD.DocumentManager = new DocumentCollection();
        }

        [global::System.Runtime.InteropServices.DllImport("acad.exe", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = global::System.Runtime.InteropServices.CharSet.Auto, EntryPoint = "AdsQueue")]
        public static extern int AdsQueue(string value);

        [global::System.Runtime.InteropServices.DllImport("acad.exe", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = global::System.Runtime.InteropServices.CharSet.Auto, EntryPoint = "?acedPostCommand@@YAHPB_W@Z")]
        public static extern int AcedPostCommand(string value);

        private static List<global::PaletteSetAdapters.PaletteSetWrapper> pendingItems;

        /// <summary>
        /// Returns the shared list itself, not a copy, so a caller that adds or removes entries
        /// changes what every other caller sees.
        /// </summary>
        internal static List<Document> GetDocuments()
        {
            return documents;
        }

        internal static List<DBObject> GetDbObjects()
        {
            return dbObjects;
        }

        internal static DBObject ResolveDbObject(object value)
        {
            return null;
        }

        internal static List<global::PaletteSetAdapters.PaletteSetWrapper> GetPendingItems()
        {
            return pendingItems;
        }
        
        /// <summary>
        /// Processes pending Windows messages so the UI can repaint or respond while a long
        /// operation keeps the calling thread busy.
        /// </summary>
        public static void DoEvents()
        {
            global::System.Windows.Forms.Application.DoEvents();
        }
    }
}
