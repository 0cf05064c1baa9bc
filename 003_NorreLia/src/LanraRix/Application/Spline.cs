/*
 * Exposes an AutoCAD spline typed through Refrence; because its only constructor is private, it
 * cannot be created with new from outside.
 */
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Spline : Curve
    {
        private Spline() :
            base()
        { }
        protected internal new DatabaseServices.Spline Refrence
        {
            get => base.Refrence as DatabaseServices.Spline;
            set => base.Refrence = value;
        }
    }
}
