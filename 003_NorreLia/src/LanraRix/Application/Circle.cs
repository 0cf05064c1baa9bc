/*
 * Wraps an AutoCAD circle entity built from a Lanrarix center point, radius and normal vector. The
 * typed Refrence view narrows the base reference so that Center and Radius read and write the live
 * circle.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Runtime.CompilerServices;

using Lanrarix.Geometry.Global;
using Point = Lanrarix.Geometry.Global.Point;
using Vector = Lanrarix.Geometry.Global.Vector;

namespace Lanrarix.Application
{
	public class Circle : Curve
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Circle(Point center, double radius, Vector normal)
		{
			Refrence = new global::Autodesk.AutoCAD.DatabaseServices.Circle(center.Refrence, normal.Refrence, radius);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Circle() { }

		/// <summary>
		/// The as cast yields null when the stored base reference is not an AutoCAD circle, and
		/// Center or Radius then throw on that null.
		/// </summary>
		protected internal new global::Autodesk.AutoCAD.DatabaseServices.Circle Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Refrence as global::Autodesk.AutoCAD.DatabaseServices.Circle;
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
