/*
 * Declares enums for geometry, color, dimension and mesh settings in LanraRix.Application, plus
 * DraftMode in LanraRix.Views. ColorMethod, OffsetCurveExtensionType, OpenMode, PolyMeshType,
 * Vertex3dType and most of SubentityType take each member value straight from the matching
 * Autodesk type through the aliases above, so a cast to or from that type keeps the meaning for
 * those members. The other enums are numbered by position or by literals of their own. Inserting a
 * member into a position-numbered enum shifts every value after it.
 */
using AcDettail = Autodesk.AutoCAD;
using ACDD = Autodesk.AutoCAD.DatabaseServices;
using acMath = Autodesk.AutoCAD.Geometry;
using ACGeometries = Autodesk.AutoCAD.Geometry;
using LanraRix.Application;

namespace LanraRix.Application
{
    /// <summary>
    /// Number order here sets the values that NorreLia.Application.BooleanAction copies.
    /// </summary>
    public enum BooleanAction
    {
        Union, Intersect, Subtract
    }
    /// <summary>
    /// Each value is AutoCAD's own ColorMethod value, so casting between this enum and
    /// AcDettail.Colors.ColorMethod needs no lookup table.
    /// </summary>
    public enum ColorMethod
    {
        ByLayer = AcDettail.Colors.ColorMethod.ByLayer,
        ByBlock = AcDettail.Colors.ColorMethod.ByBlock,
        ByColor = AcDettail.Colors.ColorMethod.ByColor
    }
    public enum ColorName
    {
        /// <summary>
        /// Numbered from 0 starting at Black; NorreLia.Application.ColorName copies these numbers.
        /// </summary>
        Black, Red, Yellow, Green, Cyan, Blue, Magenta
    }
    public enum DimensionArrowFlag
    {
        FirstArrow = 0,
        SecondArrow = 1
    }
    public enum DimensionArrowStyle
    {
        Closed = 0,
        Dot = 1,
        Oblique = 2
    }
    public enum DimensionTextHorizontalMode
    {
        /// <summary>
        /// Implicit numbering gives Centerd 0, Above 1, OutSide 2, JIS 3 and Below 4, unlike
        /// DimensionTextVerticalMode, which spells its numbers out.
        /// </summary>
        Centerd, Above, OutSide, JIS, Below
    }
    public enum DimensionTextMoveMode
    {
        Both = 0,
        AddLeader = 1,
        Text = 2
    }
    public enum DimensionTextVerticalMode
    {
        Centerd = 0,
        FirstLine = 1,
        SecondLine = 2,
        OverFirstLine = 3,
        OverSecondLine = 4
    }
    /// <summary>
    /// Position sets the value, OnBoth 0 through ExtendBoth 3.
    /// </summary>
    public enum IntersectType
    {
        OnBoth, Extend1st, Extend2nd, ExtendBoth
    }
    public enum OffsetCurveExtensionType
    {
        Fillet = ACGeometries.OffsetCurveExtensionType.Fillet,
        Chamfer = ACGeometries.OffsetCurveExtensionType.Chamfer,
        Extend = ACGeometries.OffsetCurveExtensionType.Extend
    }
    public enum OpenMode
    {
        ForRead = ACDD.OpenMode.ForRead,
        ForWrite = ACDD.OpenMode.ForWrite,
        ForNotify = ACDD.OpenMode.ForNotify
    }
    public enum PolyMeshType
    {
        SimpleMesh = ACDD.PolyMeshType.SimpleMesh,
        QuadSurfaceMesh = ACDD.PolyMeshType.QuadSurfaceMesh,
        CubicSurfaceMesh = ACDD.PolyMeshType.CubicSurfaceMesh,
        BezierSurfaceMesh = ACDD.PolyMeshType.BezierSurfaceMesh
    }
    public enum SubentityType
    {
        Null = ACDD.SubentityType.Null,
        Face = ACDD.SubentityType.Face,
        Edge = ACDD.SubentityType.Edge,
        Vertex = ACDD.SubentityType.Vertex,
        /// <summary>
        /// MlineCache and Class are plain literals 4 and 5, not read from ACDD.SubentityType like
        /// the four members above.
        /// </summary>
        MlineCache = 4,
        Class = 5
    }
    public enum Vertex3dType
    {
        SimpleVertex = ACDD.Vertex3dType.SimpleVertex,
        ControlVertex = ACDD.Vertex3dType.ControlVertex,
        FitVertex = ACDD.Vertex3dType.FitVertex
    }
    public enum Visibility
    {
        /// <summary>
        /// Unknown is 0, so an unset Visibility field reads as Unknown rather than Visible.
        /// </summary>
        Unknown, Visible, Hidden
    }
}
namespace LanraRix.Views
{
    /// <summary>
    /// Structure is 0 and so the default mode; the rest follow by position up to Section at 5.
    /// </summary>
    public enum DraftMode
    {
        Structure, Plan, Top, Front, Behind, Section
    }
}
