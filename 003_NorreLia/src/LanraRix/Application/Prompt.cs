/*
 * Wrapper for prompt-editor options between the general options and the corner and point prompts;
 * it adds no members.
 */
using AcEd = Autodesk.AutoCAD.EditorInput;
namespace LanraRix.Application;

public class Prompt : PromptOptions {
    protected Prompt(object reference) : base(reference) => Initialize();
    private AcEd.PromptEditorOptions Reference => Ref<AcEd.PromptEditorOptions>();

    private void Initialize() {
    }
}
