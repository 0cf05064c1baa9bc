/*
 * Named set of PointOnCurve values with no members beyond those of Set.
 */
namespace LanraRix.Geometry.Space3D
{
    using Data;
    public class PointsOnCurve : Set<PointOnCurve>
    {
        
        public PointsOnCurve ()
        {
        }
    }
}
