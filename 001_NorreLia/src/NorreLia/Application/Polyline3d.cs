namespace NorreLia.Application
{
    /// <summary>
    /// Wraps a 3D polyline entity.
    /// </summary>
    public partial class Polyline3d : Curve
    {
        /// <summary>
        /// For polyline manipulation
        /// </summary>
        /// <param name="vertices">The polyline's vertices.</param>
        public Polyline3d(Geometry.Point[] vertices)
            : this(vertices, true)
        { }

        /// <summary>
        /// Sets the wrapped 3D polyline.
        /// </summary>
        /// <param name="line">The 3D polyline to wrap.</param>
        private void Initialize(Autodesk.AutoCAD.DatabaseServices.Polyline3d line)
        {
            SetNativeEntity(line);
        }

        /// <summary>
        /// Returns null when the wrapped curve is not a native 3D polyline. Closed and Length would
        /// then throw a NullReferenceException.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Polyline3d GetNativeEntity2()
        {
            return GetAcadCurve() as Autodesk.AutoCAD.DatabaseServices.Polyline3d;
        }

        internal void SetNativeEntity(Autodesk.AutoCAD.DatabaseServices.Polyline3d value)
        {
            SetAcadCurve(value);
        }

        /// <summary>
        /// Whether the polyline is closed
        /// </summary>
        public override bool Closed
        {
            get
            {
                return GetNativeEntity2().Closed;
            }
            set
            {
                // Closing or opening the polyline adds or removes the segment from the last vertex
                // back to the first, so Length changes with it.
                GetNativeEntity2().Closed = value;
            }
        }

        /// <summary>
        /// Length of the polyline
        /// </summary>
        public double Length
        {
            get
            {
                // The length is measured along all segments, including the closing one when Closed
                // is true.
                return GetNativeEntity2().Length;
            }
        }
    }
}
