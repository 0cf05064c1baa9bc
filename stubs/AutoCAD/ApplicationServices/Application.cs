// Stand-in for the AutoCAD host's API: the application, its documents and system variables (Autodesk.AutoCAD.ApplicationServices).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    /// <summary>The host application: one document manager, the system variables.</summary>
    public static partial class Application
    {
        private static readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "ACADVER", "24.0s (LMS Tech)" },
            { "TRUSTEDPATHS", "" },
            { "PRODUCT", "AutoCAD" },
            { "PROGRAM", "acad" },
            { "FILEDIA", (short)1 },
            { "CMDECHO", (short)1 },
            { "OSMODE", (short)0 },
            { "ORTHOMODE", (short)0 },
            { "DIMZIN", (short)8 },
            { "LUNITS", (short)2 },
            { "LUPREC", (short)4 },
            { "TEXTSIZE", 2.5 },
            { "DWGPREFIX", System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar },
            { "DWGNAME", "Drawing1.dwg" },
            { "CLAYER", "0" },
            { "CTAB", "Model" },
            { "TILEMODE", (short)1 },
            { "PICKFIRST", (short)1 },
            { "LOCALE", "ENU" },
            { "SDI", (short)0 },
            { "ROAMABLEROOTPREFIX", System.IO.Path.GetTempPath() },
            { "LOCALROOTPREFIX", System.IO.Path.GetTempPath() },
        };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        public static Version Version => new Version(24, 0);
        public static string RegistryProductRootKey => @"SOFTWARE\Autodesk\AutoCAD\R24.0\ACAD-4101:409";
        public static string MachineRegistryProductRootKey => RegistryProductRootKey;

        public static object GetSystemVariable(string name)
        {
            if (string.Equals(name, "VIEWDIR", StringComparison.OrdinalIgnoreCase))
            {
                var v = DocumentManager.MdiActiveDocument.Editor.CurrentView.ViewDirection;
                return new Point3d(v.X, v.Y, v.Z);
            }
            if (string.Equals(name, "DWGNAME", StringComparison.OrdinalIgnoreCase) && DocumentManager.MdiActiveDocument != null)
                return System.IO.Path.GetFileName(DocumentManager.MdiActiveDocument.Name);
            if (variables.TryGetValue(name, out var value)) return value;
            throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "unknown system variable " + name);
        }
        public static object TryGetSystemVariable(string name)
        {
            try { return GetSystemVariable(name); } catch (Runtime.Exception) { return null; }
        }
        public static void SetSystemVariable(string name, object value)
        {
            if (string.Equals(name, "ACADVER", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "PRODUCT", StringComparison.OrdinalIgnoreCase))
                throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, name + " is read-only");
            variables[name] = value;
        }
        public static void UpdateScreen() { }
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form form) => form.ShowDialog();
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form) => form.ShowDialog(owner);
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form, bool persist) => form.ShowDialog(owner);
        public static void ShowModelessDialog(System.Windows.Forms.Form form) => form.Show();
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form) => form.Show(owner);
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form, bool persist) => form.Show(owner);
        public static object AcadApplication => Autodesk.AutoCAD.ApplicationServices.AcadApplication.Instance;
        public static event EventHandler Idle { add { } remove { } }
        public static event EventHandler QuitWillStart { add { } remove { } }
        public static event EventHandler BeginQuit { add { } remove { } }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>The application as the plug-in sees it; the same as Core.Application.</summary>
    public static partial class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;
        public static Version Version => Core.Application.Version;
        public static string RegistryProductRootKey => Core.Application.RegistryProductRootKey;
        public static object GetSystemVariable(string name) => Core.Application.GetSystemVariable(name);
        public static object TryGetSystemVariable(string name) => Core.Application.TryGetSystemVariable(name);
        public static void SetSystemVariable(string name, object value) => Core.Application.SetSystemVariable(name, value);
        public static void UpdateScreen() => Core.Application.UpdateScreen();
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form form) => Core.Application.ShowModalDialog(form);
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form) => Core.Application.ShowModalDialog(owner, form);
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form, bool persist) => Core.Application.ShowModalDialog(owner, form, persist);
        public static void ShowModelessDialog(System.Windows.Forms.Form form) => Core.Application.ShowModelessDialog(form);
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form) => Core.Application.ShowModelessDialog(owner, form);
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form, bool persist) => Core.Application.ShowModelessDialog(owner, form, persist);
        public static object AcadApplication => Core.Application.AcadApplication;
        public static event EventHandler Idle { add { } remove { } }
        public static event EventHandler QuitWillStart { add { } remove { } }
        public static event EventHandler BeginQuit { add { } remove { } }
    }

    /// <summary>
    /// The host's COM application object as late-bound callers reach it (Application.AcadApplication):
    /// the console shows no view, so zooming changes nothing.
    /// </summary>
    public sealed class AcadApplication
    {
        internal static readonly AcadApplication Instance = new AcadApplication();

        private AcadApplication() { }

        public void ZoomExtents() { }
    }

    public partial class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document d) { Document = d; }
        public Document Document { get; }
    }
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);
    public partial class DocumentBeginCloseEventArgs : EventArgs
    {
        internal bool Vetoed { get; private set; }
    }
    public delegate void DocumentBeginCloseEventHandler(object sender, DocumentBeginCloseEventArgs e);

    /// <summary>Open documents; one is made at start-up and is the active one.</summary>
    public partial class DocumentCollection : IEnumerable<Document>, IEnumerable
    {
        private readonly List<Document> documents = new List<Document>();
        private Document active;
        internal DocumentCollection() { }
        public Document MdiActiveDocument
        {
            get { if (active == null) { active = new Document(new Database(), "Drawing1.dwg"); documents.Add(active); HostApplicationServices.WorkingDatabase = active.Database; } return active; }
            set { if (value != null && !documents.Contains(value)) documents.Add(value); active = value; HostApplicationServices.WorkingDatabase = value?.Database; DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(value)); }
        }
        public int Count { get { var _ = MdiActiveDocument; return documents.Count; } }
        public bool IsApplicationContext => false;
        public Document GetDocument(Database db) { var _ = MdiActiveDocument; return documents.FirstOrDefault(d => d.Database == db); }
        public Document Add(string template) { var d = new Document(new Database(), "Drawing" + (documents.Count + 1) + ".dwg"); documents.Add(d); DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(d)); return d; }
        public Document Open(string fileName) => Open(fileName, false, null);
        public Document Open(string fileName, bool forReadOnly) => Open(fileName, forReadOnly, null);
        public Document Open(string fileName, bool forReadOnly, string password)
        {
            var db = new Database(false, true);
            db.ReadDwgFile(fileName, System.IO.FileShare.Read, true, password);
            var d = new Document(db, fileName); documents.Add(d); DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(d)); return d;
        }
        internal void Remove(Document d) { documents.Remove(d); if (active == d) { active = documents.LastOrDefault(); HostApplicationServices.WorkingDatabase = active?.Database; } DocumentDestroyed?.Invoke(this, new DocumentCollectionEventArgs(d)); }
        public IEnumerator<Document> GetEnumerator() { var _ = MdiActiveDocument; return documents.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentCreated;
        public event DocumentCollectionEventHandler DocumentDestroyed;
    }

    public partial class DocumentLock : IDisposable
    {
        private readonly Document document;
        internal DocumentLock(Document d) { document = d; d.LockCount++; }
        public void Dispose() { if (document.LockCount > 0) document.LockCount--; }
    }

    public partial class Document : IDisposable
    {
        private readonly Dictionary<string, object> userData = new Dictionary<string, object>();
        internal Document(Database db, string name) { Database = db; Name = name; Editor = new Editor(this); }
        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; }
        public TransactionManager TransactionManager => Database.TransactionManager;
        public bool IsReadOnly => false;
        internal int LockCount { get; set; }
        public DocumentLock LockDocument() => new DocumentLock(this);
        /// <summary>Runs the text as typed input: a command name (and following lines) or a Lisp call.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            if (echoCommand) Editor.WriteMessage(command);
            Runner?.Invoke(command);
        }
        /// <summary>Set by the host's console: runs typed input.</summary>
        public static Action<string> Runner { get; set; }
        public void Dispose() { }
        public event DocumentBeginCloseEventHandler BeginDocumentClose;
        public event EventHandler ImpliedSelectionChanged;
        internal void OnImpliedSelectionChanged() => ImpliedSelectionChanged?.Invoke(this, EventArgs.Empty);
    }
}
