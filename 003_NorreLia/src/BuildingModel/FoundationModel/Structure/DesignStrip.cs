/*
 * Groups the data of one design strip: its name, the strip-based slab overwrite it belongs to, and
 * lists of stations, parts and spans along the strip.
 */
using BuildingModel.FoundationModel.Assignments;
using BuildingModel.FoundationModel.Overwrites;
using System.Collections.Generic;
using UnitsNet;

namespace BuildingModel.FoundationModel.Structure
{
	public class DesignStrip
	{
		//Name
		private string _name;
		public string Name { get { return _name; } set { _name = value; } }
		//Parent
		private SlabDesignOverwriteStripBased _overwriteStripBased;
		/// <summary>
		/// The parent reference is never filled in here. It stays null until a caller sets it.
		/// </summary>
		public SlabDesignOverwriteStripBased OverwriteStripBased { get { return _overwriteStripBased; } set { _overwriteStripBased = value; } }
		//StripStations
		private List<StripStation> _stripStations;
		public List<StripStation> StripStations { get { return _stripStations; } set { _stripStations = value; } }
		//DesignStripParts
		private List<DesignStripPart> _designStripParts;
		public List<DesignStripPart> DesignStripParts { get { return _designStripParts; } set { _designStripParts = value; } }
		//StripSpans
		private List<StripSpan> _stripSpans;
		public List<StripSpan> StripSpans { get { return _stripSpans; } set { _stripSpans = value; } }

		/// <summary>
		/// All three lists start empty, so callers can add to them at once. The setters can still
		/// replace a list, including with null.
		/// </summary>
		public DesignStrip()
		{
			_stripStations = new List<StripStation>();
			_designStripParts = new List<DesignStripPart>();
			_stripSpans = new List<StripSpan>();
		}

	}
}
