/*
 * Options for a point prompt, built on corner prompts. UseBasePoint is passed through to AutoCAD
 * and controls whether the inherited BasePoint is used.
 */
using AcEd = Autodesk.AutoCAD.EditorInput;
namespace LanraRix.Application;
public class PromptPoint : PromptCorner {
    protected PromptPoint(object reference) : base(reference) => Initialize();

    private AcEd.PromptPointOptions Reference => Ref<AcEd.PromptPointOptions>();
    private void Initialize() {
    }
    public bool UseBasePoint {
        get => Reference.UseBasePoint;
        set => Reference.UseBasePoint = value;
    }
}
