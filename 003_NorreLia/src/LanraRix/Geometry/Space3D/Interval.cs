namespace LanraRix.Geometry.Space3D
{
    /// <summary>
    /// Wraps a kernel parameter interval, as Curve.Explode takes it.
    /// </summary>
    public class Interval : Geometric
    {
        protected Interval(object reference) : base(reference) => Initialize();

        public Interval(double lower, double upper, double tolerance) : this(new Autodesk.AutoCAD.Geometry.Interval(lower, upper, tolerance)) { }

        private void Initialize()
        {
        }
    }
}
