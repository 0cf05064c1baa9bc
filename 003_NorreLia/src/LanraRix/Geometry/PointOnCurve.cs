/*
 * Wraps an AutoCAD PointOnCurve3d, which pairs a curve with a parameter. From these the native
 * object evaluates the point and its derivatives. Curve reads the native curve back and wraps it
 * again through ToXObject.
 */
using AG = Autodesk.AutoCAD.Geometry;



using S = Lanrarix.Application.Global;



using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;



namespace Lanrarix.Geometry;

public class PointOnCurve : PointEntity {

    #region [.ctor's]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PointOnCurve(Curve curve, double parameter) {

        // Only the native curve goes into the PointOnCurve3d. The wrapper Curve object passed in
        // is not kept by this class.
        var reference = curve.Refrence;
        Refrence = new AG.PointOnCurve3d(reference, parameter);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private PointOnCurve() { }

    #endregion

    #region [. public properties .]

    public Curve Curve {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Curve.ToXObject<Curve>();
    }



    public double Parameter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Parameter;
    }



    public Global.Point Point {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Refrence.Point.ToPoint();
    }

    #endregion
    #region [. public methods .]

    /// <summary>
    /// Evaluates the curve at Parameter. For example, order 1 gives the first derivative and order
    /// 2 the second. The resulting native vector is wrapped through ToXObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Global.Vector Derivative(int order) {

        var res = Refrence.GetDerivative(order);
        return res.ToXObject<Global.Vector>();

    }

    #endregion
    #region [. Hide members .]

    internal new AG.PointOnCurve3d Refrence {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => base.Refrence as AG.PointOnCurve3d;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => base.Refrence = value;
    }

    #endregion

}
