#region

using Autodesk.AutoCAD.DatabaseServices;

#endregion

// Namespace

namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented spline entities in DrawingDatabase.
    public class Spline : Curve
    {
        #region Base members

        /// <summary>
        /// Wraps a curve reference; it adds no members beyond Curve.
        /// </summary>
        protected Spline
        (
            object reference
        ) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Instances members

        // This member initializes the current object in a consistent state.
        private void Initialize()
        {
        }

        #endregion
    }

    #endregion
}
