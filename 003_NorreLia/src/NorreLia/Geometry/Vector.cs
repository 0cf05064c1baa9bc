using System;
using NorreLia.Common;

namespace NorreLia.Geometry
{
	/// <summary>
	/// Immutable 2D vector; all operators return new instances.
	/// </summary>
	public class Vector
	{
		public static readonly Vector XAxis = new Vector(1, 0);
		public static readonly Vector YAxis = new Vector(0, 1);
		
		private readonly double x;
		private readonly double y;

		public double X { get { return x; } }
		public double Y { get { return y; } }

		/// <summary>
		/// Zero length is judged with the Comparator length tolerance, not exact equality.
		/// </summary>
		public bool IsZeroLength { get { return Comparator.CompareLength(Length, 0) == 0; } }
		public double Length { get { return Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2)); } }
		
		public Vector(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return x.ToString() + ',' + y.ToString();
		}

		public static Vector operator +(Vector vector1, Vector vector2) { return new Vector(vector1.X + vector2.X, vector1.Y + vector2.Y); }
		public static Vector operator -(Vector vector1, Vector vector2) { return new Vector(vector1.X - vector2.X, vector1.Y - vector2.Y); }
		public static Vector operator -(Vector vector) { return new Vector(-vector.X, -vector.Y); }

		/// <summary>
		/// این آپراتور بردار عمود بر صفحه ای را بر می گرداند که این دو بردار بر روی آن قرار دارند، با این قید که زاویه ای که این بردار نسبت به بردار مقابل دارد مثبت باشد.
		/// </summary>
		public static double operator *(Vector vector1, Vector vector2) { return vector1.X * vector2.Y - vector1.Y * vector2.X; }
		public static Vector operator *(double factor, Vector vector) { return new Vector(factor * vector.X, factor * vector.Y); }
		public static Vector operator *(Vector vector, double factor) { return factor * vector; }
		public static Vector operator /(Vector vector, double factor) { return new Vector(vector.X / factor, vector.Y / factor); }
		/// <summary>
		/// Dot product. Example: (1,2) &amp; (3,4) = 11.
		/// </summary>
		public static double operator &(Vector vector1, Vector vector2) { return vector1.X * vector2.X + vector1.Y * vector2.Y; }

	}
	
	public static class Vector3DExtensions 
	{
		/// <summary>
		/// این متد طول بردار را باز می گرداند
		/// </summary>
		public static double GetLength(this Vector3D source)
		{
			return Math.Sqrt(Math.Pow(source.X, 2) + Math.Pow(source.Y, 2) + Math.Pow(source.Z, 2));
		}
			
		/// <summary>
		/// این متد بردار واحد را در همان راستای بردار فعلی برمی گرداند
		/// </summary>
		public static Vector3D GetUnit(this Vector3D source)
		{
			// A zero vector has no direction, so normalising it throws instead of dividing by
			// zero.
			if (Comparator.CompareLength(source.GetLength(), 0) == 0) throw new Exception("طول بردار صفر است.");
			return source / source.GetLength();
		}
			
		/// <summary>
		/// این متد بردار دو بعدی را در همان راستا از بردار سه بعدی تولید می کند
		/// </summary>
		public static Vector ToVector(this Vector3D source)
		{
			return new Vector(source.X, source.Y);
		}
		
		/// <summary>
		/// برابر بودن جهت بردار با بردار دیگر
		/// </summary>
		public static bool IsParallelTo(this Vector3D source, Vector3D vector)
		{
			// Parallel when the cross product of the unit vectors is near zero; opposite
			// directions also count as parallel.
			return Comparator.CompareAngle((source.GetUnit() * vector.GetUnit()).GetLength(), 0) == 0;
		}
    }

    public static class VectorExtensions 
    {
		/// <summary>
		/// این متد زاویه ی بردار با محور افقی را بر می گرداند
		/// </summary>
		public static double GetAngle(this Vector source)
		{
			// Atan2 gives (-π, π]; adding 2π for negative Y maps the result to [0, 2π). Example:
			// (0,-1) gives 3π/2.
			return Math.Atan2(source.Y, source.X) + (source.Y < 0 ? 2 * Math.PI : 0);
		}

        /// <summary>
        /// این متد بردار واحد در همان راستا را بر می گرداند
        /// </summary>
        public static Vector GetUnit(this Vector source)
        {
            if (source.IsZeroLength) throw new Exception("طول بردار صفر است.");
            return source / source.Length;
        }

		/// <summary>
		/// این متد بردار را به نقطه تبدیل می کند
		/// </summary>
		public static Point ToPoint(this Vector source)
		{
			return new Point(source.X, source.Y);
		}

        /// <summary>
        /// این متد بردار را به بردار سه بعدی تبدیل می کند
        /// </summary>
        public static Vector3D ToVector3D(this Vector source)
		{
            return new Vector3D(source.X, source.Y, 0);
		}

        /// <summary>
        /// این متد بردار را به بردار سه بعدی تبدیل می کند
        /// </summary>
        public static Vector3D ToVector3D(this Vector source, Double z)
        {
            return new Vector3D(source.X, source.Y, z);
        }

        /// <summary>
        /// برابر بودن جهت بردار با بردار دیگر
        /// </summary>
        public static bool IsParallelTo(this Vector source, Vector vector) 
		{
            // Uses the sine of the angle between units, so antiparallel vectors also pass; both
            // vectors must be non-zero.
            return Comparator.CompareAngle(source.GetUnit() * vector.GetUnit(), 0) == 0;
		}

		/// <summary>
		/// عمود بودن بردار بر بردار دیگر
		/// </summary>
		public static bool IsPerpendicularTo(this Vector source, Vector vector) 
		{
			// Rotating by a quarter turn turns the perpendicular test into a parallel test.
			return source.Rotate(Direction.Counterclockwise).IsParallelTo(vector);
		}

        /// <summary>
        /// جهت داشتن بردار با جهت دیگری
        /// </summary>
        public static bool HasSameDirection(this Vector source, Vector vector)
        {
			// Unlike IsParallelTo, this requires the same sense: the unit difference must be near
			// zero.
			return Comparator.CompareAngle((source.GetUnit() - vector.GetUnit()).Length, 0) == 0;
        }

		/// <summary>
		/// این متد مشخص می کند که آیا بردار ورودی بین دو بردار دیگر است یا خیر
		/// </summary>
		public static bool IsBetween(this Vector source, Vector vector1, Vector vector2) 
    	{
    		double A1= vector1.GetUnit() & vector2.GetUnit(), B1= vector1.GetUnit() & source.GetUnit(), AC= vector1 * vector2, BC= vector1 * source;
    		
    		// Vectors equal in direction to either bound count as between; the sweep is taken
    		// counter-clockwise from vector1 to vector2.
    		return (source.HasSameDirection(vector1) || source.HasSameDirection(vector2)) ||
    		(AC < 0) ^
    		(A1 < B1 && Math.Sign(AC) == Math.Sign(BC));
    	}

        /// <summary>
        /// این متد بردار را به اندازه مقدار داده شده چرخش می دهد. مثبت در خلاف جهت عقربه های ساعت و منفی در جهت عقربه های ساعت
        /// </summary>
        public static Vector Rotate(this Vector source, double angle)
        {
            var alpha = Math.Sin(angle);
            var beta = Math.Cos(angle);

            return new Vector(source.X * beta - source.Y * alpha, source.X * alpha + source.Y * beta);
        }

        /// <summary>
        /// این متد بردار را به اندازه ضریبی از نود درجه در خلاف جهت عقربه های ساعت چرخش می دهد
        /// </summary>
        public static Vector Rotate(this Vector source, Int32 rotationFactor)
        {
            switch (rotationFactor)
            {
                case 1: { return new Vector(-source.Y, source.X); }
                case 2: { return new Vector(-source.X, -source.Y); }
                case 3: { return new Vector(source.Y, -source.X); }
                default: { throw new Exception("ضریب زاویه چرخش باید یک عدد صحیح از 1 تا 3 باشد"); }
            }
        }

		/// <summary>
		/// این متد زاویه ان بردار ورودی را با زاویه بردار مبنا را بر می گرداند
		/// </summary>
		public static double GetAngleBetween(this Vector source, Vector vector) 
		{
			// Angle from source to vector measured counter-clockwise, in [0, 2π).
			return vector.Rotate(-source.GetAngle()).GetAngle();
		}
    } 
}
