/*
 * Keeps a surface as a list of planar regions, each placed by a normal and a level (CrossZ), and
 * edits it in place. AddArea merges a new region into an existing region with a parallel normal
 * and equal level, or appends it. MoveMarkedArea cuts the part of every region under a marked
 * area, lifts it by a height and feeds the pieces back through AddArea. GetSection splits a path
 * at region edges and builds profile polylines of distance along the path against elevation. Both
 * AddArea and MoveMarkedArea refuse to run once ReadOnly is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorreLia.Common;
using NorreLia.Common.Geometry;
using NorreLia.Common.Database;

namespace NorreLia.Geometry
{
	public class Surface : EntityBase, ISurface, IDBSurface
	{
		private readonly List<Region> regions;
		
		
		private bool readOnly;
		public bool ReadOnly
		{
			get {return readOnly;}
			// The flag is one-way: after it becomes true, any later assignment throws, including
			// setting it to false.
			set
			{
				if (readOnly) throw new Exception("این سرفیس فقط خواندنی است");
				readOnly = value;
			}
		}
		
		
        /// <summary>
        /// The wrapper reflects the live list, so regions added or removed later show through it.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Region> Regions
        {
            get {return regions.AsReadOnly();}
        }
		IRegion[] ISurface.Regions
		{
			get
			{
				IRegion[] retRegions = regions.ToArray();
				return retRegions;
			}
		}
		
        /// <summary>
        /// Every read saves each region again and returns the IDs in list order.
        /// </summary>
        ulong[] IDBSurface.RegionsID
		{
			get
			{
				List<ulong> retIDs = new List<ulong>(regions.Count);
				foreach (Region region in regions)
					retIDs.Add(Document.Database.Save(region));
				return retIDs.ToArray();
			}
			// Discards the current regions and loads one new Region per ID, in the same order.
			set
			{
				regions.Clear();
				regions.Capacity = value.Length;
				for (Int32 i = 0; i < value.Length; i++)
				{
					var ID = value[i];
					var region = new Region();
					Document.Database.Load(ID, region);
					regions.Add(region);
				}	
			}
		}
		
		
		
		public Surface()
		{
			regions = new List<Region>();
			readOnly = false;
		}
		
		public Surface(Region defaultSurfaceZone)
		{
			regions = new List<Region>();
			readOnly = false;
			
			if (defaultSurfaceZone != null)
			{
				// A null zone leaves the surface empty; otherwise a copy is stored using the Z
				// axis and level 0, the normal/level pair form also used in MoveMarkedArea.
				regions.Add(defaultSurfaceZone.Copy(Vector3D.ZAxis, 0));
			}	
		}
		
		public static void AddArea(Surface surface, Region area, SurfaceViewSide? side)
		{
	        if (surface.readOnly)
	        	throw new Exception("این سرفیس فقط خواندنی است");
	        
        	if (area != null)
        	{
				Region existRegion = null;
				foreach (Region region in surface.regions)
		        {
					// With no side, the loop stops at the first match; with a side, it keeps
					// going, building a custom view against each non-matching region, and the last
					// match wins.
					if (region.Normal.IsParallelTo(area.Normal) && Comparator.CompareLength(region.CrossZ, area.CrossZ) == 0)
		            {
						existRegion = region;
						if (side == null)
		                    break;
		            }
		            else if(side != null)
		            {
		                Region.GenerateCustomView(region, area, (SurfaceViewSide)side);
		            }
				}
				
				if (existRegion == null)
				{
					// The caller's region itself is stored, not a copy.
					surface.regions.Add(area);
				}
				else
				{
					existRegion.Union(area);
				}
        	}			
		}
		
		public static void MoveMarkedArea(Surface surface, Region markedArea, double height)
        {
	        if (surface.readOnly) 
	        	throw new Exception("این سرفیس فقط خواندنی است");
	        
            // Removals and additions are queued because changing surface.regions inside the
            // foreach would throw.
            Queue<Region> queue_Areas = new Queue<Region>();
            Queue<Region> queue_RemoveAreas = new Queue<Region>();
            
            foreach (Region regionInMarkedZone in surface.regions)
            {
                // Example: a region at level 3 lifted by 0.5 gives a copy at 3.5, trimmed to the
                // marked area, while the original loses that area and is dropped if nothing
                // remains.
                Region newSameArea = regionInMarkedZone.Copy(regionInMarkedZone.Normal, regionInMarkedZone.CrossZ + height);
                newSameArea.Intersect(markedArea);
                regionInMarkedZone.Subtract(markedArea);
                if (regionInMarkedZone.IsEmpty)
					queue_RemoveAreas.Enqueue(regionInMarkedZone);
                if (!newSameArea.IsEmpty)
					queue_Areas.Enqueue(newSameArea);
            }

            while (queue_RemoveAreas.Count > 0)
                surface.regions.Remove(queue_RemoveAreas.Dequeue());
            
            // Passing a null side makes lifted pieces merge with any region already at the new
            // level.
            while (queue_Areas.Count > 0)
				AddArea(surface, queue_Areas.Dequeue(), null);
        }
		
		public static void CutOff(Surface surface, Region validZone)
		{
			// Regions left empty by the trim stay in the list.
			surface.regions.ForEach(region => region.Intersect(validZone));
		}
		
        public static Polyline[] GetSection(Surface surface, Polyline path, double startXPosition, SurfaceSectionBehavior behavior)
        {
        	var retPolylines = new List<Polyline>();
			var pointComparer = IPointExtensions.GetEqualityComparer<Point>();
			SelectByCrossingPolyline selectByPath = new SelectByCrossingPolyline(path);
			List<Region> regionsFound = surface.Regions.ToList().FindAll(selectByPath.IsSelected);

            foreach (Region region in regionsFound)
                path.Split(region.GetLines());

            // Example: a start of 10 with segments of length 2 and 3 gives x ranges 10–12 and
            // 12–15.
            double pathLengthCount = startXPosition;
            Polyline currentPolyline = null;
            foreach (Line line in path.Segments)
            {
                var selectorFindItem = new SelectByPoint(line.GetMidPoint());
                var regionFoundItem = regionsFound.ToList().FindAll(selectorFindItem.IsSelected);
                var startLengthCount = pathLengthCount;
                    pathLengthCount += ((ILine)line).GetLength();
                if (regionFoundItem.Count == 0)
                {
                    // A segment outside every region ends the current polyline, so gaps produce
                    // separate polylines.
                    currentPolyline = null;
                }
                else
                {
                    if (regionFoundItem.Count > 2) throw new Exception("خطایی اتفاق افتاده چون نباید بیشتر از دو رجیون پیدا شود!");
                    if (currentPolyline == null)
                    {
                        currentPolyline = new Polyline();
                        retPolylines.Add(currentPolyline);
                    }

                    double startElevation = regionFoundItem[0].ElevationAt(line.StartPoint);
                    double endElevation = regionFoundItem[0].ElevationAt(line.EndPoint);
                    // Where two regions overlap, TopMost keeps the higher elevation at each end;
                    // any other behavior keeps the lower.
                    if (regionFoundItem.Count == 2)
                    {
                        if (behavior == SurfaceSectionBehavior.TopMost)
                        {
                            startElevation = Math.Max(startElevation, regionFoundItem[1].ElevationAt(line.StartPoint));
                            endElevation = Math.Max(endElevation, regionFoundItem[1].ElevationAt(line.EndPoint));
                        }
                        else
                        {
                            startElevation = Math.Min(startElevation, regionFoundItem[1].ElevationAt(line.StartPoint));
                            endElevation = Math.Min(endElevation, regionFoundItem[1].ElevationAt(line.EndPoint));
                        }
                    }

                    Point startPoint = new Point(startLengthCount, startElevation);
                    Point endPoint = new Point(pathLengthCount, endElevation);
                    // A shared vertex is added once; an elevation step at a region boundary keeps
                    // both points at the same x, giving a vertical segment.
                    if (currentPolyline.Points.Count == 0 || !pointComparer.Equals(currentPolyline.Points.Last(), startPoint)) 
						currentPolyline.AddPoint(startPoint);
                    currentPolyline.AddPoint(endPoint);
                }
            }

            return retPolylines.ToArray();
        }

		public static Surface Copy(Surface surface)
		{
			// The copy starts empty and writable, whatever the source's ReadOnly flag, and
			// receives a copy of each region.
			Surface retSurface = new Surface(null);

            surface.regions.ForEach(delegate(Region region) 
            {
            	retSurface.regions.Add(region.Copy());
            });
            return retSurface;
		}
	}
	
	/// <summary>
	/// Extension forms that forward to the static Surface methods.
	/// </summary>
	public static class SurfaceExtensions
	{
		public static void AddArea(this Surface source, Region area, SurfaceViewSide side)
		{
            Surface.AddArea(source, area, side);
		}

        public static void MoveMarkedArea(this Surface source, Point[] points, double height)
        {
            // The points are wrapped in a new Region before forwarding.
            Surface.MoveMarkedArea(source, new Region(null, 0, points), height);
        }

        public static void MoveMarkedArea(this Surface source, Region region, double height)
        {
            Surface.MoveMarkedArea(source, region, height);
        }

		public static void CutOff(this Surface source, Region validZone)
		{
            Surface.CutOff(source, validZone);
		}

		public static Surface Copy(this Surface source)
		{
            return Surface.Copy(source);
		}

        public static Polyline[] GetSection(this Surface source, Polyline path, double startXPosition, SurfaceSectionBehavior behavior)
        {
            return Surface.GetSection(source, path, startXPosition, behavior);
        }
	}

}
