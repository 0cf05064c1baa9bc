using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace DeepCopyExtensions
{
    /// <summary>
    /// Deep copy of an object graph: every reachable object is copied once (shared and circular
    /// references stay shared and circular in the copy); strings, primitives, enums and delegates
    /// are kept as they are.
    /// </summary>
    public static class DeepCopyByExpressionTrees
    {
        public static T DeepCopyByExpressionTree<T>(this T original)
        {
            var copies = new Dictionary<object, object>(new ReferenceComparer());
            return (T)Copy(original, copies);
        }

        private static object Copy(object original, Dictionary<object, object> copies)
        {
            if (original == null)
                return null;
            Type type = original.GetType();
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || original is Delegate || original is Type)
                return original;
            if (!type.IsValueType && copies.TryGetValue(original, out object done))
                return done;
            if (type.IsArray)
            {
                var array = (Array)original;
                var arrayCopy = (Array)array.Clone();
                copies[original] = arrayCopy;
                int[] index = new int[array.Rank];
                for (int i = 0; i < array.Length; i++)
                {
                    int rest = i;
                    for (int d = array.Rank - 1; d >= 0; d--)
                    {
                        int length = array.GetLength(d);
                        index[d] = array.GetLowerBound(d) + rest % length;
                        rest /= length;
                    }
                    arrayCopy.SetValue(Copy(array.GetValue(index), copies), index);
                }
                return arrayCopy;
            }
            object copy = FormatterServices.GetUninitializedObject(type);
            if (!type.IsValueType)
                copies[original] = copy;
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(copy, Copy(field.GetValue(original), copies));
            }
            return copy;
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }
    }
}
