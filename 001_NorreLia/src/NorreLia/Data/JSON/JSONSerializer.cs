using System;
using System.Linq;
using System.Web.Script.Serialization;
using System.Reflection;

namespace NorreLia.Data.JSON {
    public static class JSONSerializer {
        private static JavaScriptSerializer js = null;

        static JSONSerializer() { js = new JavaScriptSerializer(); }

        public static String Serialize(this object obj) {
            return js.Serialize(obj);
        }

        public static T Deserialize<T>(this string data) {
            return js.Deserialize<T>(data);
        }

        public static T Deserialize<T>(this object obj) {
            return js.ConvertToType<T>(obj);
        }

        public static object Deserialize(this object obj, Type type) {
            // The first generic method named Deserialize is picked, so obj should be the JSON
            // string it expects.
            MethodInfo method = js.GetType().GetMethods()
                .First(m => m.Name == "Deserialize" && m.IsGenericMethodDefinition);
            MethodInfo generic = method.MakeGenericMethod(type);

            object result = null;

            {
                result = generic.Invoke(js, new object[] { obj });
            }

            return result;
        }                

        public static T TryDeserialize<T>(this object obj) {
            T result = default(T);

            // Every failure is swallowed and default(T) is returned, so a null result can mean
            // either bad input or a stored default. A string that cannot be converted is read as
            // JSON text.
            try { result = obj.Deserialize<T>(); }
            catch { try { result = ((string)obj).Deserialize<T>(); } catch { } }
            
            return result;
        }
    }
}
