/*
 * Wraps an AutoCAD Point3dCollection as a growable list of Point values. The public constructor
 * unwraps each Point into a Point3d, Add appends to the wrapped collection in place, and the
 * indexer wraps a stored Point3d back into a Point on each read.
 */
using System;
using System.Linq;

namespace LanraRix.Geometry
{
    public class Points : Geometric
    {
        /// <summary>
        /// An empty sequence gives an empty collection with Count 0, while a null sequence makes
        /// Select throw.
        /// </summary>
        public Points(System.Collections.Generic.IEnumerable<Point> points) : this(new Autodesk.AutoCAD.Geometry.Point3dCollection(points.Select(e => e.Ref<Autodesk.AutoCAD.Geometry.Point3d>()).ToArray())) { }
        protected Points(object reference) : base(reference) => Initialize();

        private Autodesk.AutoCAD.Geometry.Point3dCollection Reference => this.Ref<Autodesk.AutoCAD.Geometry.Point3dCollection>();

        private void Initialize()
        {
        }

        public int Count
        {
            get => Reference.Count;
        }

        public Point this[int i] { get => Reference[i].Ref<Point>(); }

        public void Add(Point point)
        {
            var _point = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            Reference.Add(_point);
        }

        public bool Contains(Point point)
        {
            var _point = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
            var result = Reference.Contains(_point);
            return result;
        }
    }
}
