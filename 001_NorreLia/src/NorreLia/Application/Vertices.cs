/*
 * Exposes a lightweight polyline's vertices as an indexable, enumerable point sequence, reading
 * and writing through the native AutoCAD polyline held in the wrapper's Refrence. Reads return 3D
 * points, while writes pass 2D points to the native polyline. Enumeration walks a snapshot array
 * filled through the indexer.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using System.Collections;
using CadObjectExtensions;

namespace NorreLia.Application
{
    /// <summary>
    /// Vertices of a lightweight polyline.
    /// </summary>
    public class Vertices : IEnumerable<Geometry.Point>
    {
        readonly Polyline plane;

        internal Vertices(Polyline polyline)
        {
            plane = polyline;
        }

        public Geometry.Point this[int index]
        {
            get
            {
                Point3d point = (plane.Refrence as Autodesk
                                      .AutoCAD.DatabaseServices.Polyline)
                                      .GetPoint3dAt(index);

                return WrapperExtensions.ToPoint(point);
            }
            set
            {
                // Chooses between insert and replace using plane.Length, not this class's Length:
                // if plane.Length is 4, index 4 inserts a new vertex and index 3 overwrites an
                // existing one.
                if ((plane.Length - 1) < index)
                    InsertVertex(index, value);
                else
                {
                    ReplaceVertex(index, value);
                }
            }
        }

        internal void InsertVertex(int index, Geometry.Point point)
        {
            // The new vertex gets bulge 0 and start and end widths 0, giving a straight, widthless
            // segment.
            Point2d point2d = WrapperExtensions.ToPoint2d(point);
            (plane.Refrence as Autodesk
                  .AutoCAD.DatabaseServices.Polyline)
                  .AddVertexAt(index, point2d, 0, 0, 0);
        }

        internal void RemoveVertex(int index)
        {
            (plane.Refrence as Autodesk
                  .AutoCAD.DatabaseServices.Polyline)
                  .RemoveVertexAt(index);
        }

        internal void ReplaceVertex(int index, Geometry.Point point)
        {
            // SetPointAt takes a 2D point, so the vertex is written without a Z value.
            Point2d point2d = WrapperExtensions.ToPoint2d(point);
            (plane.Refrence as Autodesk
                  .AutoCAD.DatabaseServices.Polyline)
                  .SetPointAt(index, point2d);
        }

        public int Length
        {
            get 
            {
                return (plane.Refrence as Autodesk
                             .AutoCAD.DatabaseServices.Polyline).NumberOfVertices;
            }
        }

        // list vertices from a plane
        private Geometry.Point[] points
        {
            get
            {
                List<Geometry.Point> vertices;
                int i;

                vertices = new List<Geometry.Point>();
                // Length is re-read from the native polyline on each pass.
                for (i = 0; i < Length; i ++)
                    vertices.Add(this[i]);
                return vertices.ToArray();
            }
        }

        /// <summary>
        /// Walks a copy taken at call time, so editing vertices inside a foreach does not change
        /// the sequence being walked.
        /// </summary>
        public IEnumerator<Geometry.Point> GetEnumerator()
        {
            return points.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return points.GetEnumerator();
        }
    }
}
