using System;

namespace NorreLia.Geometry
{
	/// <summary>
	/// Immutable 3D vector, the counterpart of Vector; all operators return new instances.
	/// </summary>
	public class Vector3D
	{
		public static readonly Vector3D ZAxis = new Vector3D(0, 0, 1);

		private readonly double x;
		private readonly double y;
		private readonly double z;

		public double X { get { return x; } }
		public double Y { get { return y; } }
		public double Z { get { return z; } }

		public Vector3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return x.ToString() + ',' + y.ToString() + ',' + z.ToString();
		}

		public static Vector3D operator +(Vector3D vector1, Vector3D vector2) { return new Vector3D(vector1.X + vector2.X, vector1.Y + vector2.Y, vector1.Z + vector2.Z); }
		public static Vector3D operator -(Vector3D vector1, Vector3D vector2) { return new Vector3D(vector1.X - vector2.X, vector1.Y - vector2.Y, vector1.Z - vector2.Z); }
		public static Vector3D operator -(Vector3D vector) { return new Vector3D(-vector.X, -vector.Y, -vector.Z); }

		/// <summary>
		/// Cross product: the vector normal to the plane of the two vectors.
		/// </summary>
		public static Vector3D operator *(Vector3D vector1, Vector3D vector2)
		{
			return new Vector3D(vector1.Y * vector2.Z - vector1.Z * vector2.Y, vector1.Z * vector2.X - vector1.X * vector2.Z, vector1.X * vector2.Y - vector1.Y * vector2.X);
		}
		public static Vector3D operator *(double factor, Vector3D vector) { return new Vector3D(factor * vector.X, factor * vector.Y, factor * vector.Z); }
		public static Vector3D operator *(Vector3D vector, double factor) { return factor * vector; }
		public static Vector3D operator /(Vector3D vector, double factor) { return new Vector3D(vector.X / factor, vector.Y / factor, vector.Z / factor); }
		/// <summary>
		/// Dot product.
		/// </summary>
		public static double operator &(Vector3D vector1, Vector3D vector2) { return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z; }
	}
}
