using System.Runtime.CompilerServices;

namespace Bootstrap
{
    /// <summary>
    /// Holds no state of its own beyond a static flag that Warmup sets.
    /// </summary>
    internal class Bootstrapper
    {
        private static bool warmedUp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bootstrapper()
        {
        }

        /// <summary>Marks the warm-up done; the wizard pages and Color call it before their work.</summary>
        internal static void Warmup()
        {
            warmedUp = true;
        }
    }
}
