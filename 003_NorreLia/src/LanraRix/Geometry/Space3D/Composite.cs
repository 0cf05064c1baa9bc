/*
 * Wraps a native composite 3D curve and exposes its segments as wrapped curves, a chain of
 * vertices, splitting by length, and conversion between global and per-segment parameters.
 * GetSplitCurves links these parts. It turns a length into a global parameter, then into a segment
 * index and a local parameter. It then splits that one segment through Curve.Split and regroups
 * the pieces with the untouched segments into two new composites. CreateFrom and the split both
 * build composites by passing a set of curves as the reference.
 */
namespace LanraRix.Geometry.Space3D
{
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.AutoCAD.Geometry;
    using LanraRix.Data;

    public partial class Composite : Curve
    {
        protected Composite(object reference) : base(reference)
        {
            Initialize();
        }

        private CompositeCurve3d Reference => this.Ref<CompositeCurve3d>();

        private void Initialize()
        {
        }
        public Set<Curve> GetCurves()
        {
            var curve3ds = Reference.GetCurves();

            var curves = curve3ds.Select(e => e.Ref<Curve>()).ToSet();

            return curves;
        }

        public Set<Point> GetVertices()
        {
            Set<Point> points = new Set<Point>();

            var curves = GetCurves();

            // Seeds the chain with the first segment's start; First throws if the composite has no
            // segments.
            points.Add(curves.First().Start);

            foreach (var curve in curves)
            {
                // Read once per segment, so the end is compared with the point from before this
                // segment, not with its start; for segments A→B then B→C the chain grows [A],
                // [A,B], [A,B,C].
                var last = points.Last();

                if(last != curve.Start)
                points.Add(curve.Start);

                if (last != curve.End)
                    points.Add(curve.End);

            }

            return points;
        }

        /// <summary>
        /// Splits at a length along the composite into two composites: the segments before the split point
        /// plus the first piece, then the second piece plus the later segments.
        /// </summary>
        public override Curves GetSplitCurves(double value)
        {
            var curves = GetCurves(); 
            // Maps the length to a global parameter, then to a segment index and a parameter local to that segment.
            var parameter = GetLocalParameter(Reference.GetParameterAtLength(Reference.GetInterval().LowerBound, value, true, Tolerance.Global.EqualPoint));
            var index = parameter.SegmentIndex;
            var curve_at = curves.ElementAt(index);
            // Length from the start of that segment to the local parameter, which is where the cut
            // falls inside it.
            var length_at = curve_at.LengthAt(parameter.LocalParameter);

            // Split dispatches to the segment's own GetSplitCurves; a null in either slot means
            // the cut fell at that segment's start or end, so that side is skipped.
            var splits = curve_at.Split(length_at);

            // Segments before the cut segment, chosen by their IndexOf position.
            var a_range = curves.Where(e => curves.IndexOf(e) < index).ToSet();
            var a_last = splits.ElementAt(0);

            if (a_last != null)
                a_range.Add(a_last);

            Curves b = new Curves();

            var b_start = splits.ElementAt(1);

            if (b_start != null)
                b.Add(b_start);

            // Segments after the cut segment follow the second piece.
            b.Add(curves.Where(e => curves.IndexOf(e) > index));


            Curves result = new Curves();

            result.Add(new Composite(a_range));
            result.Add(new Composite(b));

            return result;
        }

        /// <summary>
        /// GetGlobalParameter below does the reverse mapping.
        /// </summary>
        public CompositeParameter GetLocalParameter(double value)
        {
            var local = Reference.GlobalToLocalParameter(value);

            var result = local.Ref<CompositeParameter>();

            return result;
        }

        public double GetGlobalParameter(CompositeParameter parameter)
        {
            var local = parameter.Ref<Autodesk.AutoCAD.Geometry.CompositeParameter>();

            var value = Reference.LocalToGlobalParameter(local);

            return value;
        }

        /// <summary>
        /// A null input gives a composite built from an empty set.
        /// </summary>
        internal static Composite CreateFrom(IEnumerable<Curve> curves)
        {
            var set = curves != null ? curves.ToSet() : new Set<Curve>();

            var result = new Composite(set);

            return result;
        }
    }
}
