/*
 * General extension methods: GIF bytes from images, loose type conversion, UTF-8, Base64 and gzip
 * string encoding, DataRow access, and lookup between enum members and their StringValue text.
 * Most conversion helpers funnel into To<T>, which casts object-like targets directly and converts
 * simple ones with Convert.ChangeType, turning failures into default values. Compress and
 * Decompress share one layout, a 4-byte original length followed by gzip data, which
 * CompressString and DecompressString wrap in Base64.
 */
#region Imports
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
#endregion

namespace NorreLia.Drawing
{
    public static class Extension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ToBytes(this System.Drawing.Image source)
        {
            // Every image is re-encoded as GIF whatever its source format.
            var stream = new MemoryStream();
            source.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
            var result = stream.ToArray();
            return result;
        }
    }
}

namespace NorreLia.Data
{
    /// <summary>
    /// Carries one editable flag, fixed by the constructor.
    /// </summary>
    public class EditableAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditableAttribute(bool editable)
        {
            Editable = editable;
        }

        public bool Editable { get; private set; }
    }

    public static class Extension
    {
        #region Objects

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T To<T>(this object source)
        {
            var value = default(T);
            var typeCode = Type.GetTypeCode(typeof(T));
            if (typeCode == TypeCode.Object)
            {
                if (source != DBNull.Value) value = (T)source;
            }
            else
            {
                try
                {
                    value = (T)Convert.ChangeType(source, typeof(T));
                }
                catch{}
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(this object source)
        {
            return To<double>(source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBoolean(this object source)
        {
            // Via Convert.ChangeType, "True" and "false" parse, 0 gives false, any other number
            // true, and text such as "yes" gives false.
            return To<bool>(source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this object source)
        {
            return To<int>(source);
        }
        
        [MethodImpl (MethodImplOptions.NoInlining)]
        public static string GetString(this byte[] source)
        {
            var result = Encoding.UTF8.GetString(source);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ToBytes(this string source)
        {
            var result = Encoding.UTF8.GetBytes(source);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToBase64(this byte[] source)
        {
            var result = System.Convert.ToBase64String(source);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetBase64(this string source)
        {
            var result = System.Convert.FromBase64String(source);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Compress(this string source)
        {
            var bytes = source.ToBytes();
            var stream = new MemoryStream();
            // leaveOpen true keeps the memory stream usable; disposing the gzip stream first
            // flushes its final block so the stream holds complete data.
            using (var gzip = new GZipStream(stream, CompressionMode.Compress, true))
            {
                gzip.Write(bytes, 0, bytes.Length);
            }

            stream.Position = 0;

            var compressedData = new byte[stream.Length];
            stream.Read(compressedData, 0, compressedData.Length);

            var gZipBuffer = new byte[compressedData.Length + 4];

            System.Buffer.BlockCopy(compressedData, 0, gZipBuffer, 4, compressedData.Length);
            System.Buffer.BlockCopy(BitConverter.GetBytes(bytes.Length), 0, gZipBuffer, 0, 4);

            return gZipBuffer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decompress(this byte[] source)
        {
            // An empty array gives an empty string; otherwise the input must follow the Compress
            // layout, since the first four bytes size the output buffer.
            if (source.Length == 0) return string.Empty;
            var bytes = source;
            using (var outStream = new MemoryStream())
            {
                var dataLength = BitConverter.ToInt32(bytes, 0);

                // Only the gzip part after the length prefix is copied, so decompression starts at
                // its header.
                outStream.Write(bytes, 4, bytes.Length - 4);

                var buffer = new byte[dataLength];

                outStream.Position = 0;

                using (var gZipStream = new GZipStream(outStream, CompressionMode.Decompress))
                {
                    gZipStream.Read(buffer, 0, buffer.Length);
                }

                return System.Text.Encoding.UTF8.GetString(buffer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CompressString(this string source)
        {
            var compressed = Compress(source);
            return compressed.ToBase64();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecompressString(this string source)
        {
            var compressed = source.GetBase64();
            return Decompress(compressed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEmpty(this object source)
        {
            // Treats null, DBNull and any value whose text is "", "0" or "false" in any letter
            // case as empty, so 0, 0.0, false and "False" are empty while "0.0" and " " are not.
            if (source == null || source == DBNull.Value || source.ToString() == "0" || source.ToString() == string.Empty || source.ToString().ToLower() == "false")
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Data
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Get<T>(this DataRow row, string columnName)
        {
            // The indexer throws for a missing column; a present but null or DBNull cell gives
            // default(T).
            if (row != null && row[columnName] != null && row[columnName] != DBNull.Value)
            {
                return To<T>(row[columnName]);
            }
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Get<T>(this object source)
        {
            var value = source;
            var typeCode = Type.GetTypeCode(typeof(T));
            if (typeCode == TypeCode.Object)
            {
                // Object-like targets are built by the shared JavaScriptSerializer from a parsed
                // graph such as a dictionary; simple targets go through To<T>.
                return JSON.JSONSerializer.Deserialize<T>(value);
            }
            return To<T>(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T IfNull<T>(this T source, object value)
        {
            // value must be castable to T; a null value with a value-type T throws.
            return source == null ? (T)value : source;
        }

        #endregion

        #region Enum String Values
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringValue(this Enum value)
        {
            Type type = value.GetType();
            var fi = type.GetField(value.ToString());
            var attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            return attrs.Length > 0 ? attrs[0].Value : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetStringValues(this Type source)
        {
            var stringValues = new List<string>();
            // Members are ordered by numeric value through ToInt, and a member without a
            // StringValue contributes null, so each member returned by GetValues yields one entry.
            var values = Enum.GetValues(source).OfType<Enum>().OrderBy(e => e.ToInt()).ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                var value = values.GetValue(i);
                string stringValue = (value as Enum).GetStringValue();
                stringValues.Add(stringValue);
            }
            return stringValues.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetEnumByStringValue<T>(this string value)
        {
            // SingleOrDefault throws when two members share the same text; no match gives
            // default(T), the zero value.
            var result = Enum.GetValues(typeof(T)).Cast<Enum>().SingleOrDefault(e => e.GetStringValue() == value);
            return result == null ? default(T) : (T)(object)result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ConvertEnum<T>(this IConvertible source)
        {
            // The cast unboxes, so source must be an int or an int-based enum. The number picks
            // T's member name, which is then parsed: a source of 2 returns T's member numbered 2;
            // when T has none, GetName gives null and Parse throws.
            int sourceID = (int)source;
            string name = Enum.GetName(typeof(T), sourceID);
            var destinationValue = Enum.Parse(typeof(T), name);
            return (T)destinationValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryParseEnum<T>(this string source, out T result)
        {
            // The name match is exact and case-sensitive, so numeric text, or "red" for a member
            // Red, returns false.
            if (Enum.GetNames(typeof(T)).Contains(source))
            {
                result = (T)Enum.Parse(typeof(T), source);
                return true;
            }
            else
            {
                result = default(T);
                return false;
            }
        }
        #endregion

        #region Collections
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T[] ToArray<T>(this IEnumerator source)
        {
            var result = new List<T>();
            while (source.MoveNext())
            {
                // Items that are not T, nulls included, are skipped; the enumerator is left at its
                // end.
                if (source.Current is T) result.Add((T)source.Current);
            }
            return result.ToArray();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Md5(this string source)
        {
            // Hashes the UTF-8 bytes and writes each of the 16 hash bytes as two lowercase hex
            // digits, giving 32 characters.
            var md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(source.ToBytes());
            var builder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                builder.Append(hash[i].ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
