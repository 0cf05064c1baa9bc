/*
 * Exposes the bulge at each vertex of a wrapped polyline as an indexable, enumerable sequence of
 * doubles, reading and writing straight through the polyline's underlying reference. A bulge can
 * be written directly or derived from an angle, an arc center or a point the segment should bend
 * through. Each of these ends in Set(int, double), which turns an angle into a bulge before
 * storing it.
 */
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using NorreLia.Geometry;
using System.Runtime.CompilerServices;
using System.Linq;

namespace NorreLia.Application
{
    public class Bulges : IEnumerable<double>
    {
        #region [ Props ]

        #region [ Constructor ]

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Bulges(Polyline polyline)
        {
            this.polyline = polyline;
        }
        #endregion

        #region [ Private ]

        private readonly Polyline polyline;
        #endregion

        #region [ Publics ]

        /// <summary>
        /// Reads and writes go to the underlying entity at that vertex index, with no range check
        /// of its own.
        /// </summary>
        public double this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => polyline.Refrence.GetBulgeAt(index);

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => polyline.Refrence.SetBulgeAt(index, value);
        }

        /// <summary>
        /// There is one bulge per vertex, so this is the vertex count, returned as a double.
        /// </summary>
        public double Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (int)polyline.Vertices.Length;
        }

        #endregion

        #region [ Privates ]

        /// <summary>
        /// Builds a snapshot by reading indexes 0 to Length - 1 through the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] Value()
        {
            var result = new List<double>();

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
        public void Set(int index, double angle)
        {
            var bulge = Arc.ComputeBulgeFromAngle(angle);

            this[index] = bulge;
        }

        /// <summary>
        /// Signs the angle Compass reports between center and the chord by the side of the chord
        /// center lies on, then passes that signed angle to the angle overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(int index, Point center)
        {
            var segment = (Curve)polyline.Segments[index];

            var radian = Compass.Angle(center, new Pair<Point>(segment.StartPoint, segment.EndPoint));

            var side = Ruler.GetSide(segment.StartPoint, segment.EndPoint, center);

            var bulge = (int)side * radian;

            Set(index, bulge);
        }

        /// <summary>
        /// A null segment, meaning one that is neither a line nor an arc, leaves the bulge
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Flex(int index, Point flexPoint)
        {
            var segment = (Curve)polyline.Segments[index];

            if (segment == null)
                return;

            var side = Ruler.GetSide(segment.StartPoint, segment.EndPoint, flexPoint);

            var bulge = (int)side * Compass.Angle(segment.StartPoint, flexPoint, segment.EndPoint);

            Set(index, bulge);
        }

        /// <summary>
        /// Ruler.Bisector turns the scalar into a point from the segment's endpoints, and the point
        /// overload then bends the segment through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Flex(int index, double flexValue)
        {
            var segment = (Curve)polyline.Segments[index];

            var flexPoint = Ruler.Bisector(segment.StartPoint, segment.EndPoint, flexValue);

            Flex(index, flexPoint);
        }

        /// <summary>
        /// Enumerates a list built at call time, so writes made during iteration are not seen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<double> GetEnumerator()
        {
            return ((IEnumerable<double>)Value()).ToList().GetEnumerator();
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
