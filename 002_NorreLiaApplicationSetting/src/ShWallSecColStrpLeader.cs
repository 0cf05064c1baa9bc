/*
 * Sealed WallLeader variant with an empty forwarding constructor. Its Display override returns the
 * constant "Shear Wall Section Column Stirrup Leader".
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecColStrpLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecColStrpLeader() : base() { }    
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Column Stirrup Leader"; }
        }
        #endregion
    }
}
