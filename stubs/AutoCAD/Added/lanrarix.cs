// Stand-in members of the AutoCAD host API that the LanraRix wrappers call and the stand-in did not
// have yet (smallest working form). The host renders nothing, so the graphics calls do nothing.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Internal
{
    public static partial class Utils
    {
        /// <summary>Nothing is drawn on screen, so there is nothing to flush.</summary>
        public static void FlushGraphics() { }
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Vector3d
    {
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
        public Point3d Snap(string snapMode, Point3d input) => input;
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
