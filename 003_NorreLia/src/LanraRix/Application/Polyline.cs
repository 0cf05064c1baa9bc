/*
 * Wraps an AutoCAD lightweight polyline and lazily creates Vertices and Bulges views that read and
 * write the same native polyline. The public constructor fills the native object point by point
 * through the Vertices indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanrarix.Geometry.Global;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Polyline: Curve
    {
        private Vertices _Vertices;
        private Bulges _Bulges;
        public Polyline(IEnumerable<Lanrarix.Geometry.Global.Point> vertices, bool closed) :
            base()
        {
            // The native polyline starts empty, so each indexer assignment below finds no vertex
            // at i and appends one with zero bulge and zero widths.
            var count = vertices.Count();
            Refrence = new DatabaseServices.Polyline(count);
            for (int i = 0; i < count; i++)
            {
                Vertices[i] = vertices.ElementAt(i);
            }
            // Only polylines with three or more points can be closed; with one or two points the
            // closed flag is ignored and the polyline stays open.
            Refrence.Closed = count > 2 ? closed : false;
        }
        private Polyline() :
            base()
        { }

        internal new DatabaseServices.Polyline Refrence
        {
            get => base.Refrence as DatabaseServices.Polyline;
            set => base.Refrence = value;
        }

        public Lanrarix.Application.Vertices Vertices
        {
            get
            {
                if (_Vertices == null)
                {
                    _Vertices = new Lanrarix.Application.Vertices(this);
                }
                return _Vertices;
            }
        }

        public Lanrarix.Application.Bulges Bulges
        {
            get
            {
                if (_Bulges == null)
                {
                    _Bulges = new Lanrarix.Application.Bulges(this);
                }
                return _Bulges;
            }
        }
    }

}
