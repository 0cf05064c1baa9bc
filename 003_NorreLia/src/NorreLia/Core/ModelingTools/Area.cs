/*
 * A polyline region of points and lines that carries an AreaSection. The database layer reads and
 * writes that section only by its name. Setting the name looks up the matching section in
 * SharedValues.AreaSections, so those sections must be loaded first.
 */
using System.Linq;

using NorreLia.Core.PropertyContainers;
using NorreLia.Core.Temporary;



using NorreLia.Common.Database;
using NorreLia.Common.Basic;

using NorreLia.Geometry;
using NorreLia.Common.Geometry;


namespace NorreLia.Core.ModelingTools
{
    public class Area : Polyline<Point, Line>, IDBArea
    {
        private AreaSection areaSection;

        public AreaSection AreaSection
        {
            get
            {
                return areaSection;
            }
        }
        string IDBArea.AreaSectionName
        {
            get
            {
                return areaSection.Name;
            }
            set
            {
                var name = value;
                // First throws InvalidOperationException when no loaded section has this name; if
                // several share the name, the earliest in the list wins.
                areaSection = SharedValues.AreaSections.First(item => item.Name == name);
            }
        }

        public Area() : base() { }

        public Area(Point[] points, AreaSection areaSection) : base(points)
        {
            this.areaSection = areaSection;
        }
    }
}
