/*
 * Extends Area with pier and spandrel labels and wall meshing options. It derives a local axis
 * triad from the first three nodes. It converts mass and applied loads to another unit system, and
 * it can produce a shallow copy of itself.
 */
using BuildingModel.Loads;
using BuildingModel.LoadAssign;
using BuildingModel.UnitConvertion;
using MathNet.Spatial.Euclidean;
using System;
using System.Text;

namespace BuildingModel.Structure
{
    public class Wall : Area, IUnitConvertible<Wall>, ICloneable
    {
        private string _pier;
        private string _spandrel;
        private sWallMeshingOptions _wallMeshingOptions;

        public string Pier { get => _pier; set => _pier = value; }
        public string Spandrel { get => _spandrel; set => _spandrel = value; }
        public sWallMeshingOptions WallMeshingOptions { get => _wallMeshingOptions; set => _wallMeshingOptions = value; }

        /// <summary>
        /// Axis 1 runs from node 0 to node 1 and axis 2 from node 1 to node 2. Axis 3 is axis 2
        /// turned 90 degrees about axis 1. With fewer than three nodes, or a null among the first
        /// three, the array keeps its default entries.
        /// </summary>
        public UnitVector3D[] GetLocalAxisUnitVectors()
        {
            UnitVector3D[] uvs = new UnitVector3D[3];

            if (Nodes.Count >= 3 && Nodes[0] != null && Nodes[1] != null && Nodes[2] != null)
            {
                UnitVector3D unitVector1 = UnitVector3D.Create(Nodes[1].LocX - Nodes[0].LocX, Nodes[1].LocY - Nodes[0].LocY, Nodes[1].LocZ - Nodes[0].LocZ);
                UnitVector3D unitVector2 = UnitVector3D.Create(Nodes[2].LocX - Nodes[1].LocX, Nodes[2].LocY - Nodes[1].LocY, Nodes[2].LocZ - Nodes[1].LocZ);
                UnitVector3D unitVector3 = unitVector2.Rotate(unitVector1, MathNet.Spatial.Units.Angle.FromDegrees(90));
                uvs[0] = unitVector1;
                uvs[1] = unitVector2;
                uvs[2] = unitVector3;
                return uvs;
            }
            else
            {
                return uvs;
            }
        }

        /// <summary>
        /// Mass per area uses the F_L2 format. Each uniform and temperature load then converts
        /// itself.
        /// </summary>
        public void ConvertUnits()
        {
            MassPerArea = UnitConverter.Convert(MassPerArea, eUnitConvertionFormat.F_L2);
            foreach (AreaUniformLoad load in UniformLoads)
            {
                load.ConvertUnits();
            }

            foreach (TemperatureLoad load in TemperatureLoads)
            {
                load.ConvertUnits();
            }
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone shares Nodes, the load lists and
        /// other reference members with the original.
        /// </summary>
        public object Clone()
        {
            Wall wall = this.MemberwiseClone() as Wall;
            return wall;
        }
    }
}
