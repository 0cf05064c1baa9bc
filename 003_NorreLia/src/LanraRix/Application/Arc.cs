/*
 * Wraps an AutoCAD arc entity so that callers build and read arcs through the Lanrarix Point and
 * Vector types. Every member reads or writes the single AutoCAD arc held in the base class
 * reference.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Runtime.CompilerServices;
using Lanrarix.Geometry.Global;
using Point = Lanrarix.Geometry.Global.Point;
using Vector = Lanrarix.Geometry.Global.Vector;

namespace Lanrarix.Application
{
	public class Arc : Curve
	{

		/// <summary>
		/// The wrapper takes the radius before the angles and the normal last, then reorders them
		/// into the AutoCAD constructor's center, normal, radius, start, end order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Arc(Point center, double radius, double startAngle, double endAngle, Vector normal)
		{
			Refrence = new global::Autodesk.AutoCAD.DatabaseServices.Arc(center.Refrence, normal.Refrence, radius, startAngle, endAngle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Arc() { }

		protected internal new global::Autodesk.AutoCAD.DatabaseServices.Arc Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Refrence as global::Autodesk.AutoCAD.DatabaseServices.Arc;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Refrence = value;
		}

		public Point Center
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { Point result = Refrence.Center.ToPoint(); return result; }
		}

		public double Radius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Radius;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Refrence.Radius = value;
		}

	}
}
