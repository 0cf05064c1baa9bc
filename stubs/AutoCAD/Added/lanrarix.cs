// Stand-in members of the AutoCAD host API that the LanraRix wrappers call and the stand-in did not
// have yet (smallest working form). The host renders nothing, so the graphics calls do nothing.

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public partial struct FontDescriptor
    {
        public static bool operator ==(FontDescriptor a, FontDescriptor b) => a.Equals(b);
        public static bool operator !=(FontDescriptor a, FontDescriptor b) => !a.Equals(b);
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// The host's COM application object as late-bound callers reach it (Application.AcadApplication):
    /// the console shows no view, so zooming changes nothing.
    /// </summary>
    public sealed class AcadApplication
    {
        internal static readonly AcadApplication Instance = new AcadApplication();

        private AcadApplication() { }

        public void ZoomExtents() { }
    }
}
