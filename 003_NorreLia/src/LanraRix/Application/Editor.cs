/*
 * Wraps the AutoCAD editor for views, snapping, messages, zooming and commands. Write,
 * UpdateScreen, ZoomAll and Send each pump the Windows message queue afterwards, so output and
 * queued work are processed before control returns. Views and points are converted with Ref
 * between library and AutoCAD types.
 */
using WinApp = System.Windows.Forms.Application;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AcEd = Autodesk.AutoCAD.EditorInput;
using LanraRix.Geometry;
using System.Reflection;

namespace LanraRix.Application;
public class Editor : Marshal {
    protected Editor(object reference) : base(reference) => Initialize();
    private AcEd.Editor Reference => Ref<AcEd.Editor>();

    private void Initialize() {
    }
    public Document Document {
        get => Reference.Document.Ref<Document>();
    }
    public View GetCurrentView() {
        var item = Reference.GetCurrentView();
        var view = item.Ref<View>();
        return view;
    }
    public void SetCurrentView(View view) {
        var item = view.Ref<AcDb.ViewTableRecord>();
        Reference.SetCurrentView(item);
    }
    public Geometry.Point Snap(string snapMode, Geometry.Point input) {
        var i = input.Ref<Point3d>();
        // The Point3d is snapped using the named object-snap mode, and the snapped point is
        // converted back.
        var o = Reference.Snap(snapMode, i);
        var output = o.Ref<Geometry.Point>();
        return output;
    }
    public void Write(string message) {
        Reference.WriteMessage(message);
        DoEvents();
    }
    public void Log(string message) {
        Write(message + "\n");
    }
    public void UpdateScreen() {
        Reference.UpdateScreen();
        DoEvents();
    }
    public void ZoomExtents() {
        // ZoomExtents is found by name and invoked through reflection on the COM application
        // object. Unlike ZoomAll, it does not pump messages afterwards.
        object acadApplication = Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
        acadApplication.GetType().InvokeMember("ZoomExtents", BindingFlags.InvokeMethod, null, acadApplication, null);
    }
    public void ZoomAll() {
        Send("._zoom _all");
        DoEvents();
    }
    /// <summary>
    /// Sets a south-east isometric view: direction (1, -1, 1) looks from positive X, negative Y
    /// and positive Z.
    /// </summary>
    public void ViewSE() {
        // Setting Direction only changes the fetched view record; the screen changes only when
        // SetCurrentView passes it back. The record is disposed after that.
        using (var i = GetCurrentView()) {
            i.Direction = new Geometry.Vector(1, -1, 1);
            SetCurrentView(i);
        }
    }
    public void Send(string command) {
        // The trailing space ends the command string, as Enter would. The three false flags mean
        // no activation, no wrap-up of an inactive document and no echo.
        Document.SendStringToExecute(command + " ", false, false, false);
        DoEvents();
    }
    public void DoEvents() {
        WinApp.DoEvents();
    }
}
