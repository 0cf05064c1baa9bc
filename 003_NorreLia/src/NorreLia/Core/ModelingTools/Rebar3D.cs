/*
 * Models one rebar as a polyline of Rebar3DPoint vertices joined by Rebar3DSegment lines, where
 * each vertex may also carry a vertical jump in elevation. Vectors3D flattens the bar into an
 * ordered list of 3D parts. Length, SegmentsDirection, SegmentsLength and GlobalDirection are all
 * derived from that list, while CenterOfMass is derived from the segments. Every derived value is
 * computed lazily on first read and cached in a private field, and nothing in this class clears
 * those caches. Change the points or segments only before the first read.
 */
using NorreLia.Common.Core.Slab.ModelingTools;
using NorreLia.Common.Database;
using NorreLia.Common.Geometry;
using NorreLia.Geometry;
using System.Collections.Generic;
using System.Linq;
using Vector = NorreLia.Geometry.Vector;

namespace NorreLia.Core.ModelingTools
{
    public class Rebar3D : Polyline<Rebar3DPoint, Rebar3DSegment>, IPoint
    {
        /// <summary>
        /// The IPoint coordinates return the length-weighted center, so a whole bar can be placed
        /// or compared as a single point.
        /// </summary>
        double IPoint.X => CenterOfMass.X;
        double IPoint.Y => CenterOfMass.Y;
        private RebarProperties _rebarProperties;
        private RebarPosition _rebarPosition;
        /// <summary>
        /// A zero in _length or null in the other fields means the value is not yet computed.
        /// </summary>
        private double _length;
        private Point _centerOfMass;
        private Vector3D _globalDirection;
        private Vector3D[] _vectors3D;
        private Vector3D[] _vectors3DUnit;
        private double[] _segmentsLength;
        public int NumberOfParts { get => Vectors3D.Length; }

        public double Length
        {
            get
            {
                // A bar whose total length is exactly zero is summed again on every call, because
                // zero also means not cached.
                if (_length != 0) return _length;
                else
                {
                    foreach (Vector3D v in Vectors3D)
                    {
                        _length += v.GetLength();
                    }
                    return _length;
                }
            }
        }

        /// <summary>
        /// Order is: the first segment's start-point jump, then for each segment its span followed
        /// by its end-point jump. Vertices with no jump return null and are dropped, so the count
        /// varies. For example, two segments with a jump only at their shared vertex give three
        /// parts. It reads Segments[0], so the bar needs at least one segment.
        /// </summary>
        public Vector3D[] Vectors3D
        {
            get
            {
                if (_vectors3D != null) return _vectors3D;
                else
                {
                    List<Vector3D> list = new List<Vector3D>();
                    list.Add((Segments[0].StartPoint as Rebar3DPoint).Vector3D);
                    foreach (Rebar3DSegment segment in Segments)
                    {
                        list.Add(segment.Vector3D);
                        list.Add((segment.EndPoint as Rebar3DPoint).Vector3D);
                    }
                    _vectors3D = list.FindAll(item => item != null).ToArray();
                    return _vectors3D;
                }
            }
        }

        /// <summary>
        /// Index i matches Vectors3D[i], so vertical jumps get their own direction entry, (0,0,±1).
        /// </summary>
        public Vector3D[] SegmentsDirection
        {
            get
            {
                if (_vectors3DUnit != null) return _vectors3DUnit;
                else
                {
                    _vectors3DUnit = new Vector3D[Vectors3D.Length];
                    for (int i = 0; i < Vectors3D.Length; i++)
                    {
                        _vectors3DUnit[i] = Vectors3D[i].GetUnit();
                    }
                    return _vectors3DUnit;
                }
            }
        }

        /// <summary>
        /// Index i matches Vectors3D[i], so the entries include vertical jumps as well as segment
        /// spans.
        /// </summary>
        public double[] SegmentsLength
        {
            get
            {
                if (_segmentsLength != null) return _segmentsLength;
                else
                {
                    _segmentsLength = new double[Vectors3D.Length];
                    for (int i = 0; i < Vectors3D.Length; i++)
                    {
                        _segmentsLength[i] = Vectors3D[i].GetLength();
                    }
                    return _segmentsLength;
                }
            }
        }

        public Point CenterOfMass
        {
            get
            {
                if (_centerOfMass != null) return _centerOfMass;
                else
                {
                    // Weights each segment's plan midpoint by its 3D length. Vertical jumps at
                    // vertices add nothing to the sum.
                    Vector tempCenterOfMass = new Vector(0, 0);
                    foreach (Rebar3DSegment segment in Segments)
                    {
                        tempCenterOfMass += segment.GetMidPoint().ToVector() * segment.Length;
                    }
                    _centerOfMass = (tempCenterOfMass / this.GetLength()).ToPoint();
                    return _centerOfMass;
                }
            }
        }
        /// <summary>
        /// Summing every part gives the net displacement from the first to the last 3D position.
        /// For example, parts (3,0,0), (0,0,1) and (4,0,0) sum to (7,0,1), which is then
        /// normalized.
        /// </summary>
        public Vector3D GlobalDirection
        {
            get
            {
                if (_globalDirection != null) return _globalDirection;
                else
                {
                    _globalDirection = new Vector3D(0, 0, 0);
                    foreach (Vector3D v in Vectors3D)
                    {
                        _globalDirection += v;
                    }
                    _globalDirection = _globalDirection.GetUnit();
                    return _globalDirection;
                }
            }
        }
        public RebarProperties RebarProperties { get => _rebarProperties; set => _rebarProperties = value; }
        public RebarPosition RebarPosition { get => _rebarPosition; set => _rebarPosition = value; }

        /// <summary>
        /// Not cached. Each vertex yields its arrival elevation, plus a second triple at its
        /// departure elevation when the two differ beyond the Comparator length tolerance.
        /// </summary>
        public double[][] Points3D
        {
            get
            {
                List<double[]> ret = new List<double[]>();
                foreach (Rebar3DPoint p in Points)
                {
                    ret.Add(new double[] { p.X, p.Y, p.Elevation.Before });
                    if (Common.Comparator.CompareLength(p.Elevation.Before, p.Elevation.After) != 0)
                    {
                        ret.Add(new double[] { p.X, p.Y, p.Elevation.After });
                    }
                }
                return ret.ToArray();
            }
        }
    }
}
