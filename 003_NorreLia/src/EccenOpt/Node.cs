using System;
using System.Collections.Generic;

namespace EccenOpt
{
    /// <summary>
    /// A joint of the frame or plate: its plan coordinates, the global freedoms (Ux, Uy, Rz) it
    /// is numbered with, the freedoms it restrains, and the displacements solved for it.
    /// </summary>
    public class Node
    {
        private readonly double x;
        private readonly double y;

        public Node(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public double Get_X()
        {
            return x;
        }

        public double Get_Y()
        {
            return y;
        }

        public double Distance(Node other)
        {
            return Math.Sqrt(Math.Pow(other.x - x, 2d) + Math.Pow(other.y - y, 2d));
        }

        public int[] GlFree { get; set; }

        public int[] Restraint { get; set; }

        public double Ux { get; set; }

        public double Uy { get; set; }

        public double Rz { get; set; }
    }

    /// <summary>
    /// The four corners of an isoparametric plate, counterclockwise from (-1,-1).
    /// </summary>
    public enum NodeType { I, II, III, IV }

    /// <summary>
    /// A shape function of the plate, valued at (kisi, eta) for one corner.
    /// </summary>
    public delegate double Fi(double kisi, double eta, NodeType nt);

    /// <summary>
    /// How the joints of a diaphragm are tied.
    /// </summary>
    public enum Constraint { Diaphragm }

    /// <summary>
    /// One value recorded per key (a column of the skyline), kept in key order.
    /// </summary>
    public class PairRecord
    {
        public SortedDictionary<int, int> Result { get; } = new SortedDictionary<int, int>();

        public void Add(int key, int value)
        {
            Result[key] = value;
        }
    }
}
