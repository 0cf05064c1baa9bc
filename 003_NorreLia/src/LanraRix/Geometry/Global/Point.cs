/*
 * Wraps an AutoCAD Point3d in a Point object, and its coordinates, comparisons, distances and
 * transforms all come from that stored Point3d. The Point3d sits in the base class's Refrence slot
 * and is read back through a typed cast. Results that are AutoCAD values are turned back into
 * wrapper objects through ToPoint and ToVector. Subtracting two points yields a Vector, which ties
 * this type to the Vector wrapper.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Lanrarix.Geometry.Global
{
	[DebuggerDisplay("var point = new Point({X},{Y},{Z});")]
	public class Point : Application.XObject
	{
		/// <summary>
		/// Hides the base Refrence with a typed view, and the getter casts whatever the base stores
		/// to Point3d.
		/// </summary>
		public Autodesk.AutoCAD.Geometry.Point3d Refrence { get => (Autodesk.AutoCAD.Geometry.Point3d)base.Refrence; set => base.Refrence = value; }
		public double X => Refrence.X;
		public double Y => Refrence.Y;
		public double Z => Refrence.Z;

		/// <summary>
		/// A new Point is built from Point3d.Origin on each access, so callers never share one
		/// instance.
		/// </summary>
		public static Point Origin => Autodesk.AutoCAD.Geometry.Point3d.Origin.ToPoint();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point(double x, double y, double z) : base()
		{
			Point3d nativeObject = new Point3d(x, y, z);
			Refrence = nativeObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point(double x, double y) : this(x, y, 0)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Point()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator -(Point a, Point b)
		{
			// The result points from b to a: a = (5,2,0) and b = (1,1,0) give the vector (4,1,0).
			var nativeObject = a.Refrence - b.Refrence;
			return nativeObject.ToVector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator ==(Point a, Point b)
		{
			// Null is checked before any Refrence is read, so two nulls compare equal and a single
			// null compares unequal.
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);
			return a.Refrence == b.Refrence;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator !=(Point a, Point b)
		{
			return a.Refrence != b.Refrence;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			var target = obj as Point;
			// This test uses the overloaded ==, whose null branch keeps it from reading the
			// Refrence of a null target.
			if (target == null)
				return false;

			var nativeObject = Refrence.Equals(target.Refrence);

			return nativeObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// The hash is taken from the Point3d, matching Equals, which also compares Point3d
			// values.
			return Refrence.GetHashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector ToVector()
		{
			// Reads the position as the vector from the origin, so (2,3,4) becomes the vector
			// (2,3,4).
			var nativeObject = Refrence.GetAsVector();
			return nativeObject.ToVector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsEqualTo(Point point)
		{
			var nativeObject = Refrence.IsEqualTo(point.Refrence);
			return nativeObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsEqualTo(Point point, Tolerance tolerance)
		{
			// Tolerance is another wrapper, and its Refrence is what Point3d.IsEqualTo receives.
			var nativeObject = Refrence.IsEqualTo(point.Refrence, tolerance.Refrence);
			return nativeObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Each coordinate is rounded to two decimals for display only, so (1.006, 2, -0.333)
			// prints as (1.01,2,-0.33) in the current culture's number format.
			return "(" + Math.Round(X, 2) + ","
					   + Math.Round(Y, 2) + ","
					   + Math.Round(Z, 2) + ")";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point TransformBy(Matrix transform)
		{
			var nativeMatrix = transform.Refrence;
			// Point3d.TransformBy returns a new value, so this point keeps its coordinates and a
			// transformed copy is returned.
			var nativeObject = Refrence.TransformBy(nativeMatrix);
			return nativeObject.ToPoint();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double DistanceTo(Point point)
		{
			var nativeObject = Refrence.DistanceTo(point.Refrence);
			return nativeObject;
		}
	}
}
