/*
 * Wraps an AutoCAD document and builds its layer, dictionary and register collections once, at
 * construction. Database and Editor are read fresh from the underlying document on each access.
 * Save, SaveAs and Open all go through Database, while Task focuses the drawing view, logs a
 * message and then runs the work.
 */
using AcAp = Autodesk.AutoCAD.ApplicationServices;
using AcApp = Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal;
namespace LanraRix.Application;
public class Document : Disposable {
    protected Document(object reference) : base(reference) => Initialize();
    private AcAp.Document Reference => Ref<AcAp.Document>();

    private void Initialize() {
        // Each collection keeps this wrapper and reaches the database through it, so it stays
        // bound to this document.
        Layers = Layers.From(this);
        Dictionaries = XDictionaries.From(this);
        Registers = Registers.From(this);
    }
    public Database Database {
        get => Reference.Database.Ref<Database>();
    }
    public Layers Layers { get; private set; }
    public XDictionaries Dictionaries { get; private set; }
    public Registers Registers { get; private set; }
    public Editor Editor {
        get => Reference.Editor.Ref<Editor>();
    }

    public static Document Active {
        get {
            // This is whichever document the manager reports as active at the moment of the call,
            // so later calls can return a different one.
            var item = AcApp.Application.DocumentManager.MdiActiveDocument;
            var active = item.Ref<Document>();
            return active;
        }
    }
    public void SaveAs(string file) {
        Database.SaveAs(file);
    }
    public void Save() {
        Database.Save();
    }
    public void Open(string file) {
        Database.Load(file);
    }
    public void Task(string message, Act act) {

        void process() {
            act.Invoke();
        };
        Focus();
        Editor.Log(message);
        // The action runs on a thread-pool thread, but Wait blocks the caller until it ends. An
        // exception from act comes back wrapped in an AggregateException.
        System.Threading.Tasks.Task.Run(process).Wait();

    }
    public void Focus() {
        Utils.SetFocusToDwgView();
    }
    public void Refresh() {
        Utils.FlushGraphics();
    }
    public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) {
        Reference.SendStringToExecute(command, activate, wrapUpInactiveDoc, echoCommand);
    }
}
