/*
 * Base wrapper over AutoCAD prompt options and the root of the prompt chain; it only binds the
 * reference.
 */
using AcEd = Autodesk.AutoCAD.EditorInput;
namespace LanraRix.Application;
public class PromptOptions : Proxy {
    protected PromptOptions(object reference) : base(reference) => Initialize();
    private AcEd.PromptOptions Reference => Ref<AcEd.PromptOptions>();

    private void Initialize() {
    }
}
