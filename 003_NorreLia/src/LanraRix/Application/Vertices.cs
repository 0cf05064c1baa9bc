/*
 * Gives indexed access to a polyline's native vertices. It keeps only a reference to its parent,
 * so every read and write goes to the parent's current native polyline.
 */
using Lanrarix.Geometry.Global;
using Autodesk.AutoCAD.Geometry;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Vertices
    {
        internal Vertices(Polyline parent)
        {
            Parent = parent;
        }

        internal DatabaseServices.Polyline Refrence => Parent.Refrence;

        public Polyline Parent { get; private set; }

        public int Length => Refrence.NumberOfVertices;

        public Lanrarix.Geometry.Global.Point this[int i]
        {
            get
            {
                var vertex = Refrence.GetPoint3dAt(i);
                var point = vertex.ToPoint();
                return point;
            }
            set
            {
                // Setting an existing index replaces that vertex, and an index equal to Length
                // appends a new one. Either way the new vertex gets zero bulge and zero widths,
                // and its z value is dropped in the 2D conversion.
                if (Length > i) Refrence.RemoveVertexAt(i);
                var vertex = value.ToPoint2d();
                Refrence.AddVertexAt(i, vertex, 0, 0, 0);
            }
        }
    }
}
