/*
 * Holds a host geometric plane, either built from a wrapper origin and normal or adopted as-is by
 * the internal constructor, and exposes its point and normal as wrapper types. The wrapper owns
 * the host plane: Dispose releases it, and the properties are not to be read afterwards.
 */
using System.Diagnostics;
using AcadPlane = Autodesk.AutoCAD.Geometry.Plane;

namespace NorreLia.Application
{
    public class Plane : System.IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AcadPlane refrence;
        public Plane(Point origin, Vector normal)
        {
            var _origin = origin.Refrence;
            var _normal = normal.Refrence;

            Refrence = new AcadPlane(_origin, _normal);
        } 

        internal Plane(AcadPlane autoCADPlane)
        {
            Refrence = autoCADPlane;
        }

        internal AcadPlane Refrence { get => refrence; private set => refrence = value; }

        public Point PointOnPlane
        {
            get
            {
                // The cast to PlanarEntity reaches the host members; each read builds a new
                // wrapper value.
                return ((Autodesk.AutoCAD.Geometry.PlanarEntity)Refrence).PointOnPlane.ToPoint();
            }
        }
        public Vector Normal
        {
            get
            {
                return ((Autodesk.AutoCAD.Geometry.PlanarEntity)Refrence).Normal.ToVector();
            }
        }

        public void Dispose()
        {
            ((Autodesk.AutoCAD.Runtime.DisposableWrapper)Refrence).Dispose();
        }
    }
}
