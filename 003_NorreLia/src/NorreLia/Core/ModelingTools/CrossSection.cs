/*
 * CrossSectionRebar works out which segments of a 3D rebar fall inside a band built on a section
 * line. The band runs from the section line to a copy of it taken with the line's normal. Segments
 * that the crossing-polygon selector accepts for that band are returned as the visible parts.
 */
using NorreLia.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Core.ModelingTools
{
    public class CrossSection : Line
    {
        private List<CrossSectionRebar> CrossSectionRebars;
    }

    public class CrossSectionRebar
    {
        private Rebar3D rebar;
        private Line sectionLine;

        public Line[] VisibleParts
        {
            get
            {
                var normal = sectionLine.GetNormal();
                // The four corners go start, end, then the two copied points in reverse order, so
                // the polygon closes without crossing itself.
                Point[] sectionBandPolygon = new Point[] { sectionLine.StartPoint, sectionLine.EndPoint, sectionLine.EndPoint.Copy(normal), sectionLine.StartPoint.Copy(normal) };
                var selectByCrossingPolygon = new SelectByCrossingPolygon(new Polyline(sectionBandPolygon));
                // Only segments the selector marks as selected are kept; an empty array results
                // when none touch the band.
                var segments = rebar.Segments.ToList().FindAll(selectByCrossingPolygon.IsSelected).ToArray();
                return segments;
            }
        }

        public double LongitudinalAngle
        {
            get
            {
                var selectByCrossingLine = new SelectByCrossingLine(sectionLine);
                var segments = rebar.Segments.ToList().FindAll(selectByCrossingLine.IsSelected);
                return 0;
            }
        }



    }

    public class CrossSectionRebarVisiblePart : Line
    {
        Common.Basic.PairOfValuesSE<bool> CrossBySection;
        double crossAngle;
    }




}
