/*
 * Wraps a native composite-curve parameter, which holds the index of one segment and a parameter
 * local to that segment. Composite.GetLocalParameter produces it and Composite.GetGlobalParameter
 * turns it back into a single global parameter.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;

    public class CompositeParameter : Geometric
    {

        protected CompositeParameter(object reference) : base(reference)
        {
            Initialize();
        }

        private Autodesk.AutoCAD.Geometry.CompositeParameter Reference => this.Ref<Autodesk.AutoCAD.Geometry.CompositeParameter>();

        private void Initialize()
        {
        }

        public double LocalParameter
        {
            get => Reference.LocalParameter;
        }

        public int SegmentIndex
        {
            get => Reference.SegmentIndex;
        }

        
    }
}
