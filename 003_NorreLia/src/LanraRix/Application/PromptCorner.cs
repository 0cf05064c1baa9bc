/*
 * Options for a corner prompt. Each property reads and writes straight through to the underlying
 * AutoCAD options object, so the wrapper keeps no state of its own.
 */
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using AcEd = Autodesk.AutoCAD.EditorInput;
namespace LanraRix.Application;
public class PromptCorner : Prompt {
    protected PromptCorner(object reference) : base(reference) => Initialize();
    private AcEd.PromptCornerOptions Reference => Ref<AcEd.PromptCornerOptions>();

    private void Initialize() {
    }
    public bool AllowArbitraryInput { 
        get => Reference.AllowArbitraryInput; 
        set => Reference.AllowArbitraryInput = value; 
    }
    public bool AllowNone { 
        get => Reference.AllowNone; 
        set => Reference.AllowNone = value; 
    }
    public Geometry.Point BasePoint { 
        // The point is converted between the library point and Point3d on every get and every set.
        get => Reference.BasePoint.Ref<Geometry.Point>(); 
        set => Reference.BasePoint = value.Ref<Point3d>(); 
    }
    public bool LimitsChecked { 
        get => Reference.LimitsChecked; 
        set => Reference.LimitsChecked = value; 
    }
    public bool UseDashedLine { 
        get => Reference.UseDashedLine; 
        set => Reference.UseDashedLine = value; 
    }
}
