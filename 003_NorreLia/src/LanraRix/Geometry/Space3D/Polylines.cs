/*
 * Named set of Polyline values with no members beyond those of Set.
 */
namespace LanraRix.Geometry.Space3D
{
    using Data;
    public class Polylines : Set<Polyline>
    {
        
        public Polylines ()
        {
        }
    }
}
