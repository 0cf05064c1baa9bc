/*
 * Thin pass-throughs to System.IO.Path and Directory for file-name extraction, path joining and
 * file listing.
 */
using System.IO;

namespace NorreLia.IO
{
    public static class Path
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetFileName(string path)
        {
            string result = System.IO.Path.GetFileName(path);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Combine(string path1, string path2)
        {
            // If path2 is rooted, Combine returns path2 alone and discards path1.
            string result = System.IO.Path.Combine(path1, path2);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[] GetFiles(string path)
        {
            // Lists only files directly inside the directory, not subfolders, as full paths. It
            // throws if the directory does not exist.
            string[] result = Directory.GetFiles(path);
            return result;
        }
    }
}
