/*
 * Base for straight 3D geometry over an AutoCAD LinearEntity3d, giving direction, the unbounded
 * carrier line, perpendicular planes, overlaps and intersections. Line, Ray, Streak and Thread
 * each wrap a more specific AutoCAD type but share these operations.
 */
namespace LanraRix.Geometry.Space3D
{
    using System.Linq;
    using Data;
    using Autodesk.AutoCAD.Geometry;
    using Tolerance = LanraRix.Geometry.Tolerance;
    public class Linear : Curve
    {
        
        protected Linear ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        LinearEntity3d Reference => Ref<LinearEntity3d> ();
        
        void Initialize ()
        {
        }
        
        public Vector Direction
        {
            get
            {
                return Reference.Direction.Ref<Vector> ();
            }
        }
        
        /// <summary>
        /// Returns the infinite line that holds this entity, wrapped as Thread because both use
        /// Line3d. For a segment, the line extends past both ends.
        /// </summary>
        public Thread GetLine ()
        {
            var line = Reference.GetLine ();
            var thread = line.Ref<Thread> ();
            return thread;
        }
        
        public Plane GetPerpendicularPlane ( Point intersectionPoint )
        {
            var point = intersectionPoint.Ref<Point3d> ();
            var linePerpendicular = Reference.GetPerpendicularPlane ( point );
            
            var plane = linePerpendicular.Ref<Plane> ();
            return plane;
        }
        
        /// <summary>
        /// Both overloads pass the other entity through Ref; the overload without a tolerance
        /// leaves the choice to AutoCAD.
        /// </summary>
        public Linear Overlap ( Linear line, Tolerance tolerance )
        {
            var result = Reference.Overlap ( line.Ref<LinearEntity3d> (),
                 tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance> () );
                     
            var linear = result.Ref<Linear> ();
            return linear;
        }
        
        public Linear Overlap ( Linear line )
        {
            var reference = Reference.Overlap ( line.Ref<LinearEntity3d> () );
            var overlap = reference.Ref<Linear> ();
            return overlap;
        }
        
        /// <summary>
        /// Intersect reads the other entity's private Reference directly, which C# allows within
        /// the same class. If IntersectWith returns null, the null passes through the ?. and the
        /// result is null, not an empty set.
        /// </summary>
        public Set<Point> Intersect ( Linear line,
            Tolerance tolerance )
        {
            var points = Reference.IntersectWith ( line.Reference,
                tolerance.Ref<Autodesk.AutoCAD.Geometry.Tolerance> () );
            var intersect = points?.Select ( e => e.Ref<Point> ()).ToSet ();
            return intersect;
        }
        
        public Set<Point> Intersect ( Linear line )
        {
            var reference = Reference.IntersectWith ( line.Reference );
            var intersect = reference?.Select ( e => e.Ref<Point> ()).ToSet ();
            return intersect;
        }
    }
}
