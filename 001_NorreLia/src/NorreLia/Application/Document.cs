/*
 * Wraps a native AutoCAD document and builds its Editor, Database, Forms, Model and Lisp wrappers,
 * each of which receives this document. The constructor subscribes to the native
 * BeginDocumentClose event. Its handler closes pending items, drops the registered object wrappers
 * that belong to this document, and removes the document from the document list. RunLocked runs an
 * action while holding the native document lock.
 */
using System;
using System.Diagnostics;
using Autodesk.AutoCAD.ApplicationServices;
using System.Xml.Linq;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
    public partial class Document
    {
        internal readonly Autodesk.AutoCAD.ApplicationServices.Document nativeDocument;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Editor editor;
        public Editor Editor
        {
            get => editor; 
            private set => editor = value; 
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Database database;
        public Database Database
        {
            get => database; 
            private set => database = value; 
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Forms forms;
        public Forms Forms
        {
            get => forms; 
            private set => forms = value; 
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Model model;
        public Model Model
        {
            get => model; 
            private set => model = value; 
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Lisp lisp;
        public Lisp Lisp
        {
            get => lisp; 
            private set => lisp = value; 
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Document(Autodesk.AutoCAD.ApplicationServices.Document refrence)
        {
            // Runs before nativeDocument and the child wrappers are assigned, so all of them are
            // still null during this call.
            RegisterDocument(this);
            nativeDocument = refrence;
            nativeDocument.BeginDocumentClose += OnBeginDocumentClose;
            this.Editor = new Editor(this);
            this.Database = new Database(this);
            this.Forms = new Forms(this);
            this.Model = new Model(this);
            this.Lisp = new Lisp(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnBeginDocumentClose(object a, DocumentBeginCloseEventArgs b)
        {
            // Calls Close on every pending item, not only on those tied to this document.
            AutoCAD.GetPendingItems().ForEach(q => q.Close());
            // Reading o.Document can trigger each wrapper's lazy lookup of its owning document
            // through the document manager.
            AutoCAD.GetDbObjects().RemoveAll(o => o.Document == this);
            AutoCAD.GetDocuments().Remove(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RunLocked(Action a)
        {
            // The using block releases the lock even if the action throws.
            using (DocumentLock l = nativeDocument.LockDocument())
            {
                a();
            }
        }
    }
}
