/*
 * Wraps an AutoCAD composite parameter as a segment index plus a parameter within that segment.
 * `Composite.GetLocalParameter` creates instances through `ToXObject`, because the constructor is
 * private.
 */
using AcGeo = Autodesk.AutoCAD.Geometry;
using Lanrarix.Application;

namespace Lanrarix.Geometry
{
    public class CompositeParameter : XObject
    {
        private CompositeParameter()
        {
        }

        public double LocalParameter => Refrence.LocalParameter;
        public int SegmentIndex => Refrence.SegmentIndex;

        public new AcGeo.CompositeParameter Refrence
        {
            get
            {
                return (AcGeo.CompositeParameter)base.Refrence;
            }
            set => base.Refrence = value;
        }
    }
}
