/*
 * A line between two points that carries a VConnectorProperty; the constructor leaves it null for
 * callers to assign.
 */
using NorreLia.Geometry;
using NorreLia.Core.PropertyContainers;

namespace NorreLia.Core.PropertyModifier
{
    public class VConnectorModifier : Line
    {

        public VConnectorProperty VConnectorProperty;

        public VConnectorModifier(Point startPoint,Point endPoint) : base(startPoint, endPoint)
        { 
            
        }
    }
}
