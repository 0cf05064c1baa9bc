// Stand-in for the AutoCAD host's API: drawables and fonts (GraphicsInterface), views (GraphicsSystem), boundary representation and internals; nothing is rendered.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract partial class Drawable : Runtime.RXObject
    {
        public virtual ObjectId Id => ObjectId.Null;
        public virtual bool IsPersistent => !Id.IsNull;
        public virtual Extents3d? Bounds => null;
    }

    public partial struct FontDescriptor
    {
        public FontDescriptor(string typeFace, bool bold, bool italic, int characterSet, int pitchAndFamily)
        { TypeFace = typeFace; Bold = bold; Italic = italic; CharacterSet = characterSet; PitchAndFamily = pitchAndFamily; }
        public string TypeFace { get; }
        public bool Bold { get; }
        public bool Italic { get; }
        public int CharacterSet { get; }
        public int PitchAndFamily { get; }
        public static bool operator ==(FontDescriptor a, FontDescriptor b) => a.Equals(b);
        public static bool operator !=(FontDescriptor a, FontDescriptor b) => !a.Equals(b);
    }
}

namespace Autodesk.AutoCAD.GraphicsSystem
{
    public partial class Manager { }
}

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    public partial class Brep { }
}

namespace Autodesk.AutoCAD.Internal
{
    public static partial class Utils
    {
        public static void SetFocusToDwgView() { }
        public static void FlushGraphics() { }
    }
}
