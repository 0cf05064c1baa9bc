/*
 * Sealed WallLeader subclass adding nothing but a constant label for the column boundary zone
 * stirrup leader. Construction simply forwards to the WallLeader constructor.
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecColBZStrpLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecColBZStrpLeader() : base() { }   
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Column Boundary Zone Stirrup Leader"; }
        }
        #endregion
    }
}
