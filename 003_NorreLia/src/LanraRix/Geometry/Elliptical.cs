/*
 * Wraps an AutoCAD EllipticalArc3d. The public constructors turn the Point and Vector arguments
 * into their native objects through Refrence and build the arc from them. Every property reads
 * from that arc, and points and vectors come back as wrapper types. All getters go through the
 * typed Refrence below, so they rely on the stored object being an EllipticalArc3d.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;
using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;



namespace Lanrarix.Geometry;



public class Elliptical : Curve {

    #region [.ctor's]

    /// <summary>
    /// Builds a bounded arc. The angles go straight to EllipticalArc3d unchecked, so their units
    /// and valid range are whatever that constructor expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Elliptical(Global.Point center, Global.Vector majorAxis, Global.Vector minorAxis, 
        double majorRadius, double minorRadius, double startAngle, double endAngle) {

        var nativeCenter = center.Refrence;
        var nativeMajorAxis = majorAxis.Refrence;
        var nativeMinorAxis = minorAxis.Refrence;
        Refrence = new AcGeo.EllipticalArc3d(nativeCenter, nativeMajorAxis, nativeMinorAxis, majorRadius, minorRadius, startAngle, endAngle);

    }

    /// <summary>
    /// Omits the angles, which leaves EllipticalArc3d to apply its own default start and end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Elliptical(Global.Point center, Global.Vector majorAxis, Global.Vector minorAxis, 
        double majorRadius, double minorRadius) {

        var nativeCenter = center.Refrence; 
        var nativeMajorAxis = majorAxis.Refrence;
        var nativeMinorAxis = minorAxis.Refrence;
        Refrence = new AcGeo.EllipticalArc3d(nativeCenter, nativeMajorAxis, nativeMinorAxis, majorRadius, minorRadius);

    }

    /// <summary>
    /// Leaves Refrence unset, so an instance made this way has no native arc behind it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Elliptical() { }

    #endregion

    #region [. public properties .]

    public Global.Point Center {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Center.ToPoint();
    }



    public Global.Vector Normal {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Normal.ToVector();
    }



    public double StartAngle {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.StartAngle;
    }



    public double EndAngle {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.EndAngle;
    }



    public Global.Vector MajorAxis {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.MajorAxis.ToVector();
    }



    public double MajorRadius {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.MajorRadius;
    }



    public Global.Vector MinorAxis {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.MinorAxis.ToVector();
    }



    public double MinorRadius {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.MinorRadius;
    }

    #endregion
    #region [. Hide members .]

    /// <summary>
    /// Hides the base property with a typed view. The `as` cast yields null when the stored object
    /// is not an EllipticalArc3d, and every getter above would then throw NullReferenceException.
    /// </summary>
    internal new AcGeo.EllipticalArc3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AcGeo.EllipticalArc3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion

}
