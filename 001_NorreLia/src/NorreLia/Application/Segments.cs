/*
 * Presents each segment of a wrapped polyline as a Curve, building a new Line or Arc from the
 * underlying entity's segment on every read. The segment count comes from the vertex count and
 * whether the polyline is closed. Enumeration walks that count through the indexer into a snapshot
 * array.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using NorreLia.Geometry;

namespace NorreLia.Application
{
    public class Segments : IEnumerable<Curve>
    {
        #region [ Props ]

        #region [ Constructor ]

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Segments(Polyline polyline)
        {
            this.polyline = polyline;
        }
        #endregion

        #region [ Private ]

        private readonly Polyline polyline;
        #endregion

        #region [ Publics ]

        /// <summary>
        /// Segment types other than line or arc give null, so callers such as Bulges.Flex must
        /// handle null.
        /// </summary>
        public Curve this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Curve result;

                var segmentType = polyline.Refrence.GetSegmentType(index);

                if (segmentType == SegmentType.Line)
                {
                    var lineSegment = (LineSegment3d)polyline.Refrence.GetLineSegmentAt(index);

                    result = new Line(lineSegment);
                }
                else if (segmentType == SegmentType.Arc)
                {
                    var arcSegment = (CircularArc3d)polyline.Refrence.GetArcSegmentAt(index);

                    result = new Arc(arcSegment);
                }
                else
                {
                    result = null;
                }

                return result;
            }
        }

        /// <summary>
        /// Casting through object lets any Curve subtype be asked for: a null segment comes back as
        /// null, and a mismatched type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Get<T>(int index)
            where T : Curve
        {
            return (T)(object)this[index];
        }

        /// <summary>
        /// An open polyline with 4 vertices has 3 segments. A closed one also joins the last vertex
        /// back to the first, giving 4.
        /// </summary>
        public int Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var count = (int)polyline.Vertices.Length;

                return polyline.Closed ? count: count - 1;
            }
        }
        #endregion

        #region [ Privates ]

        /// <summary>
        /// Null segments are kept, so the array length equals Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Curve[] Value()
        {
            var result = new List<Curve>();

            for (var index = 0; index < Length; index++)
            {
                result.Add(this[index]);
            }

            return result.ToArray();
        }
        #endregion
        #endregion

        #region [ Methods ]

        #region [ Publics ]

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<Curve> GetEnumerator()
        {
            return ((IEnumerable<Curve>)Value()).ToList().GetEnumerator();
        }
        #endregion

        #region [ Privates ]

        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return Value().GetEnumerator();
        }
        #endregion
        #endregion
    }
}
