/*
 * Wraps an AutoCAD LineSegment3d between two wrapper points and exposes its midpoint and length.
 * The DebuggerDisplay attribute shows the segment in the debugger as C# code that would rebuild it
 * from its endpoint coordinates.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;



using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;
using System.Diagnostics;



namespace Lanrarix.Geometry;



[DebuggerDisplay("var line = new Line(new Point({StartPoint.X}, {StartPoint.Y}, {StartPoint.Z}), new Point({EndPoint.X},{EndPoint.Y},{EndPoint.Z}));")]
public class Line : Linear {

    #region [.ctor's]

    /// <summary>
    /// The endpoints are handed over as native points through their Refrence, so a null argument
    /// throws before any segment is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Line(Global.Point startPoint, Global.Point endPoint) {

        Refrence = new AcGeo.LineSegment3d(startPoint.Refrence, endPoint.Refrence);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Line() { }

    #endregion

    #region [. public properties .]

    public Global.Point MidPoint {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.MidPoint.ToPoint();

    }


    public double Length {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Length;
    }


    #endregion
    #region [. Hide members .]

    /// <summary>
    /// Typed view. The `as` cast yields null for any other stored type, which would make MidPoint
    /// and Length throw.
    /// </summary>
    internal new AcGeo.LineSegment3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.LineSegment3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion

}
