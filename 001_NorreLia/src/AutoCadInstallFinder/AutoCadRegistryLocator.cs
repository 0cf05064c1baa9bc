/*
 * Finds an installed AutoCAD version in the local machine registry and reads values stored under
 * it. FindInstallPath opens a key built from a resource string plus the version's string value. It
 * returns a path for the first child key whose name matches a resource regex. The other methods
 * call it once to test installation and again to build the path they read through NorreLia's
 * Registry.Get.
 */
using System;
using System.Windows.Forms;
using NorreLia.Data;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using NorreLia.UserInterface;
using System.Security;
namespace AutoCadInstallFinder
{
    internal static class AutoCadRegistryLocator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAutoCadInstalled(AutoCADS autoCad)
        {
            // Installed means a matching child key was found; a SecurityException during the
            // lookup also gives false.
            return FindInstallPath(autoCad) != null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FindInstallPath(AutoCADS autoCad)
        {
            try
            {
                // Opened for reading only; a missing key gives null and falls through to return
                // null.
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(Resources2.Strings.o5WcDVaajB(8782) + autoCad.GetStringValue(), RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (registryKey != null)
                    {
                        string[] subKeyNames = registryKey.GetSubKeyNames();
                        int i = 0;
                        string subKeyName;
                        Regex regex;
                        while (i < subKeyNames.Length)
                        {
                            subKeyName = subKeyNames[i];
                            // Only the first matching name, in GetSubKeyNames order, is used.
                            regex = new Regex(Resources2.Strings.o5WcDVaajB(8804));
                            if (regex.IsMatch(subKeyName))
                            {
                                // The result is a path string, not the opened key, which is
                                // disposed on return.
                                return NorreLia.Microsoft.Windows.Registry.Software + autoCad.GetStringValue() + Resources2.Strings.o5WcDVaajB(8828) + subKeyName;
                            }
                            i++;
                        }
                    }
                }
            }
            catch (SecurityException)
            {
            }
            // Reached when the key is absent, no child name matches, or access is denied.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadInstallValue(AutoCADS autoCad)
        {
            if (IsAutoCadInstalled(autoCad))
            {
                // A missing value returns "", the same as an uninstalled version.
                object obj = NorreLia.Microsoft.Windows.Registry.Get(FindInstallPath(autoCad), Resources2.Strings.o5WcDVaajB(8834));
                if (obj != null)
                {
                    return obj.ToString();
                }
            }
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesRegistryValue(AutoCADS autoCad, object subKey, object valueName, object expectedValue)
        {
            bool result = false;
            if (IsAutoCadInstalled(autoCad))
            {
                // subKey and valueName are cast to string, so arguments of any other type throw
                // InvalidCastException.
                object obj = NorreLia.Microsoft.Windows.Registry.Get(FindInstallPath(autoCad) + Resources2.Strings.o5WcDVaajB(8854) + (string)subKey, (string)valueName);
                if (obj != null)
                {
                    // Both sides are lowercased, so a stored "Yes" matches an expected "YES".
                    obj = obj.ToString().ToLower();
                    string str = (string)expectedValue;
                    result = ((string)obj == str.ToLower());
                }
            }
            return result;
        }
    }
}
