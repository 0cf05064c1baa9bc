/*
 * A polygon that carries a height and a VConnectorProperty, stored and restored through the
 * database interface. Inside the assembly the height can only be read. The database interface can
 * both set the height and resolve the property by name from SharedValues.VConnectorProperties.
 */
using System.Linq;

using NorreLia.Common.Database;

using NorreLia.Geometry;
using NorreLia.Core.PropertyContainers;
using NorreLia.Core.Temporary;

namespace NorreLia.Core.PropertyModifier
{
    public class ElevationModifier : Polyline<Point, Line>, IDBElevationModifier
    {
        private double height;
        /// <summary>
        /// Read-only here, so only the explicit interface member or the constructor can change the
        /// height.
        /// </summary>
        internal double Height
        {
            get
            {
                return height;
            }
        }
        double IDBElevationModifier.Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        public VConnectorProperty VConnectorProperty;
        string IDBElevationModifier.VConnectorPropertyName
        {
            get
            {
                // Reading the name throws NullReferenceException if VConnectorProperty has been
                // set to null.
                return this.VConnectorProperty.Name;
            }
            set
            {
                var name = value;
                // First throws InvalidOperationException when no loaded property has this name, so
                // SharedValues must already hold it.
                this.VConnectorProperty = SharedValues.VConnectorProperties.First(vConnectorProperty => vConnectorProperty.Name == name);
            }
        }


        public ElevationModifier(Point[] points, double height, VConnectorProperty defaultVConnectorProperties) : base(points)
        {
            this.height = height;
            this.VConnectorProperty = defaultVConnectorProperties;
        }
    }
}
