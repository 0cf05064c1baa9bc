/*
 * Abstract base for curve wrappers that exposes the endpoints, area, projection, derivatives and
 * reversal of the wrapped AutoCAD curve. Subclasses such as arcs and circles store a more specific
 * AutoCAD entity in the same base reference. The typed Refrence here narrows that reference to an
 * AutoCAD curve, so these members work on any of those subclasses.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Runtime.CompilerServices;

using Lanrarix.Application.Global;

using Point = Lanrarix.Geometry.Global.Point;
using Vector = Lanrarix.Geometry.Global.Vector;
using Plane = Lanrarix.Geometry.Global.Plane;
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
	public abstract class Curve : Entity
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Curve() { }

		internal new global::Autodesk.AutoCAD.DatabaseServices.Curve Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Refrence as global::Autodesk.AutoCAD.DatabaseServices.Curve;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Refrence = value;
		}

		public Point StartPoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.StartPoint.ToPoint();
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Refrence.StartPoint = value.Refrence;
		}

		public Point EndPoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.EndPoint.ToPoint();
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Refrence.EndPoint = value.Refrence;
		}

		public double Area
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Area;
		}

		/// <summary>
		/// Projects orthogonally onto the plane and wraps the new AutoCAD curve, leaving this curve
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Curve OrthoProjectOn(Plane plane) => Refrence.GetOrthoProjectedCurve(plane.Refrence).ToXObject<Curve>();

		/// <summary>
		/// Only orders 1 and 2 are handled; any other order, such as 0 or 3, returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector DerivativeAt(Point point, int order)
        {
			Vector result = null;
			if (order == 1)
			{
				global::Autodesk.AutoCAD.Geometry.Vector3d t = Refrence.GetFirstDerivative(point.Refrence);
				result = t.ToVector();
			}
			else if (order == 2)
			{
				global::Autodesk.AutoCAD.Geometry.Vector3d t = Refrence.GetSecondDerivative(point.Refrence);
				result = t.ToVector();
			}
			return result;
		}

		/// <summary>
		/// Shorthand for the first derivative, the same as calling DerivativeAt with order 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector Derivative(Point point)
        {
			Vector result = DerivativeAt(point, 1);
			return result;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reverse() { Refrence.ReverseCurve(); }
	}
}
