/*
 * Wraps the AutoCAD progress meter. Call Set to fix the step count, Start with a status text,
 * Increase once per step and End to stop it. Increase pumps Windows messages so the meter can
 * update during long work.
 */
using WinApp = System.Windows.Forms.Application;
using ProgressMeter = Autodesk.AutoCAD.Runtime.ProgressMeter;
namespace LanraRix.Application;
public class ProgressBar : Disposable {
    protected ProgressBar(object reference) : base(reference) => Initialize();
    private ProgressMeter Reference => Ref<ProgressMeter>();

    private void Initialize() {
    }
    public void Set(int max) {
        Reference.SetLimit(max);
    }
    public void Start(string status) {
        Reference.Start(status);
    }
    public void End() {
        Reference.Stop();

    }
    public void Increase() {
        Reference.MeterProgress();
        WinApp.DoEvents();
    }

}
