/*
 * Builds a surface from another entity through AutoCAD and wraps the result. The constructor is
 * private, which leaves CreateFrom as the only public way to get a Surface.
 */
using Lanrarix.Application.Global;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Surface : Entity
    {
        private Surface() :
            base()
        { }
        public static Surface CreateFrom(Entity fromEntity)
        {
            var refSurface = DatabaseServices.Surface.CreateFrom(fromEntity.Refrence);
            var surface = refSurface.ToXObject<Surface>();
            return surface;
        }

        protected internal new DatabaseServices.Surface Refrence
        {
            get => base.Refrence as DatabaseServices.Surface;
            set => base.Refrence = value;
        }
    }
}
