/*
 * Extension methods wrap one JavaScriptSerializer, created in the static constructor and shared by
 * every call. Serialize and Deserialize<T>(string) go through JSON text. The object overloads
 * convert an already parsed object graph, such as a dictionary of property names, to the target
 * type. TryDeserialize tries that conversion first, then JSON text parsing, and returns default(T)
 * when both fail.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;

namespace NorreLia.Data.JSON
{
    public static class JSONSerializer
    {
        private static JavaScriptSerializer serializer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Serialize(this object obj)
        {
            return serializer.Serialize(obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Deserialize<T>(this string data)
        {
            return serializer.Deserialize<T>(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Deserialize<T>(this object obj)
        {
            return serializer.ConvertToType<T>(obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object Deserialize(this object obj, Type type)
        {
            object result = null;
            result = serializer.ConvertToType(obj, type);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T TryDeserialize<T>(this object obj)
        {
            // Stays default(T), such as null or 0, when both attempts throw.
            var value = default(T);
            try
            {
                value = Deserialize<T>(obj);
            }
            catch
            {
                // A string that cannot be converted is read as JSON text.
                try { value = Deserialize<T>((string)obj); } catch{}
            }

            return value;
        }

        static JSONSerializer()
        {
            serializer = new JavaScriptSerializer();
        }
    }
}
