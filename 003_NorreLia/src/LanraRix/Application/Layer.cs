/*
 * Wraps an AutoCAD layer table record so callers can read and toggle its lock flag. The name comes
 * from the TableRecord base, and every access goes straight through to the underlying record.
 */
using LanraRix;
using LanraRix.Data;
using LanraRix.Geometry;
using Point = LanraRix.Geometry.Point;

namespace LanraRix.Application
{
    public class Layer : TableRecord
    {
        #region Protected Constructors

        protected Layer(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Resolved on every access rather than cached, so it always reflects the wrapped AutoCAD
        /// object.
        /// </summary>
        private Autodesk.AutoCAD.DatabaseServices.LayerTableRecord Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.LayerTableRecord>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion

        /// <summary>
        /// A write changes the AutoCAD record directly, so the record must already be open for
        /// writing.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return Reference.IsLocked;
            }
            set
            {
                Reference.IsLocked = value;
            }
        }
    }
}
