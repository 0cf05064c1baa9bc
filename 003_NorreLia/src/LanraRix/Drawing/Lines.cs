#region

using Autodesk.AutoCAD.DatabaseServices;

using LanraRix.Data;

#endregion

// Namespace
namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented lines entities in DrawingDatabase.
    public class Lines : Set<Line>
    {
        /// <summary>
        /// A typed collection of Line wrappers with no behaviour beyond the base Set.
        /// </summary>
        public Lines()
        {
        }
    }
    #endregion
}
