/*
 * Holds fixed branding settings as pairs of key and value strings, exposed as read-only static
 * properties grouped in nested classes. Every getter returns a constant and is marked NoInlining.
 */
namespace NorreLia.UserInterface
{
    public static class Configuration
    {
        public static class Brand
        {
            public static string Key
            {
                // NoInlining stops the JIT from copying this getter's body into its callers, so
                // each read of the property is a real call to this method.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return "marca";
                }
            }

            public static string Value
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return "JalleNia";
                }
            }
        }

        /// <summary>
        /// Follows the same Key and Value pattern as Brand, and adds an Enable flag and a Link
        /// string.
        /// </summary>
        public static class DesignOptimizer
        {
            public static string Key
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return "su_marca";
                }
            }

            public static string Value
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return "TelsaVan";
                }
            }

            /// <summary>
            /// Enable has no condition and returns false on every read.
            /// </summary>
            public static bool Enable
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return false;
                }
            }

            public static string Link
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return "http://www.telsavan.com/";
                }
            }
        }
    }
}
