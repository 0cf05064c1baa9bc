/*
 * Drafting tool whose GetPerpend passes a point to a 2D linear element's GetPerpendicularLine. It
 * returns the resulting streak unchanged. The constructor runs an empty Initialize.
 */
#region


using LanraRix.Drawing;
using LanraRix.Geometry.Space2D;

#endregion

// Namespace

namespace LanraRix.Drafting.Tools
{
    #region Class header

    // Provides description of setsquare objects of tools.
    public class Setsquare : Tool
    {
        public Setsquare()
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        public Streak2D GetPerpend
            (
                Linear2D line,
                Point2D point
            )
        {
            Streak2D streak = line.GetPerpendicularLine(point);

            return streak;
        }
    }

    #endregion
}
