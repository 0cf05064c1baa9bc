/*
 * Wraps AutoCAD's geometry Tolerance in a value type that exposes its vector and point equality
 * thresholds read-only, handing the wrapped value to internal callers through GetTolerance.
 */
using Autodesk.AutoCAD.Geometry;
using Callbacks;

namespace NorreLia.Application
{
	public struct Tolerance
	{
		private Autodesk.AutoCAD.Geometry.Tolerance _tolerence;

		public Tolerance(double equalVector, double equalPoint)
		{
			_tolerence = new Autodesk.AutoCAD.Geometry.Tolerance(equalVector, equalPoint);
		}
		
		internal Autodesk.AutoCAD.Geometry.Tolerance GetTolerance()
		{
			return _tolerence;
		}
		public double EqualPoint
		{
			get
			{
				return GetTolerance().EqualPoint;
			}
		}

		public double EqualVector
		{
			get
			{
				return GetTolerance().EqualVector;
			}
		}
	}
}
