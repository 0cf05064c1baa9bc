/*
 * One rebar span between two Rebar3DPoint vertices, with its 3D vector and length computed lazily
 * from those endpoints.
 */
using NorreLia.Common.Database;
using NorreLia.Geometry;

namespace NorreLia.Core.ModelingTools
{
    public class Rebar3DSegment : Line, IDBRebar3DSegment
    {
        private double _length;
        private Vector3D _vector3D;
        public double Length
        {
            get
            {
                // A zero length counts as not cached, so a zero-length span recomputes on every
                // read.
                if (_length != 0) return _length;
                else
                {
                    _length = Vector3D.GetLength();
                    return _length;
                }
            }
        }
        public Vector3D Vector3D
        {
            get
            {
                if (_vector3D != null) return _vector3D;
                else
                {
                    Rebar3DPoint start = this.StartPoint as Rebar3DPoint;
                    Rebar3DPoint end = this.EndPoint as Rebar3DPoint;
                    // The rise is taken from the start's departure elevation to the end's arrival
                    // elevation. For example, start After=1.0 and end Before=1.5 give z=0.5. Any
                    // jump at a vertex belongs to Rebar3DPoint instead. Both endpoints must be
                    // Rebar3DPoint, or the casts give null.
                    _vector3D = (end.ToVector() - start.ToVector()).ToVector3D(end.Elevation.Before - start.Elevation.After);
                    return _vector3D;
                }
            }
        }
        public Rebar3DSegment(Rebar3DPoint point1, Rebar3DPoint point2) : base(point1, point2)
        {

        }
    }
}
