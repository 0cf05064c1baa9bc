using NorreLia.Data.JSON;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace NorreLia.Data
{
    public static class Extension
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T To<T>(this object source)
        {
            // Conversion falls back to default(T) instead of throwing in most cases; e.g.
            // "12".To<int>() is 12, but "abc".To<int>() or null.To<int>() is 0.
            var result = default(T);
            var converter_type = Type.GetTypeCode(typeof(T));
            // TypeCode.Object covers non-primitive types such as classes; these are cast directly,
            // so a value of the wrong type still throws InvalidCastException, while DBNull gives
            // default(T).
            if (converter_type == TypeCode.Object)
            {
                if (source != DBNull.Value) result = (T)source;
            }
            else
            {
                // Any ChangeType failure (format, overflow, null into a value type) is swallowed
                // and leaves the default.
                try
                {
                    result = (T)Convert.ChangeType(source, typeof(T));
                }
                catch { }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double ToDouble(this object source) { return source.To<double>(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ToBoolean(this object source) { return source.To<bool>(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ToInt(this object source) { return source.To<int>(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetString(this byte[] source) { return Encoding.UTF8.GetString(source); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] ToBytes(this string source) { return Encoding.UTF8.GetBytes(source); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToBase64(this byte[] source)
        {
            var value = Convert.ToBase64String(source);
            return value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] GetBase64(this string source)
        {
            var value = Convert.FromBase64String(source);
            return value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] Compress(this string source)
        {
            // Output layout is a 4-byte BitConverter length (the uncompressed UTF-8 byte count, in
            // machine byte order) followed by the gzip stream; Decompress reads the same layout.
            // For "abc" the prefix holds 3.
            var result = default(byte[]);
            var bytes = source.ToBytes();
            var compress = default(byte[]);
            var buffer = default(byte[]);

            using (var target = new MemoryStream())
            {
                // leaveOpen is true so that disposing the gzip stream flushes its footer into
                // target while target stays readable for the copy below.
                using (var zip = new GZipStream(target, CompressionMode.Compress, true))
                    zip.Write(bytes, 0, bytes.Length);

                // Rewinding is needed before reading, because writing left the position at the
                // end.
                target.Position = 0;

                buffer = new byte[target.Length];
                target.Read(buffer, 0, buffer.Length);
            }

            compress = new byte[buffer.Length + 4];
            Buffer.BlockCopy(buffer, 0, compress, 4, buffer.Length);
            Buffer.BlockCopy(BitConverter.GetBytes(bytes.Length), 0, compress, 0, 4);
            result = compress;

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Decompress(this byte[] source)
        {
            var result = string.Empty;
            // An empty array gives an empty string without reading a prefix.
            var empty = source.Length == 0;
            if (!empty)
            {
                var bytes = source;
                using (var target = new MemoryStream())
                {
                    // The prefix sizes the output buffer exactly to the original UTF-8 byte count.
                    var length = BitConverter.ToInt32(bytes, 0);
                    // Everything after the 4-byte prefix is copied into a stream, which is then
                    // rewound so the gzip reader starts at its header.
                    target.Write(bytes, 4, bytes.Length - 4);

                    var buffer = new byte[length];
                    target.Position = 0;
                    using (var zip = new GZipStream(target, CompressionMode.Decompress))
                        zip.Read(buffer, 0, buffer.Length);

                    result = buffer.GetString();
                }
            }

            return result;
        }

        /// <summary>
        /// Produces Base64 text of the prefixed gzip bytes; DecompressString reverses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string CompressString(this string source) { return source.Compress().ToBase64(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecompressString(this string source) { return source.GetBase64().Decompress(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsEmpty(this Object source)
        {
            // Null, DBNull, an empty ToString result, the literal "<vacio>", and "null" in any
            // letter case all count as empty.
            if (source == null)
                return true;

            if (source == DBNull.Value)
                return true;

            if (source.ToString() == string.Empty)
                return true;

            if (source.ToString() == "<vacio>")
                return true;

            if (source.ToString().ToLower() == "null")
                return true;

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T Get<T>(this DataRow row, string columnName)
        {
            // A null row, a null cell or a DBNull cell returns default(T); other values go through
            // To<T>, so failed conversions also give the default.
            if (row != null)
                if (row[columnName] != null)
                    if (row[columnName] != DBNull.Value)
                        return row[columnName].To<T>();

            return default(T);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T Get<T>(this Object source)
        {
            var value = source;
            var converter_type = Type.GetTypeCode(typeof(T));
            // Non-primitive targets are handed to JSONSerializer.Deserialize; primitives and
            // strings use the lenient To<T> conversion.
            if (converter_type == TypeCode.Object)
            {
                return JSONSerializer.Deserialize<T>(value);
            }

            return value.To<T>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T IfNull<T>(this T source, object value)
        {
            // The fallback is cast to T, so a fallback of another type throws
            // InvalidCastException.
            return source == null ? (T)value : source;
        }

        /// <summary>
        /// Returns null when the member has no StringValue attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStringValue(this Enum value)
        {
            // Get the type
            var type = value.GetType();

            // Get fieldinfo for this type
            var fieldInfo = type.GetField(value.ToString());

            // Get the stringvalue attributes
            var attribs = fieldInfo.GetCustomAttributes(typeof(StringValue), false) as StringValue[];

            // Return the first if there was a match.
            return attribs.Length > 0 ? attribs[0].Value : null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[] GetStringValues(this Type source)
        {
            var result = new List<string>();
            // Members are ordered by numeric value through ToInt, so the result lines up with
            // ascending values; members without the attribute contribute null entries.
            var values = Enum.GetValues(source).OfType<Enum>().OrderBy(e => e.ToInt()).ToArray();

            for (var i = 0; i < values.Length; i++)
            {
                var value = values.GetValue(i);
                var text = (value as Enum).GetStringValue();
                result.Add(text);
            }

            return result.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T GetEnumByStringValue<T>(this string value)
        {
            var values = Enum.GetValues(typeof(T));

            // SingleOrDefault throws if two members share the same string value; no match returns
            // default(T), the zero value.
            var enum_item = values.Cast<Enum>().SingleOrDefault(e => e.GetStringValue() == value);

            return enum_item == null ? default(T) : (T)(object)enum_item;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T ConvertEnum<T>(this IConvertible source)
        {
            // Members are mapped by value, then by name: a source with value 2 yields the T member
            // named like the T value 2. Unboxing works only for int values or int-based enums; if
            // T has no member with that value, GetName returns null and Enum.Parse throws.
            var integer_value = (int)(object)source;

            var value = Enum.GetName(typeof(T), integer_value);
            var enum_item = Enum.Parse(typeof(T), value);

            return (T)enum_item;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryParseEnum<T>(this string source, out T result)
        {
            // Only exact, case-sensitive member names succeed; numeric strings such as "1" are
            // rejected because they are not names.
            var values = Enum.GetNames(typeof(T));
            var contains = values.Contains(source);
            if (contains)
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T[] ToArray<T>(this IEnumerator source)
        {
            var result = new List<T>();

            // Reading starts from the enumerator's current position and consumes it; items not of
            // type T, including nulls, are skipped.
            while (source.MoveNext())
                if (source.Current is T)
                    result.Add((T)source.Current);

            return result.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Md5(this string source)
        {
            // The hash covers the UTF-8 bytes, and "x2" formats each byte as two lowercase hex
            // digits, giving a 32-character string.
            var hash = MD5.Create().ComputeHash(source.ToBytes());

            var result = new StringBuilder();

            for (var i = 0; i < hash.Length; i++)
                result.Append(hash[i].ToString("x2"));

            return result.ToString();
        }
    }
}
