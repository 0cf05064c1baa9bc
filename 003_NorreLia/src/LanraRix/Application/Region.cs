/*
 * Builds an AutoCAD region from a set of boundary curves and exposes the region's normal.
 */
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using System.Linq;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Region : Entity
    {
        public Region(IEnumerable<Curve> curveSegments) :
            base()
        {
            // Each curve is converted to a database object, and the results are gathered into a
            // collection for CreateFromCurves.
            var segments = curveSegments.Select(e => (DBObject)e).ToCollection();
            var regions = DatabaseServices.Region.CreateFromCurves(segments);
            // CreateFromCurves can yield several regions, one for each closed loop; only the first
            // is kept, and the rest are not wrapped.
            var region = regions[0] as DatabaseServices.Region;
            Refrence = region;
        }
        private Region() :
            base()
        { }
        public Geometry.Global.Vector Normal
        {
            get
            {
                var normal = Refrence.Normal.ToVector();
                return normal;
            }
        }

        protected internal new DatabaseServices.Region Refrence
        {
            get => base.Refrence as DatabaseServices.Region;
            set => base.Refrence = value;
        }
    }
}
