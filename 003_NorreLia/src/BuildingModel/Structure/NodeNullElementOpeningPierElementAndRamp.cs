/*
 * Models structural pieces: nodes with six restraint flags, a location and attached results and
 * loads; null elements and openings that carry pier and spandrel labels; pier elements that group
 * columns and walls with design outputs; and an empty ramp partial. Each ConvertUnits converts the
 * object's own values and then calls ConvertUnits on the items it holds. PierElement's two Create
 * methods clone the member walls or columns into the merged lists. They then keep joining pairs
 * that share points, restarting the scan after every join until no pair joins.
 */
using BuildingModel.Assignments;
using BuildingModel.GeometryExtensions;
using BuildingModel.LoadAssign;
using BuildingModel.Material;
using BuildingModel.UnitConvertion;
using DeepCopyExtensions;
using MathNet.Spatial.Euclidean;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

namespace BuildingModel.Structure
{
    public partial class Node : IComparable, IUnitConvertible<Node>
    {
        /// <summary>
        /// All six restraint flags start false, so a new node reports IsFreeRestraint as true. The
        /// four lists start empty rather than null, so the loops in ConvertUnits can run on a fresh
        /// node.
        /// </summary>
        public Node()
        {
            RestraintUX = false;
            RestraintUY = false;
            RestraintUZ = false;
            RestraintRX = false;
            RestraintRY = false;
            RestraintRZ = false;
            Displacements = new List<AnalysisResult.PointDisplacement>();
            Drifts = new List<AnalysisResult.PointDrift>();
            Loads = new List<LoadAssign.NodePointLoad>();
            TemperatureLoads = new List<LoadAssign.TemperatureLoad>();
        }

        string _label;
        bool _restraintUX;
        bool _restraintUY;
        bool _restraintUZ;
        bool _restraintRX;
        bool _restraintRY;
        bool _restraintRZ;
        double _locX;
        double _locY;
        double _locZ;
        double _dzBelow;
        Diaphragm _diaphragm;
        List<AnalysisResult.PointDisplacement> _displacements;
        List<AnalysisResult.PointDrift> _drifts;
        List<LoadAssign.NodePointLoad> _loads;
        List<LoadAssign.TemperatureLoad> _temperatureLoads;

        string _uniqueName;
        Story _story;

        /// <summary>
        /// True only when all six flags are false. A node with some but not all restraints set gets
        /// false from both this and IsFixedRestraint.
        /// </summary>
        public bool IsFreeRestraint()
        {
            if (!RestraintRX && !RestraintRY && !RestraintRZ && !RestraintUX && !RestraintUY && !RestraintUZ)
                return true;

            else
                return false;
        }

        /// <summary>
        /// True only when all six translational and rotational flags are set, as for a fully fixed
        /// support.
        /// </summary>
        public bool IsFixedRestraint()
        {
            if (RestraintRX && RestraintRY && RestraintRZ && RestraintUX && RestraintUY && RestraintUZ)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string Label { get => _label; set => _label = value; }
        public int PropertyIndex { get; set; }
        public bool RestraintUX { get => _restraintUX; set => _restraintUX = value; }
        public bool RestraintUY { get => _restraintUY; set => _restraintUY = value; }
        public bool RestraintUZ { get => _restraintUZ; set => _restraintUZ = value; }
        public bool RestraintRX { get => _restraintRX; set => _restraintRX = value; }
        public bool RestraintRY { get => _restraintRY; set => _restraintRY = value; }
        public bool RestraintRZ { get => _restraintRZ; set => _restraintRZ = value; }

        public double LocX { get => _locX; set => _locX = value; }
        public double LocY { get => _locY; set => _locY = value; }
        public double LocZ { get => _locZ; set => _locZ = value; }
        public double DzBelow { get => _dzBelow; set => _dzBelow = value; }
        public Diaphragm Diaphragm { get => _diaphragm; set => _diaphragm = value; }

        public List<AnalysisResult.PointDisplacement> Displacements { get => _displacements; set => _displacements = value; }
        public List<AnalysisResult.PointDrift> Drifts { get => _drifts; set => _drifts = value; }
        public List<LoadAssign.NodePointLoad> Loads { get => _loads; set => _loads = value; }
        public List<LoadAssign.TemperatureLoad> TemperatureLoads { get => _temperatureLoads; set => _temperatureLoads = value; }

        /// <summary>
        /// When no explicit name is stored, the name is built from the story name followed by the
        /// label, e.g. story "S1" and label "12" give "S112". With no story, the null-conditional
        /// yields null and concatenation leaves just "12". Setting null or an empty string brings
        /// the fallback back.
        /// </summary>
        public string UniqueName { get => string.IsNullOrEmpty(_uniqueName) ? Story?.Name + Label : _uniqueName; set => _uniqueName = value; }
        public Story Story { get => _story; set => _story = value; }

        /// <summary>
        /// Orders nodes by Label using string comparison, so "10" sorts before "9". The cast throws
        /// when other is not a Node.
        /// </summary>
        public int CompareTo(object other)
        {
            return Label.CompareTo(((Node)other).Label);
        }

        /// <summary>
        /// The four coordinates and DzBelow use the length format. Displacements, point loads and
        /// temperature loads each convert themselves, and null entries are skipped. Drifts is left
        /// unchanged here.
        /// </summary>
        public void ConvertUnits()
        {
            LocX = UnitConverter.Convert(LocX, eUnitConvertionFormat.L);
            LocY = UnitConverter.Convert(LocY, eUnitConvertionFormat.L);
            LocZ = UnitConverter.Convert(LocZ, eUnitConvertionFormat.L);
            DzBelow = UnitConverter.Convert(DzBelow, eUnitConvertionFormat.L);

            foreach (AnalysisResult.PointDisplacement d in Displacements)
            {
                if (d != null)
                    d.ConvertUnits();
            }
            foreach (LoadAssign.NodePointLoad l in Loads)
            {
                if (l != null)
                    l.ConvertUnits();
            }
            foreach (LoadAssign.TemperatureLoad nl in TemperatureLoads)
            {
                if (nl != null)
                    nl.ConvertUnits();
            }
        }

        /// <summary>
        /// Prefixes the label to the default type-name text.
        /// </summary>
        public override string ToString()
        {
            return _label + " "  + base.ToString();
        }
    }

    /// <summary>
    /// A Frame subclass that only adds pier and spandrel labels, kept as plain strings rather than
    /// object references.
    /// </summary>
    public class NullElement : Frame
    {
        public NullElement()
        {
        }

        string _pier;
        string _spandrel;

        public string Pier { get => _pier; set => _pier = value; }
        public string Spandrel { get => _spandrel; set => _spandrel = value; }

    }

    public partial class Opening : Area, IUnitConvertible<Opening>
    {
        public Opening()
        {
        }

        string _pier;
        string _spandrel;

        public string Pier { get => _pier; set => _pier = value; }
        public string Spandrel { get => _spandrel; set => _spandrel = value; }

        /// <summary>
        /// Mass per area is converted with the force-per-length-squared format, then every uniform
        /// load and temperature load on the opening converts itself.
        /// </summary>
        public void ConvertUnits()
        {
            MassPerArea = UnitConverter.Convert(MassPerArea, eUnitConvertionFormat.F_L2);

            foreach (AreaUniformLoad load in UniformLoads)
            {
                load.ConvertUnits();
            }

            foreach (TemperatureLoad nl in TemperatureLoads)
            {
                nl.ConvertUnits();
            }
        }
    }


    public partial class PierElement : IComparable<PierElement>, IUnitConvertible<PierElement>
    {
        /// <summary>
        /// Orders piers by Name with String.Compare, so a null name sorts before any non-null name.
        /// </summary>
        public int CompareTo(PierElement other)
        {
            return String.Compare(Name, other.Name);
        }

        /// <summary>
        /// Lists start empty so loops over them, including those in ConvertUnits, can run at once.
        /// Both design outputs start null, and ConvertUnits tolerates that through its
        /// null-conditional calls.
        /// </summary>
        public PierElement()
        {
            _columns = new List<Column>();
            _walls = new List<Wall>();
            _pierOutputTop = null;
            _pierOutputBottom = null;
            _pierForces = new List<AnalysisResult.PierForce>();
            _mergedColumns = new List<Column>();
            _mergedWalls = new List<Wall>();
        }


        #region Structure Fields
        string _name;
        double _angle;
        List<Column> _columns;
        List<Wall> _walls;
        Story _story;
        #endregion       

        #region Overwrite Fields
        BuildingModel.Overwrite.IPierOverwrite _pierOverwrite;
        #endregion

        #region Design Fields
        /// <summary>
        /// Design results at the top and bottom of the pier. ConvertUnits converts them only when
        /// they are PierCheck instances.
        /// </summary>
        BuildingModel.DesignResult.IPierOutput _pierOutputTop;
        BuildingModel.DesignResult.IPierOutput _pierOutputBottom;
        BuildingModel.Material.Concrete _material;
        #endregion

        #region Diğer
        /// <summary>
        /// Duvara ait çeşitli kuvvetleri tutar. <seealso cref="AnalysisResult.PierForce"/>
        /// </summary>
        List<AnalysisResult.PierForce> _pierForces;

        double _llrf;

        /// <summary>
        /// Results of CreateMergedColumns and CreateMergedWalls. The setters are private, so only
        /// those methods replace the lists.
        /// </summary>
        List<Column> _mergedColumns;
        List<Wall> _mergedWalls;

        #endregion


        #region Properties
        public string Name { get => _name; set => _name = value; }
        public double Angle { get => _angle; set => _angle = value; }
        public List<Column> Columns { get => _columns; set => _columns = value; }
        public List<Wall> Walls { get => _walls; set => _walls = value; }
        public BuildingModel.Overwrite.IPierOverwrite PierOverwrite { get => _pierOverwrite; set => _pierOverwrite = value; }
        public BuildingModel.DesignResult.IPierOutput PierOutputTop { get => _pierOutputTop; set => _pierOutputTop = value; }
        public BuildingModel.DesignResult.IPierOutput PierOutputBottom { get => _pierOutputBottom; set => _pierOutputBottom = value; }
        public BuildingModel.Material.Concrete Material { get => _material; set => _material = value; }
        public List<AnalysisResult.PierForce> PierForces { get => _pierForces; set => _pierForces = value; }
        public double LLRF { get => _llrf; set => _llrf = value; }
        public List<Column> MergedColumns { get => _mergedColumns; private set => _mergedColumns = value; }
        public List<Wall> MergedWalls { get => _mergedWalls; private set => _mergedWalls = value; }
        public Story Story { get => _story; set => _story = value; }

        #endregion

        /// <summary>
        /// Builds the merged walls
        /// </summary>
        public void CreateMergedWalls()
        {
            // The list is rebuilt from clones on every call, so the Walls list itself is never
            // altered. Repeated calls do not stack merges.
            MergedWalls = new List<Wall>();
            for (int ic = 0; ic < Walls.Count; ic++)
            {
                Wall wall = Walls[ic].Clone() as Wall;
                Wall mergedWall = wall;
                MergedWalls.Add(mergedWall);
            }

            for (int i = 0; i < MergedWalls.Count; i++)
            {
                Wall wall1 = MergedWalls[i];
                // The point-matching tolerance is 1% of the first wall's lowest edge length, so a
                // 400-long bottom edge gives a tolerance of 4.
                double length = wall1.GetLowestLine().Length;
                List<Node> nodes1 = wall1.Nodes;
                for (int j = (i + 1); j < MergedWalls.Count; j++)
                {
                    int node1 = -1, node2 = -1;
                    int node3 = -1, node4 = -1;
                    Wall wall2 = MergedWalls[j];
                    List<Node> nodes2 = wall2.Nodes;
                    // For each node of wall1, the first node of wall2 within tolerance ends the
                    // inner loop. The first match is stored in node1/node3, and every later match
                    // overwrites node2/node4.
                    for (int n1 = 0; n1 < nodes1.Count; n1++)
                    {
                        for (int n2 = 0; n2 < nodes2.Count; n2++)
                        {
                            Point3D pt1 = nodes1[n1].GetPoint3D();
                            Point3D pt2 = nodes2[n2].GetPoint3D();
                            if (pt1.DistanceTo(pt2) < (length/100))
                            {
                                if (node1 == -1)
                                {
                                    node1 = n1;
                                    node3 = n2;
                                }
                                else { node2 = n1; node4 = n2; }
                                break;
                            }
                        }
                    }

                    // Walls are joined only when at least two shared nodes were found, i.e. they
                    // meet along an edge rather than at a single point.
                    if (node1 != -1 && node2 != -1)
                    {
                        UnitVector3D vec1 = wall1.GetLocalAxisUnitVectors()[0];
                        UnitVector3D vec2 = wall2.GetLocalAxisUnitVectors()[0];

                        // mergedWall is the same object as wall1, and its node list is rewritten
                        // in place. First come wall1's unshared nodes, then wall2's unshared
                        // nodes. For two four-node walls sharing an edge, that is 2 + 2 nodes
                        // filling slots 0 to 3. Because the write slot a never exceeds the read
                        // index n, each wall1 node is read before its slot is overwritten.
                        Wall mergedWall = wall1;
                        int a = 0;
                        for (int n = 0; n < wall1.Nodes.Count; n++)
                        {
                            if (n != node1 && n != node2)
                            {
                                mergedWall.Nodes[a] = wall1.Nodes[n];
                                a++;
                            }
                        }

                        for (int n = 0; n < wall2.Nodes.Count; n++)
                        {
                            if (n != node3 && n != node4)
                            {
                                mergedWall.Nodes[a] = wall2.Nodes[n];
                                a++;
                            }
                        }
                        // The joined wall goes to the end of the list. Removing index i first
                        // shifts wall2 from j down to j - 1, so that index is removed next.
                        // Setting i to -1 lets the loop increment restart the scan at 0. Each join
                        // shrinks the list by one, so the loop ends.
                        MergedWalls.Add(mergedWall);
                        MergedWalls.RemoveAt(i);
                        MergedWalls.RemoveAt(j - 1);
                        i = -1;
                        break;
                    }
                }

                // This runs on every pass of the outer loop. Each wall with exactly two nodes at
                // the highest Z and two at the lowest is reordered as: both lower nodes, then the
                // upper node directly above the second lower node, then the other upper node. With
                // lower A, B and C above B, the order becomes A, B, C, D. The Z and XY tests use
                // exact equality.
                foreach (Wall wall in MergedWalls)
                {
                    double maxZ = wall.Nodes.Select(n => n.LocZ).Max();
                    double minZ = wall.Nodes.Select(n => n.LocZ).Min();
                    List<Node> upperNodes = wall.Nodes.FindAll(n => n.LocZ == maxZ);
                    List<Node> lowerNodes = wall.Nodes.FindAll(n => n.LocZ == minZ);
                    if (upperNodes.Count == 2 && lowerNodes.Count == 2)
                    {
                        List<Node> nodes = new List<Node>();
                        nodes.Add(lowerNodes[0]);
                        nodes.Add(lowerNodes[1]);
                        Node NZ = upperNodes.Find(n => n.LocX == lowerNodes[1].LocX && n.LocY == lowerNodes[1].LocY);
                        Node PZ = upperNodes.Find(n => n.LocX != lowerNodes[1].LocX || n.LocY != lowerNodes[1].LocY);
                        nodes.Add(NZ);
                        nodes.Add(PZ);
                        wall.Nodes = nodes;
                    }

                }
            }



        }

        /// <summary>
        /// Builds the merged columns
        /// </summary>
        public void CreateMergedColumns()
        {

            // As with walls, the list is rebuilt from clones, leaving Columns untouched.
            MergedColumns = new List<Column>();
            for (int ic = 0; ic < Columns.Count; ic++)
            {
                Column columnClone = Columns[ic].Clone() as Column;
                Column mergedColumn = columnClone;
                MergedColumns.Add(mergedColumn);
            }
            // The joint tolerance is one unit in the model's current length units.
            double tol = 1;

            for (int i = 0; i < MergedColumns.Count; i++)
            {
                Column column1 = MergedColumns[i];
                LineSegment3D ls1 = column1.GetLineSegment3D();
                for (int j = i + 1; j < MergedColumns.Count; j++)
                {
                    Column column2 = MergedColumns[j];
                    LineSegment3D ls2 = column2.GetLineSegment3D();

                    // When the segments are reported as connected, connectedPoints holds the joint
                    // used to choose the far ends below.
                    if (ls1.IsConnectedByAnyPoints(ls2, tol, out Point3D connectedPoints))
                    {
                        // The deep copy keeps all of column1's other properties, and only its two
                        // end nodes are replaced.
                        Column mergedColumn = column1.DeepCopyByExpressionTree();
                        // The end of column1 away from the joint is given to NodeI, and below,
                        // the far end of column2 is given to NodeJ.
                        if (column1.NodeI.GetPoint3D().DistanceTo(connectedPoints) <= tol)
                        {
                            mergedColumn.NodeI = column1.NodeJ;
                        }
                        else
                        {
                            mergedColumn.NodeI = column1.NodeI;
                        }

                        // Take column1 from z=0 to 3 and column2 from 3 to 6, jointed at 3.
                        // Column1's NodeI lies at 0, so it is kept as NodeI. Column2's NodeI lies
                        // at the joint, so NodeJ becomes column2's NodeJ at 6, giving a 0 to 6
                        // column.
                        if (column2.NodeI.GetPoint3D().DistanceTo(connectedPoints) <= tol)
                        {
                            mergedColumn.NodeJ = column2.NodeJ;
                        }
                        else
                        {
                            mergedColumn.NodeJ = column2.NodeI;
                        }

                        // Same bookkeeping as for walls. Removing i shifts column2 to j - 1, and i
                        // = -1 restarts the scan after the loop increment.
                        MergedColumns.Add(mergedColumn);
                        MergedColumns.RemoveAt(i);
                        MergedColumns.RemoveAt(j - 1);
                        i = -1;
                        break;
                    }
                }
            }
        }





        public override string ToString()
        {
            return _name + " " + base.ToString();
        }

        /// <summary>
        /// Design outputs are converted only when they are PierCheck instances. After them come
        /// pier forces and the merged columns and walls, skipping null entries. Columns and Walls
        /// are not converted here.
        /// </summary>
        public void ConvertUnits()
        {
            (PierOutputBottom as DesignResult.PierCheck)?.ConvertUnits();
            (PierOutputTop as DesignResult.PierCheck)?.ConvertUnits();

            foreach (AnalysisResult.PierForce force in PierForces)
            {
                if (force != null)
                    force.ConvertUnits();
            }
            foreach (Column c in MergedColumns)
            {
                if (c != null)
                    c.ConvertUnits();
            }
            foreach (Wall w in MergedWalls)
            {
                if (w != null)
                    w.ConvertUnits();
            }
        }

    }


    public partial class Ramp : Floor, IUnitConvertible<Ramp>
    {
    }


}
