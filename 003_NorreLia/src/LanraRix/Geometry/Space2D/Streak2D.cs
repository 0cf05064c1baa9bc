using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace LanraRix.Geometry.Space2D
{
    /// <summary>
    /// Unbounded line through a point, wrapping the host's Line2d.
    /// </summary>
    public class Streak2D : Linear2D
    {
        [MethodImpl(MethodImplOptions.NoInlining)]protected Streak2D(object reference) : base(reference) { Initialize(); }
        Autodesk.AutoCAD.Geometry.Line2d Reference => Ref<Autodesk.AutoCAD.Geometry.Line2d>();
        [MethodImpl(MethodImplOptions.NoInlining)]void Initialize() { }
    }
}
