/*
 * A named property container with three independent values: horizontal length, slope angle and
 * slope length. They are stored as given, with no checks and no value derived from the others.
 */
using NorreLia.Common.PropertyContainers;
using NorreLia.Common.Database;

namespace NorreLia.Core.PropertyContainers
{
	public class VConnectorProperty : PropertyBase, IDBVConnectorProperty
	{
		private double horizontalLength;
		private double slopeAngle;
		private double slopeLength;

		public double HorizontalLength
		{
			get
			{
				return horizontalLength;
			}
			set
			{
				horizontalLength = value;
			}
		}
		public double SlopeAngle
		{
			get
			{
				return slopeAngle;
			}
			set
			{
				slopeAngle = value;
			}
		}
		public double SlopeLength
		{
			get
			{
				return slopeLength;
			}
			set
			{
				slopeLength = value;
			}
		}

		public VConnectorProperty() : base() { }

	}
}
