/*
 * A point on a strip axis that carries left and right side points and direction vectors. There is
 * one left/right pair of vectors for the side before the point and one for the side after it. Both
 * constructors allocate all these containers, so the getters never return null and callers only
 * fill in the values. There are no setters, so the pairs are changed in place.
 */
using NorreLia.Common.Database;

using NorreLia.Geometry;
using NorreLia.Common.Basic;
using NorreLia.Common.Geometry;


namespace NorreLia.Core.Slab.ModelingTools
{
    public class StripAxisPoint : Point, IDBStripAxisPoint
    {
        private PairOfValuesLR<Point> _sidePoints;
        /// <summary>
        /// Nested as Direction.Before.Left, Direction.After.Right and so on.
        /// </summary>
        private PairOfValuesBA<PairOfValuesLR<Vector>> _direction;

        public PairOfValuesLR<Point> SidePoints
        {
            get
            {
                return _sidePoints;
            }
        }
        public PairOfValuesBA<PairOfValuesLR<Vector>> Direction
        {
            get
            {
                return _direction;
            }
        }

        public StripAxisPoint()
        {
            _sidePoints = new Common.Basic.PairOfValuesLR<Point>();
            _direction = new PairOfValuesBA<PairOfValuesLR<Vector>>
            {
                Before = new PairOfValuesLR<Vector>()
                ,
                After = new PairOfValuesLR<Vector>()
            };
        }

        public StripAxisPoint(double x,double y) : base(x, y)
        {
            _sidePoints = new PairOfValuesLR<Point>();
            _direction = new PairOfValuesBA<PairOfValuesLR<Vector>>
            {
                Before = new PairOfValuesLR<Vector>()
                ,
                After = new PairOfValuesLR<Vector>()
            };
        }


    }
}
