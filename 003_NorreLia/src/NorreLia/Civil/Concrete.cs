/*
 * Holds one material value, F_c, as a plain double behind a get/set property; nothing here
 * validates it or derives other values from it.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NorreLia.Civil
{
    public sealed class Concrete : Material
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double f_c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Concrete()
        {

        }

        #region Properties
        
        public double F_c
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => f_c;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => f_c = value;
        }
        
        #endregion
    }
}
