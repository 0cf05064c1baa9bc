/*
 * Wraps an AutoCAD view table record and adds only a typed view of it on top of the
 * ViewTableRecord base.
 */
using LanraRix;
using LanraRix.Geometry;

namespace LanraRix.Application
{
    public class View : ViewTableRecord
    {
        #region Protected Constructors

        protected View(object reference) : base(reference)
        {
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.ViewTableRecord Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.ViewTableRecord>();

        #endregion
    }
}
