/*
 * Base drafting class that keeps one Plotter, made in the constructor and exposed read-only to
 * subclasses. GetPolyline turns 2D points into 3D ones with the To3DPoints extension and builds a
 * Polyline from them. Intersection asks an Intersector2D for the meeting point of two curves.
 * GetEntities is virtual, so subclasses can supply their own entities.
 */
#region

using System.Collections.Generic;

using LanraRix.Data;
using LanraRix.Drawing;
using LanraRix.Drafting.Tools;
using LanraRix.Geometry;
using LanraRix.Geometry.Space2D;

using static LanraRix.Data.Extension;

#endregion

// Namespace

namespace LanraRix.Drafting
{
    #region Class header

    // Provides base structure to drafting classes.
    public class Draft : Drafting
    {
        #region Instance fields

        // Static: Provides the plotter.
        private readonly Plotter plotter;

        #endregion

        #region Instance properties of class

        // Static: Gets the plotter.
        protected Plotter Plotter => plotter;

        #endregion

        #region Instance services of class

        /// <summary>
        /// The base version returns a new, empty collection.
        /// </summary>
        public virtual Entities GetEntities()
        {
            Entities entities = new Entities();

            return entities;
        }

        protected Polyline GetPolyline
            (
            IEnumerable<Point2D> points,
            bool closed
            )
        {
            Polyline polyline = new Polyline(points.To3DPoints(), closed);

            return polyline;
        }


        protected Point2D Intersection
            (
                Curve2D curve1,
                Curve2D curve2
            )
        {
            Intersector2D intersector2D = new Intersector2D(curve1, curve2);
            // Index 0 takes only the first intersection reported; any others are ignored.
            Point2D point2d = intersector2D.IntersectionPoint(0);

            return point2d;
        }
        #endregion

        #region Base members

        public Draft()
        {
            // The field is readonly, so each instance keeps this same plotter for its whole life.
            plotter = new Plotter();
        }
        #endregion
    }
    #endregion
}
