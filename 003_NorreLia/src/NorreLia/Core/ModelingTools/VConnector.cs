/*
 * Models a connector line between two flat regions at different levels and builds the flat and
 * sloped strips that extend from it. The constructor sorts the regions into top and bottom by
 * CrossZ and orients the endpoints against the top region. SelectNeighbors must run first over the
 * whole connector list, because GetRegions reads the before and after neighbours that it links by
 * matching endpoints. GetRegions offsets the line by HorizontalLength to form a strip at the
 * bottom level, then by SlopeLength beyond that to form a tilted strip. The strip ends are placed
 * from the neighbours or from the top region's polyline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NorreLia.Core.PropertyContainers;
using NorreLia.Common.Geometry;
using NorreLia.Geometry;


namespace NorreLia.Core.ModelingTools
{
    public class VConnector : EntityBase, ILine
    {
        
        /// <summary>
        /// Zero when there is no property or the slope angle is zero. A zero SlopeLength in the
        /// property means the value is derived as the level difference over tan(angle). For
        /// example, top 3.0, bottom 2.0 and angle π/4 give 1.0 / 1.0 = 1.0.
        /// </summary>
        public double SlopeLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (vConnectorProperty == null)
                    return 0;
                else
                {
                    if (vConnectorProperty.SlopeAngle == 0)
                        return 0;
                    else
                    {
                        if (vConnectorProperty.SlopeLength == 0)
                            return (TopRegion.CrossZ - BottomRegion.CrossZ) / Math.Tan(vConnectorProperty.SlopeAngle);
                        else
                            return vConnectorProperty.SlopeLength;
                    }
                }
                    
            }
        }
        /// <summary>
        /// Zero when no property is attached, and a zero value makes GetRegions skip the horizontal
        /// strip.
        /// </summary>
        public double HorizontalLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (vConnectorProperty == null)
                    return 0;
                else
                    return vConnectorProperty.HorizontalLength;
            }
        }
        

        private readonly Point startPoint;
        public Point StartPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.startPoint;
            }
        }
        
        
        private readonly Point endPoint;
        public Point EndPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.endPoint;
            }
        }


        IPoint ILine.StartPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.startPoint;
            }
        }
        IPoint ILine.EndPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.endPoint;
            }
        }



        /// <summary>
        /// Until this is assigned, SlopeLength and HorizontalLength return zero and GetRegions
        /// returns two nulls.
        /// </summary>
        public VConnectorProperty vConnectorProperty;
        public Region TopRegion;
        public Region BottomRegion;
        /// <summary>
        /// Set only by SelectNeighbors. A null value means no connector shares that end, and
        /// GetRegions then falls back to the top region's polyline.
        /// </summary>
        private VConnector vConnectorBefore;
        private VConnector vConnectorAfter;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VConnector(Point startPoint, Point endPoint, Region region1, Region region2)
        {
            // Both regions must have normals along Z, or construction fails.
            if (!region1.Normal.IsParallelTo(Vector3D.ZAxis) || !region2.Normal.IsParallelTo(Vector3D.ZAxis))
                throw new System.Exception("بردار نرمال رجیونهای رابط قائم باید در جهت محور سوم باشند.");
            // The region with the higher CrossZ becomes TopRegion and equal levels throw, so
            // TopRegion is always strictly above BottomRegion.
            if (region1.CrossZ > region2.CrossZ)
            {
                this.TopRegion = region1;
                this.BottomRegion = region2;
            }
            else
                if (region1.CrossZ < region2.CrossZ)
            {
                this.TopRegion = region2;
                this.BottomRegion = region1;
            }
            else
                throw new System.Exception("رجیونها در یک صفحه قرار دارند.");
            // The probe point from GetSidePoint(0.25) is tested against TopRegion with tolerance
            // 0.5. The points keep their given order only when the probe falls inside; otherwise
            // they are swapped.
            if ((new Line(startPoint, endPoint)).GetSidePoint(0.25).Position(TopRegion, 0.5) == PointPositionVersusRegion.IsInside)
            {
                this.startPoint = startPoint;
                this.endPoint = endPoint;
            }
            else
            {
                this.startPoint = endPoint;
                this.endPoint = startPoint;
            }
        }

        /// <summary>
        /// The public wrappers pass this instance to the static versions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectNeighbors(List<VConnector> VConnectors)
        {
            VConnector.SelectNeighbors(this, VConnectors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetRegions(out Region horizontalRegion, out Region sloppedRegion)
        {
            VConnector.GetRegions(this, out horizontalRegion, out sloppedRegion);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetRegions(VConnector vConnector, out Region horizontalRegion, out Region sloppedRegion)
        {
            if (vConnector.vConnectorProperty == null)
            {
                horizontalRegion = null;
                sloppedRegion = null;
                return;
            }

            // A zero length skips its strip, and when both lengths are zero the method returns two
            // nulls.
            bool createHorizontalRegion = true;
            bool createSlopedRegion = true;
            if (vConnector.HorizontalLength == 0)
                createHorizontalRegion = false;
            if (vConnector.SlopeLength == 0)
                createSlopedRegion = false;
            if (createHorizontalRegion == false && createSlopedRegion == false)
            {
                horizontalRegion = null;
                sloppedRegion = null;
                return;
            }

            // points holds the horizontal strip: index 0 is the start, 1 the end, 2 the offset end
            // and 3 the offset start. slopedPoints 2 and 3 are pushed a further SlopeLength beyond
            // points 2 and 3.
            Point[] points = new Point[4];
            Point[] slopedPoints = new Point[4];
            points[0] = vConnector.startPoint;
            points[1] = vConnector.endPoint;
            double slopeLength = vConnector.SlopeLength;
            double horizontalLength = vConnector.HorizontalLength;

            // With a neighbour, each corner comes from GetOffsetVector using this connector's
            // length and the neighbour's length for the same strip.
            if (vConnector.vConnectorBefore != null)
            {
                points[3] = vConnector.startPoint.Copy(-vConnector.GetOffsetVector(vConnector.vConnectorBefore, horizontalLength, vConnector.vConnectorBefore.HorizontalLength));
                slopedPoints[3] = points[3].Copy(-vConnector.GetOffsetVector(vConnector.vConnectorBefore, slopeLength, vConnector.vConnectorBefore.SlopeLength));
            }
            if (vConnector.vConnectorAfter != null)
            {
                points[2] = vConnector.endPoint.Copy(-vConnector.GetOffsetVector(vConnector.vConnectorAfter, horizontalLength, vConnector.vConnectorAfter.HorizontalLength));
                slopedPoints[2] = points[2].Copy(-vConnector.GetOffsetVector(vConnector.vConnectorAfter, slopeLength, vConnector.vConnectorAfter.SlopeLength));
            }


            // Any missing neighbour is handled from the top region, using the polyline and segment
            // selected by the connector's midpoint. First throws if either one is not found.
            if (vConnector.vConnectorBefore == null || vConnector.vConnectorAfter == null)
            {
                SelectByPoint Container = new SelectByPoint(vConnector.GetMidPoint());
                Vector normal = vConnector.GetNormal();
                Polyline polyline = vConnector.TopRegion.Polylines.First(Container.IsSelected);
                Line line = polyline.Segments.First(Container.IsSelected);

                //اصلاح موقعیت شروع رابط
                if (vConnector.vConnectorBefore == null)
                {
                    // Unit direction of the polyline segment that follows the one holding the
                    // connector.
                    Vector vector = polyline.SegmentAfter(line).ToVector().GetUnit();

                    //اگر تیر و رابط در یک امتداد نبود یا متمایل به سمت بیرون بود یا خط شروع در راس نبودش 
                    if (vector.GetAngleBetween(normal) < Math.PI / 180 * 300 || vConnector.startPoint.Position(polyline) != PointPositionVersusPolyline.IsOnCorner)
                    {
                        // Offsets straight along the connector's normal by each length.
                        points[3] = vConnector.startPoint.Copy(normal * horizontalLength);
                        slopedPoints[3] = points[3].Copy(normal * slopeLength);
                    }
                    else
                    {
                        // Otherwise the corner slides along the adjacent segment, and the end case
                        // below does the same. When Cos is the cosine between the two directions,
                        // dividing by it keeps the offset's component along the normal at the
                        // given length. For example, Cos 0.8 with length 1 moves the corner 1.25
                        // along the segment.
                        double Cos = normal & vector;
                        points[3] = vConnector.startPoint.Copy(vector * horizontalLength / Cos);            //اگر جهت گیری رابط بر اضلاع چند ضلعی نبود فرمول تغییر میکند
                        slopedPoints[3] = points[3].Copy(vector * slopeLength / Cos);
                    }
                }

                //اصلاح موقعیت پایان رابط
                if (vConnector.vConnectorAfter == null)
                {
                    // Negated unit direction of the polyline segment before the connector's
                    // segment.
                    Vector vector = -polyline.SegmentBefore(line).ToVector().GetUnit();
                    //اگر تیر و رابط در یک امتداد نبود یا متمایل به سمت بیرون بود یا خط شروع در راس نبودش 
                    if (vector.GetAngleBetween(normal) > Math.PI / 180 * 60 || vConnector.endPoint.Position(polyline) != PointPositionVersusPolyline.IsOnCorner)
                    {
                        points[2] = vConnector.endPoint.Copy(normal * horizontalLength);
                        slopedPoints[2] = points[2].Copy(normal * slopeLength);
                    }
                    else
                    {
                        double Cos = normal & vector;
                        points[2] = vConnector.endPoint.Copy(vector * horizontalLength / Cos);
                        slopedPoints[2] = points[2].Copy(vector * slopeLength / Cos);
                    }
                }
            }

            // The horizontal strip lies at the bottom level with a Z normal.
            if (createHorizontalRegion)
                horizontalRegion = new Region(Vector3D.ZAxis, vConnector.BottomRegion.CrossZ, points);
            else
                horizontalRegion = null;

            // The sloped strip starts at the outer edge of the horizontal strip, and its corners
            // run in the same order.
            slopedPoints[0] = points[3];
            slopedPoints[1] = points[2];

            
            if (createSlopedRegion)
            {
                // The plane normal is built from the connector's direction and its normal lifted
                // by the tangent of the slope angle, then made a unit vector.
                Vector3D horizontalVector = vConnector.ToVector().ToVector3D();
                Vector3D slopeVector = vConnector.GetNormal().ToVector3D(Math.Tan(vConnector.vConnectorProperty.SlopeAngle));
                Vector3D normal = (horizontalVector * slopeVector).GetUnit();

                // The sloped region's CrossZ is derived from that normal, the first sloped corner
                // and the bottom level.
                double crossZ = (normal & slopedPoints[0].ToVector().ToVector3D() / normal.Z) + vConnector.BottomRegion.CrossZ;
                sloppedRegion = new Region(normal, crossZ, slopedPoints);
            }
            else
                sloppedRegion = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SelectNeighbors(VConnector VConnector, List<VConnector> VConnectors)
        {
            // Endpoints are matched with IPointExtensions' equality comparer, while levels must be
            // exactly equal doubles.
            var pointEqualityComparer = IPointExtensions.GetEqualityComparer<Point>();

            foreach (var item in VConnectors)
            {
                if (VConnector == item)
                    continue;

                if (VConnector.BottomRegion.CrossZ == item.BottomRegion.CrossZ)
                {
                    // An item whose end meets this start becomes the before neighbour; otherwise,
                    // one whose start meets this end becomes the after neighbour. A later match
                    // replaces an earlier one until both are set, and existing links are never
                    // cleared.
                    if (pointEqualityComparer.Equals(VConnector.StartPoint, item.EndPoint))
                        VConnector.vConnectorBefore = item;
                    else
                        if (pointEqualityComparer.Equals(VConnector.EndPoint, item.StartPoint))
                        VConnector.vConnectorAfter = item;
                }

                // Scanning stops once both neighbours are found.
                if (VConnector.vConnectorBefore != null && VConnector.vConnectorAfter != null)
                    break;
            }
        }
    }
}
