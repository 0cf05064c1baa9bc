/*
 * Sealed Material that adds settable Fy and Fu values and presets Density in its constructor.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NorreLia.Civil
{
    public sealed class Steel : Material
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double fy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double fu;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Steel()
        {
            // This goes through the base Density property, so Mass reads 0.0785 / 9.81 ≈ 0.008
            // until a caller assigns another density.
            Density = 0.0785;
        }

        public double Fy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fy;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fy = value;
            }
        }

        public double Fu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fu;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fu = value;
            }
        }
    }
}
