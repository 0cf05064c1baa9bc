/*
 * Wraps an AutoCAD CurveCurveIntersector3d that finds where two 3D curves meet, given a plane
 * normal and a tolerance. The public constructor turns both curves, the normal and the LanraRix
 * tolerance into their AutoCAD types through Ref. The properties then read back those inputs and
 * the results: the intersection count, the points and the overlap count. The Tolerance alias keeps
 * the name bound to the LanraRix type, since the imported AutoCAD namespace defines one too.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    using Tolerance = LanraRix.Geometry.Tolerance;
    public class Intersector : Entity
    {
        
        public Intersector(Curve first, Curve second, Vector planeNormal, Tolerance tolerance)
            : this(new CurveCurveIntersector3d(first.Ref<Curve3d>(), second.Ref<Curve3d>(), planeNormal.Ref<Vector3d>(), tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance>()))
        {
        }
        protected Intersector ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        void Initialize ()
        {
        }
        
        CurveCurveIntersector3d Reference => Ref<CurveCurveIntersector3d> ();
        
        public Vector Normal
        {
            get
            {
                return Reference.PlaneNormal.Ref<Vector> ();
            }
        }
        public Tolerance Tolerance
        {
            get
            {
                return Reference.Tolerance.Ref<Tolerance> ();
            }
        }
        public Curve Curve1
        {
            get
            {
                return Reference.Curve1.Ref<Curve> ();
            }
        }
        public Curve Curve2
        {
            get
            {
                return Reference.Curve2.Ref<Curve> ();
            }
        }
        public int NumberOfIntersectionPoints
        {
            get
            {
                return Reference.NumberOfIntersectionPoints;
            }
        }
        
        /// <summary>
        /// Valid indices run from 0 to NumberOfIntersectionPoints - 1. With two hits, indices 0 and
        /// 1 give the two points.
        /// </summary>
        public Point IntersectionPoint ( int intersection )
        {
            var point = Reference.GetIntersectionPoint ( intersection );
            var intersectionPoint = point.Ref<Point> ();
            return intersectionPoint;
        }
        
        public int OverlapCount ()
        {
            var overlapCount = Reference.OverlapCount ();
            return overlapCount;
        }
    }
}
