/*
 * A plan point that carries an elevation pair. Before is the elevation where the incoming segment
 * arrives, and After is where the outgoing segment leaves. Rebar3DSegment reads these two values
 * to build its vertical component, and Rebar3D reads them to build the vertex jumps.
 */
using NorreLia.Common.Basic;
using NorreLia.Common.Database;
using NorreLia.Geometry;

namespace NorreLia.Core.ModelingTools
{
    public class Rebar3DPoint : Point, IDBRebar3DPoint
    {
        private Vector3D _vector3D;
        /// <summary>
        /// Readonly reference, created empty by the constructor. Its Before and After values are
        /// filled in later.
        /// </summary>
        public readonly PairOfValuesBA<double> Elevation;

        public Vector3D Vector3D
        {
            get
            {
                if (_vector3D != null) return _vector3D;
                else
                {
                    // A null result means no vertical jump. Rebar3D filters these nulls out of its
                    // part list. The result is cached once non-null, so set the elevations before
                    // the first read.
                    if (Common.Comparator.CompareLength(Elevation.Before, Elevation.After) == 0) return null;
                    else
                    {
                        _vector3D = new Vector3D(0, 0, Elevation.After - Elevation.Before);
                        return _vector3D;
                    }
                }
            }
        }

        public Rebar3DPoint(double x, double y) : base(x, y)
        {
            Elevation = new PairOfValuesBA<double>();
        }
    }
}
