/*
 * Holds an AutoCAD geometry plane that is either built from a wrapper point and normal or taken
 * from an existing native plane. Its point and normal are read back as wrapper types.
 */
using CadObjectExtensions;

namespace NorreLia.Application
{
    public class  Plane
    {
        private readonly Autodesk.AutoCAD.Geometry.Plane _autoCADPlane;


        public Plane(Point origin, Vector normal)
        {
            Autodesk.AutoCAD.Geometry.Point3d temp1;

            Autodesk.AutoCAD.Geometry.Vector3d temp2;

            temp1 = origin.GetNativePoint();

            temp2 = normal.Geometry;

            _autoCADPlane = new Autodesk.AutoCAD.Geometry.Plane(temp1, temp2);
        }

        internal Plane(Autodesk.AutoCAD.Geometry.Plane autoCADPlane)
        {
            _autoCADPlane = autoCADPlane;
        }


        internal Autodesk.AutoCAD.Geometry.Plane GetNativePlane() => _autoCADPlane;


        public Point PointOnPlane => WrapperExtensions.ToPoint(GetNativePlane().PointOnPlane);


        public Vector Normal => WrapperExtensions.ToVector(GetNativePlane().Normal);


        /// <summary>
        /// Dispose forwards to the native plane; Point.GetSide, for example, disposes the plane it
        /// gets once it has read the normal.
        /// </summary>
        public void Dispose() => GetNativePlane().Dispose();
    }
}
