#region

using Autodesk.AutoCAD.DatabaseServices;

#endregion

// Namespace
namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented polyline entities in DrawingDatabase.
    public class Polyline : Curve
    {
        #region Base members

        /// <summary>
        /// The reference is read as a Polyline3d, so this wrapper covers 3D polylines and not the
        /// 2D lightweight kind.
        /// </summary>
        public Polyline(System.Collections.Generic.IEnumerable<Geometry.Point> points, bool closed) : this(new Polyline3d(Poly3dType.SimplePoly, new Geometry.Points(points).Ref<Autodesk.AutoCAD.Geometry.Point3dCollection>(), closed)) { }
        protected Polyline
        (
            object reference
        ) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Instance properties of Reference

        // Dynamic: Gets the reference of the object.
        private new Polyline3d
            Reference => Ref<Polyline3d>();

        #endregion

        #region Instance members

        // This member initializes the current object in a consistent state.
        private void Initialize()
        {
        }

        #endregion

        #region Instance properties of class

        // Static: Gets the length of class.
        public double Length
        {
            // The full length along all segments, taken from the Polyline3d.
            get => Reference.Length;
        }
        
        #endregion

        #region Instance services of class

        #endregion
    }
    #endregion
}
