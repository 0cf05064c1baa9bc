/*
 * Represents one point of the foundation model. It holds a label, X, Y and Z coordinates, a
 * restraint, the point loads assigned to it and a punching shear design result.
 */
using System.Collections.Generic;
using BuildingModel.FoundationModel.Assignments;
using BuildingModel.FoundationModel.LoadAssign;
using BuildingModel.FoundationModel.DesignResults;

namespace BuildingModel.FoundationModel.Structure
{
    public class Node
    {
        //Label
        private string label;
        public string Label { get { return label; } set { label = value; } }
        //Restraint
        private PointRestraint _restraint;
        public PointRestraint Restraint { get { return _restraint; } set { _restraint = value; } }
        //PointLoadAssigns
        private List<NodePointLoad> _pointLoadAssigns;
        /// <summary>
        /// A node can carry any number of point load assignments, and this list is the only
        /// collection the node creates itself.
        /// </summary>
        public List<NodePointLoad> PointLoadAssigns { get { return _pointLoadAssigns; } set { _pointLoadAssigns = value; } }
        //PunchingShearDesign
        private PunchingShear _punchingShearDesign;
        public PunchingShear PunchingShearDesign { get { return _punchingShearDesign; } set { _punchingShearDesign = value; } }
        //Coordinates
        private double _locX;
        private double _locY;
        private double _locZ;
        public double LocX { get { return _locX; } set { _locX = value; } }
        public double LocY { get { return _locY; } set { _locY = value; } }
        public double LocZ { get { return _locZ; } set { _locZ = value; } }

        /// <summary>
        /// Only the point load list is created here. Restraint and PunchingShearDesign remain null
        /// and the coordinates remain zero until set, so code reading a node must handle a missing
        /// restraint or design.
        /// </summary>
        public Node()
        {
            _pointLoadAssigns = new List<NodePointLoad>();
        }
    }
}
