/*
 * Exposes an AutoCAD 3D polyline typed through Refrence; its only constructor is private, so
 * callers cannot build one with new.
 */
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Polyline3d : Curve
    {
        private Polyline3d() : base() { }
        internal new DatabaseServices.Polyline3d Refrence
        {
            get => base.Refrence as DatabaseServices.Polyline3d;
            set => base.Refrence = value;
        }
    }
}
