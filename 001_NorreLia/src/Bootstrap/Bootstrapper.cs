using System.Runtime.CompilerServices;

namespace Bootstrap
{
    /// <summary>
    /// Holds no state of its own beyond a static flag that nothing in this class reads or sets.
    /// </summary>
    internal class Bootstrapper
    {
        private static bool warmedUp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bootstrapper()
        {
        }
    }
}
