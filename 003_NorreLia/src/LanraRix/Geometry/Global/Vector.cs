/*
 * Wraps an AutoCAD Vector3d in a Vector object and maps arithmetic, products, angles and direction
 * tests onto the stored Vector3d. As in Point, the value lives in the base class's Refrence slot
 * and is read back through a typed cast. Each operator and method reads its operands' Refrence,
 * calls the AutoCAD operation and converts the result back with ToVector, so no Vector is changed
 * in place. Two operators carry special meanings: * between two vectors is the cross product and &
 * is the dot product. ToPoint here and ToVector on Point convert between the two wrappers.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.Runtime.CompilerServices;

namespace Lanrarix.Geometry.Global
{
	public class Vector : Application.XObject
	{
		public Autodesk.AutoCAD.Geometry.Vector3d Refrence { get => (Autodesk.AutoCAD.Geometry.Vector3d)base.Refrence; set => base.Refrence = value; }
		public double X => Refrence.X;
		public double Y => Refrence.Y;
		public double Z => Refrence.Z;
		public double Length => Refrence.Length;
		/// <summary>
		/// Each axis vector is built anew on every access.
		/// </summary>
		public static Vector XAxis => Autodesk.AutoCAD.Geometry.Vector3d.XAxis.ToVector();
		public static Vector YAxis => Autodesk.AutoCAD.Geometry.Vector3d.YAxis.ToVector();
		public static Vector ZAxis => Autodesk.AutoCAD.Geometry.Vector3d.ZAxis.ToVector();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector(double x, double y, double z) : base()
		{
			Refrence = new Vector3d(x, y, z);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector(double x, double y) : this(x, y, 0)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator -(Vector a)
		{
			var nativeA = a.Refrence;
			// Negation flips every component: (1,-2,3) becomes (-1,2,-3).
			var nativeNegated = -nativeA;
			return nativeNegated.ToVector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator -(Vector a, Vector b)
		{
			var nativeA = a.Refrence;
			var nativeB = b.Refrence;
			var nativeC = nativeA - nativeB;
			return nativeC.ToVector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator +(Vector a, Vector b)
		{
			var nativeA = a.Refrence;
			var nativeB = b.Refrence;
			var nativeC = nativeA + nativeB;
			return nativeC.ToVector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator !=(Vector a, Vector b)
		{
			// Defined through ==, so both operators handle null the same way.
			return !(a == b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator ==(Vector a, Vector b)
		{
			// The same reference, including two nulls, is equal before any Refrence is read, and a
			// single null then returns false.
			if (object.ReferenceEquals(a, b))
				return true;
			if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
				return false;
			var nativeA = a.Refrence;
			var nativeB = b.Refrence;
			return nativeA == nativeB;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator *(double factor, Vector a)
		{
			var nativeA = a.Refrence;
			// Scaling works with the factor on either side, so 2 * (1,2,3) and (1,2,3) * 2 both
			// give (2,4,6).
			var nativeB = factor * nativeA;
			var result = nativeB.ToVector();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator *(Vector a, double factor)
		{
			var nativeA = a.Refrence;
			var nativeB = nativeA * factor;
			var result = nativeB.ToVector();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator /(Vector a, double factor)
		{
			var nativeA = a.Refrence;
			// Divides each component by the factor: (2,4,6) / 2 gives (1,2,3).
			var nativeB = nativeA / factor;
			var result = nativeB.ToVector();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector operator *(Vector a, Vector b)
		{
			// This is the cross product, not a component product: XAxis * YAxis gives (0,0,1), and
			// swapping the operands gives (0,0,-1).
			var result = a.Refrence.CrossProduct(b.Refrence);
			return result.ToVector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double operator &(Vector a, Vector b)
		{
			// This is the dot product, so (1,2,3) & (4,5,6) is 32. & binds looser than == in C#,
			// so a test needs parentheses, as in (a & b) == 0.
			return a.Refrence.DotProduct(b.Refrence);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var target = obj as Vector;
			if (target == null)
				return false;
			var nativeObject = Refrence.Equals(target.Refrence);
			return nativeObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			return Refrence.GetHashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double AngleTo(Vector vector)
		{
			// The angle is in radians and measured about ZAxis, so XAxis.AngleTo(YAxis) is π/2
			// while YAxis.AngleTo(XAxis) is 3π/2.
			var nativeObject = AngleTo(vector, ZAxis);
			return nativeObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double AngleTo(Vector vector, Vector refrence)
		{
			var nativeObject = vector.Refrence;
			var nativeRefrence = refrence.Refrence;
			// The reference vector fixes the sense of rotation, so swapping the two vectors
			// generally changes the result instead of giving the same angle.
			var angle = Refrence.GetAngleTo(nativeObject, nativeRefrence);
			return angle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsCodirectTo(Vector vector)
		{
			var nativeObject = vector.Refrence;
			// Codirectional requires the same direction, whereas IsParallelTo also accepts
			// opposite ones: (1,0,0) and (-2,0,0) are parallel but not codirect.
			var result = Refrence.IsCodirectionalTo(nativeObject);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsParallelTo(Vector vector)
		{
			var nativeObject = vector.Refrence;
			var result = Refrence.IsParallelTo(nativeObject);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsPerpendicularTo(Vector vector)
		{
			var nativeObject = vector.Refrence;
			var result = Refrence.IsPerpendicularTo(nativeObject);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector GetPerpendicular()
		{
			// Vector3d.GetPerpendicularVector decides which of the many perpendicular directions
			// is returned.
			var nativeObject = Refrence.GetPerpendicularVector();
			var result = nativeObject.ToVector();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector GetNormal()
		{
			var nativeObject = Refrence.GetNormal();
			var result = nativeObject.ToVector();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector GetUnite()
		{
			// Computes the unit vector by dividing by Length instead of calling GetNormal, so
			// (3,4,0) / 5 gives (0.6,0.8,0).
			var result = this / Length;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point ToPoint()
		{
			// The components are copied into a new Point, reading the vector as a position
			// measured from the origin.
			var point = new Point(X, Y, Z);
			return point;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Rounds each component to two decimals for display only, in the same format as
			// Point.ToString.
			return "(" + Math.Round(X, 2) + ","
					   + Math.Round(Y, 2) + ","
					   + Math.Round(Z, 2) + ")";

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Vector TransformBy(Matrix transform)
		{
			var nativeMatrix = transform.Refrence;
			// The transformed copy is returned, and this vector is left unchanged.
			var nativeObject = Refrence.TransformBy(nativeMatrix);
			var result = nativeObject.ToVector();
			return result;
		}
	}
}
