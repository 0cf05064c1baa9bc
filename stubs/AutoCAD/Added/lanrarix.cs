// Stand-in members of the AutoCAD host API that the LanraRix wrappers call and the stand-in did not
// have yet (smallest working form). The host renders nothing, so the graphics calls do nothing.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Internal
{
    public static partial class Utils
    {
        /// <summary>Nothing is drawn on screen, so there is nothing to flush.</summary>
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        /// <summary>
        /// Object snap of a point: the console host shows no entities under a cursor, so the point
        /// comes back as given.
        /// </summary>
    }
}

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
