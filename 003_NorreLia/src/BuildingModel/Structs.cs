/*
 * Plain mutable structs that bundle option values for end length offsets, error and warning
 * messages, floor and wall meshing, load overrides and output stations. Because they are value
 * types, a copy does not share later changes with the original. A default instance holds zeros,
 * false, null strings and each enum's first member.
 */
using System;

namespace BuildingModel
{
    public struct sEndLengthOffsets
    {
        public eOffsetType AutoFromConnectivity;
        public double EndI;
        public double EndJ;
        public double RigidZoneFactor;
        public eEndLengthOffsetFrameSelfWeightOption SelfWeightOption;
    }

    public struct sErrorWarningMessage
    {
        public double Location;
        public string Error;
        public string Warning;
    }

    public struct sFloorMeshingOptions
    {
        public eFloorMeshingType Type;
        public bool MeshAtLines;
        public bool MeshAtWallAndRampEdges;
        public bool MeshAtVisibleGrids;
        public bool FurtherSubdivideAutoMesh;
        public double FurtherSubdivideAutoMeshMaximumElementSize;
    }

    public struct sLoadOverride
    {
        public string Story;
        public string Diaphragm;
        public double Ecc;
    }

    public struct sOutputStations
    {
        public eOutputStationsBy OutputStationsBy;
        public double MinNumberOfStations;
        public double MaxStationSpacing;
    }

    public struct sWallMeshingOptions
    {
        /// <summary>
        /// In a default instance, Type is NoSubdivision and Nv, Nh and MaxSize are zero.
        /// </summary>
        public eWallMeshingType Type;
        public int Nv;
        public int Nh;
        public double MaxSize;
        public bool AddRestraints;
    }
}
