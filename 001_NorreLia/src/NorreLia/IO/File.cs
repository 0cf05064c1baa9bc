/*
 * Static wrappers over System.IO.File that read and write text as UTF-8 and bytes as-is. Read<T>
 * picks the text or byte path from the requested type. Compress and Decompress pair the
 * NorreLia.Data string/byte extensions with the raw byte read and write, so a compressed file is
 * written and read back through the byte overloads.
 */
using System;
using System.IO;
using NorreLia.Data;

namespace NorreLia.IO
{
    public static class File
    {
        /// <summary>
        /// Encoding.UTF8 emits a byte-order mark, so text files written here start with one;
        /// ReadAllText detects and strips it again.
        /// </summary>
        public static System.Text.Encoding Encoding
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return System.Text.Encoding.UTF8;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Write(string path, string contents)
        {
            System.IO.File.WriteAllText(path, contents, Encoding);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Write(string path, byte[] bytes)
        {
            System.IO.File.WriteAllBytes(path, bytes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T Read<T>(string path)
        {
            // Only string and byte[] are handled. Any other T returns default(T), which is null or
            // 0, without touching the file at all.
            Type type = typeof(T);

            if (type == typeof(string))
            {
                // To<T> converts the already-typed result to T, so Read<string> yields the file
                // text unchanged by the branch choice.
                return System.IO.File.ReadAllText(path, Encoding).To<T>();
            }
            else if (type == typeof(byte[]))
            {
                return System.IO.File.ReadAllBytes(path).To<T>();
            }
            else
            {
                return default(T);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Read(string path)
        {
            return Read<string>(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Exists(string path)
        {
            return System.IO.File.Exists(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Compress(string path, string contents)
        {
            // Compress is an extension from NorreLia.Data; the resulting bytes go to disk as-is, so
            // the file holds only compressed data.
            byte[] bytes = contents.Compress();
            Write(path, bytes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Decompress(string path)
        {
            byte[] bytes = Read<byte[]>(path);
            // Reads the raw bytes rather than text, because the file written by Compress holds
            // compressed bytes that UTF-8 decoding would corrupt.
            string contents = bytes.Decompress();
            return contents;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Create(string path)
        {
            // File.Create returns an open FileStream. Disposing it at once releases the handle,
            // and an existing file at path is truncated to zero length.
            System.IO.File.Create(path).Dispose();
        }
    }
}
