/*
 * A two-dimensional point entity whose X and Y are read-only to ordinary callers but writable
 * through IDBPoint, so the database can fill a default-constructed instance, as Line's ID setters
 * do.
 */
using NorreLia.Common.Database;
using NorreLia.Common.Geometry;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace NorreLia.Geometry
{
	public class Point : EntityBase, IPoint, IDBPoint
	{
		public double X { [MethodImpl(MethodImplOptions.NoInlining)] get { return x; } }
		public double Y { [MethodImpl(MethodImplOptions.NoInlining)] get { return y; } }

		double IDBPoint.X { [MethodImpl(MethodImplOptions.NoInlining)] get { return x; } [MethodImpl(MethodImplOptions.NoInlining)] set { x = value; } }
		double IDBPoint.Y { [MethodImpl(MethodImplOptions.NoInlining)] get { return y; } [MethodImpl(MethodImplOptions.NoInlining)] set { y = value; } }

		double x, y;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point(double x, double y)
		{
			this.x = x;
			this.y = y;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
		{
			// Joins x and y with a comma, so (3,4) gives "3,4".
			return this.x.ToString() + "," + this.y.ToString();
		}
	}
}
