/*
 * Describes one slab element as a list of its nodes, together with the section definition and soil
 * property it uses.
 */
using BuildingModel.FoundationModel.Assignments;
using BuildingModel.FoundationModel.Section;
using System.Collections.Generic;
using UnitsNet.Units;
using UnitsNet;
using ETABSv1;
using BuildingModel.FoundationModel.Properties;

namespace BuildingModel.FoundationModel.Structure
{
    public class Slab
	{
		//Label
		private string _label;
		public string Label { get { return _label; } set { _label = value; } }
		//Nodes
		private List<Node> _nodes;
		public List<Node> Nodes { get { return _nodes; } set { _nodes = value; } }
		//Section
		private Section.Slab _section;
		/// <summary>
		/// Section.Slab is the cross-section definition type, not this element class.
		/// </summary>
		public Section.Slab Section { get { return _section; } set { _section = value; } }
		//Soil
		private Soil _soilProperty;
		public Soil SoilProperty { get { return _soilProperty; } set { _soilProperty = value; } }

		/// <summary>
		/// Only the node list starts empty; Section and SoilProperty stay null until assigned.
		/// </summary>
		public Slab()
		{
			_nodes = new List<Node>();
		}

	}
}
