/*
 * Wraps one AutoCAD document and builds its Editor, Database, Forms, Model and Lisp helpers, each
 * handed this instance. When the host document begins closing, it clears its entries from the
 * shared AutoCAD registries. DoOnLockForModify runs an action under the document lock.
 */
namespace NorreLia.Application
{
    public class Document
    {
        internal readonly Autodesk.AutoCAD.ApplicationServices.Document Refrence;
        private Editor _Editor;
        private Database _Database;
        private Forms _Forms;
        private Model _Model;
        private Lisp _Lisp;
        internal Document(Autodesk.AutoCAD.ApplicationServices.Document refrence)
        {
            // Refrence is assigned first because the Editor constructor subscribes to host
            // document events through it.
            Refrence = refrence;
            Refrence.BeginDocumentClose += Refrence_BeginDocumentClose;
            Editor = new Editor(this);
            Database = new Database(this);
            Forms = new Forms(this);
            Model = new Model(this);
            Lisp = new Lisp(this);
        }

        private void Refrence_BeginDocumentClose(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentBeginCloseEventArgs e)
        {
            // Closes every palette set in AutoCAD.PaletteSetes, drops the wrappers whose Document
            // is this instance, then unregisters this document.
            AutoCAD.PaletteSetes.ForEach(p => p.Close());
            AutoCAD.DBObjects.RemoveAll(d => d.Document == this);
            AutoCAD.Documents.Remove(this);
        }

        public Editor Editor { get => _Editor; private set => _Editor = value; }
        public Database Database { get => _Database; private set => _Database = value; }
        public Forms Forms { get => _Forms; private set => _Forms = value; }
        public Model Model { get => _Model; private set => _Model = value; }
        public Lisp Lisp { get => _Lisp; private set => _Lisp = value; }

        internal void DoOnLockForModify(System.Action action)
        {
            // The lock is released by using even when the action throws.
            using (Refrence.LockDocument())
            {
                action();
            }
        }
    }
}
