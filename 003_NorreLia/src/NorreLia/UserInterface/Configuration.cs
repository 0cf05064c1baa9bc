/*
 * Holds fixed configuration constants as nested static classes, each pairing a lookup key with its
 * value. Every property returns a literal, so callers read them without any setup or state.
 */
namespace NorreLia.UserInterface
{
    public static class Configuration
    {
        static Configuration()
        {
        }

        public static class Brand
        {
            public static string Key
            {
                get
                {
                    return "Brand";
                }
            }

            public static string Value
            {
                get
                {
                    return "Valdanex";
                }
            }
        }


        public static class DesignOptimizer
        {
            public static string Key
            {
                get
                {
                    return "DesignOptimizer";
                }
            }

            public static string Value
            {
                get
                {
                    return "Design Optimizer";
                }
            }

            /// <summary>
            /// Enable is a constant false, so the design optimizer reads as switched off whatever
            /// its key, value or link.
            /// </summary>
            public static bool Enable
            {
                get
                {
                    return false;
                }
            }

            public static string Link
            {
                get
                {
                    return "http://www.valdanex.example";
                }
            }
        }
    }
}
