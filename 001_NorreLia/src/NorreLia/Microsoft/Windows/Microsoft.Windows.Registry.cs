/*
 * Builds full registry key paths rooted at the local-machine hive, and reads or writes named
 * values under such paths through the static Microsoft.Win32.Registry helpers.
 */
using Microsoft.Win32;

namespace NorreLia.Microsoft.Windows
{
    public static class Registry
    {
        private static string machine_wow64_node
        {
            get
            {
                return global::Microsoft.Win32.Registry.LocalMachine.Name;
            }
        }

        public static string Software
        {
            get
            {
                // Yields the local-machine root name followed by \SOFTWARE, which is the full-path
                // form that GetValue and SetValue expect.
                return machine_wow64_node + @"\SOFTWARE";
            }
        }

        private static string currentUserNode
        {
            get
            {
                return machine_wow64_node + @"\" + "CurrentUser";
            }
        }

        public static string EutronClient
        {
            get
            {
                return Software + @"\" + @"EutronClient";
            }
        }

        public static object Get(string key, string handle)
        {
            // Null comes back both when the key is missing and when the value name is absent,
            // because null is passed as the default.
            var value = global::Microsoft.Win32.Registry.GetValue(key, handle, null);
            return value;
        }

        public static void Set(string key, string handle, object value)
        {
            // SetValue creates the key if it does not exist yet.
            global::Microsoft.Win32.Registry.SetValue(key, handle, value);
        }
    }
}
