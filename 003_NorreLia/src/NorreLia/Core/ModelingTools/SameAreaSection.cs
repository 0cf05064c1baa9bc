/*
 * Splits a slab into regions that share one area section. It merges base area elements, then user
 * areas, then section modifiers, each in that order. Each polygon joins its section's region and
 * is cut out of every other section's region, so later inputs override earlier ones where they
 * overlap. The result is clipped to the SlabArea border and cached as Area objects until Reset.
 * The indexer then finds the section under a point.
 */
using NorreLia.Common.Database;
using NorreLia.Common.Geometry;
using NorreLia.Core.PropertyContainers;
using NorreLia.Geometry;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NorreLia.Core.ModelingTools
{
    public class SameAreaSection : EntityBase, IDBSameAreaSection
    {
        private ReadOnlyCollection<Area> areaElements;
        private ReadOnlyCollection<Area> userAreaElements;
        private ReadOnlyCollection<Area> areaSectionModifiers;
        private SlabArea slabArea;
        private Area[] _areas;

        public Area[] Areas
        {
            get
            {
                if (_areas != null) return _areas;
                else
                {
                    // Each region is keyed by its section, and a section's region may hold several
                    // disjoint polygons.
                    Dictionary<AreaSection, Region> regions = new Dictionary<AreaSection, Region>();

                    foreach (Area areaElement in areaElements)
                    {
                        ChangeAreaSection(regions, areaElement.AreaSection, areaElement.Points.ToArray());
                    }

                    foreach (Area userAreaElement in userAreaElements)
                    {
                        ChangeAreaSection(regions, userAreaElement.AreaSection, userAreaElement.Points.ToArray());
                    }

                    foreach (Area areaSectionModifier in areaSectionModifiers)
                    {
                        ChangeAreaSection(regions, areaSectionModifier.AreaSection, areaSectionModifier.Points.ToArray());
                    }

                    // Clipping runs only after all overrides, so input polygons may extend beyond
                    // the slab.
                    SetLimits(regions, slabArea.BorderLine);

                    List<Area> areas = new List<Area>();

                    foreach (KeyValuePair<AreaSection, Region> region in regions)
                    {
                        Point[][] points = region.Value.GetPoints();
                        foreach (Point[] array in points)
                        {
                            areas.Add(new Area(array, region.Key));
                        }
                    }
                    _areas = areas.ToArray();
                    return _areas;
                }
            }
        }

        /// <summary>
        /// Only points strictly inside an area match. A point on a boundary or outside all areas
        /// makes First throw InvalidOperationException.
        /// </summary>
        public AreaSection this[Point point] => Areas.First(item => point.Position(item) == PointPositionVersusPolyline.IsInside).AreaSection;

        ulong[] IDBSameAreaSection.AreasID { get => null; set { } }

        internal SameAreaSection(ReadOnlyCollection<Area> areaElements, ReadOnlyCollection<Area> userAreaElements, ReadOnlyCollection<Area> areaSectionModifiers, SlabArea slabArea)
        {
            this.areaElements = areaElements;
            this.userAreaElements = userAreaElements;
            this.areaSectionModifiers = areaSectionModifiers;
            this.slabArea = slabArea;
        }

        /// <summary>
        /// Clears only this cache. SlabArea.Reset is separate, so when the border changes, reset
        /// both.
        /// </summary>
        public void Reset()
        {
            _areas = null;
        }

        /// <summary>
        /// For example, if S1 covers a square and a later S2 polygon covers half of it, S2 gets
        /// that half and S1 keeps the rest.
        /// </summary>
        private static void ChangeAreaSection(Dictionary<AreaSection, Region> regions, AreaSection areaSection, Point[] points)
        {
            Region newRegion;
            if (regions.ContainsKey(areaSection))
            {
                newRegion = regions[areaSection];
                newRegion.Union(points);
            }
            else
            {
                newRegion = new Region(null, 0, points);
                regions.Add(areaSection, newRegion);
            }
            // Keys are queued for removal, since a Dictionary cannot be changed while it is being
            // enumerated.
            Queue<AreaSection> removeQueue = new Queue<AreaSection>();
            foreach (KeyValuePair<AreaSection, Region> region in regions)
            {
                if (!ReferenceEquals(region.Value, newRegion))
                {
                    region.Value.Subtract(points);
                    if (region.Value.IsEmpty) removeQueue.Enqueue(region.Key);
                }
            }
            while (removeQueue.Count > 0)
            {
                regions.Remove(removeQueue.Dequeue());
            }
        }

        /// <summary>
        /// Intersects each region in place with the border, then drops the regions that end up
        /// empty.
        /// </summary>
        private static void SetLimits(Dictionary<AreaSection, Region> regions, Region borderLine)
        {
            Queue<AreaSection> removeQueue = new Queue<AreaSection>();
            foreach (KeyValuePair<AreaSection, Region> region in regions)
            {
                region.Value.Intersect(borderLine);
                if (region.Value.IsEmpty) removeQueue.Enqueue(region.Key);
            }
            while (removeQueue.Count > 0)
            {
                regions.Remove(removeQueue.Dequeue());
            }
        }
    }
}
