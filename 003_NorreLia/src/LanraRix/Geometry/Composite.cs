/*
 * Joins several curves into one `CompositeCurve3d` and treats the result as a single `Curve`, so
 * lengths, splits and parameters run across all segments. Data passes in as wrapped curves, is
 * cloned and flattened by `CreateFrom`, and is built into the reference by the private
 * constructor. Reads go back out through `GetCurves`, and `GetVertices` and `GetSplitCurves` build
 * on it. Global parameters map to a segment index plus a parameter local to that segment through
 * `GetLocalParameter` and `GetGlobalParameter`.
 */
using Autodesk.AutoCAD.Geometry;
using Lanrarix.Application;
using Lanrarix.Application.Global;
using LanraRix.Data;
using Lanrarix.Geometry.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using AcGeo = Autodesk.AutoCAD.Geometry;

namespace Lanrarix.Geometry
{
    public class Composite : Curve
    {
        private Composite(IEnumerable<Curve> curves)
        {
            // Only the reference of each wrapped curve goes into the composite, in the order
            // given.
            var refCurves = curves.ToList()
                .Select(e => e.Refrence).ToArray();
            Refrence = new CompositeCurve3d(refCurves);
        }

        private Composite()
        {

        }

        /// <summary>
        /// Reads the base reference as a `CompositeCurve3d`, and gives null if it holds another
        /// type.
        /// </summary>
        internal new CompositeCurve3d Refrence
        {
            get => base.Refrence as CompositeCurve3d;
            set => base.Refrence = value;
        }

        public Set<Curve> GetCurves()
        {
            var curves = Refrence.GetCurves();
            var result = curves
                .Select(e => e.ToXObject<Curve>())
                .ToSet();
            return result;
        }

        /// <summary>
        /// Adds a point only when it differs from the last one added, so shared joints appear once.
        /// For segments A→B and B→C, the result is A, then B, then C.
        /// </summary>
        public Set<Point> GetVertices()
        {
            Set<Point> vertices = new Set<Point>();
            Set<Curve> curves = GetCurves();
            vertices.Add(curves.First().StartPoint);
            foreach (Curve curve in curves)
            {
                // This is read once per curve, so the end point is compared with the point from
                // before this curve's start was added.
                var last = vertices.Last();
                if (last != curve.StartPoint) vertices.Add(curve.StartPoint);
                if (last != curve.EndPoint) vertices.Add(curve.EndPoint);
            }
            return vertices;
        }

        /// <summary>
        /// Splits at a length from the start: segments before the hit segment go to the first half,
        /// the hit segment is cut, and later segments go to the second half.
        /// </summary>
        protected override Set<Curve> GetSplitCurves(double value)
        {
            try
            {
                var curves = GetCurves();
                // Turns the length into a global parameter from the lower bound, then into a
                // segment and a local parameter. For segments 3, 4 and 5 long with value 5, this
                // gives segment 1.
                var p = GetLocalParameter(Refrence.GetParameterAtLength(Refrence.GetInterval().LowerBound, value, true, AcGeo.Tolerance.Global.EqualPoint));
                var index = p.SegmentIndex;
                var segment = curves.ElementAt(index);
                // Turns the local parameter back into a length within that segment, because
                // `Split` takes a length. In the example this is 2.
                var val = segment.LengthAt(p.LocalParameter);
                var splits = segment.Split(val);

                var first = curves
                    .Where(e => curves.IndexOf(e) < index)
                    .ToSet();
                // A cut at a segment's end gives a null piece, so each side is added only when it
                // is a real curve.
                if (splits
                    .ElementAt(0) is Curve e1)
                    first.Add(e1);
                var second = new Set<Curve>();
                if (splits
                    .ElementAt(1) is Curve e2)
                    second.Add(e2);
                second.Add(curves
                    .Where(e => curves.IndexOf(e) > index));

                // An empty side becomes null. Splitting at 0 gives null first.
                return new Set<Curve>
                {
                    first.Any() ? new Composite(first) : null,
                    second.Any() ? new Composite(second) : null
                };
            }
            catch (Exception)
            {
                throw;
            }
        }

        public CompositeParameter GetLocalParameter(double value)
        {
            var r = Refrence.GlobalToLocalParameter(value);
            var result = r.ToXObject<CompositeParameter>();
            return result;
        }

        public double GetGlobalParameter(CompositeParameter value)
        {
            var l = value.Refrence;
            var result = Refrence.LocalToGlobalParameter(l);
            return result;
        }

        /// <summary>
        /// Clones every input, then expands any composite among them into its own segments, so no
        /// composite sits nested inside another.
        /// </summary>
        internal static new Composite CreateFrom(IEnumerable<Curve> curves)
        {
            var newCurves = curves
                .Select(e => e.Clone<Curve>());

            Set<Curve> flatCurves = new Set<Curve>();
            foreach (var e in newCurves)
            {
                if (e as Composite == null)
                {
                    flatCurves.Add(e);
                }
                else
                {
                    var composite = e as Composite;
                    var refCurves = composite.GetCurves();
                    flatCurves.Add(refCurves);
                }
            }

            var result = new Composite(flatCurves);
            return result;
        }
    }
}
