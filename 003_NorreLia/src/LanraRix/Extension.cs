using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanraRix.Application;
using LanraRix.Models;
using LanraRix.Geometry;
using LanraRix.Data;
using Enum = System.Enum;

namespace LanraRix
{
    public static class Extension
    {
        #region Casting
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Is<T>(this object source)
        {
            return source is T;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T As<T>(this object source)
        {
            // This is a plain cast, so a source of another type throws InvalidCastException.
            // Nothing is converted here; To<T> does the converting.
            return (T)source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T To<T>(this object source)
        {
            return source.To(typeof(T)).As<T>();
        }
        /// <summary>
        /// Converts through the target's TypeCode, so an enum target is first converted to its
        /// underlying integer type. If the source and the target are both enums, that number is
        /// wrapped back into an enum of the target type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object To(this object source, Type type)
        {
            TypeCode typeCode = Type.GetTypeCode(type);
            object result = Convert.ChangeType(source, typeCode);

            if (source.Is<Enum>() && type.IsEnum)
            {
                // The number from ChangeType is turned back into a value of the target enum type,
                // for example an enum source converted to another enum with the same underlying
                // integer.
                result = Enum.ToObject(type, result).As<IConvertible>();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this object source)
        {
            // Convert rounds to the nearest integer and takes the even one on a tie, so 3.7 gives
            // 4, 2.5 gives 2 and 3.5 gives 4.
            return source.To<int>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong ToULong(this object source)
        {
            return source.To<ulong>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(this object source)
        {
            return source.To<double>();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PropertyInfo GetPropertyInfo(this object source, string property)
        {
            Type type = source.GetType();

            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // GetProperty returns null when no instance property has that name, and throws
            // AmbiguousMatchException when more than one does.
            PropertyInfo info = type.GetProperty(property, flags);

            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Get<T>(this object source, string property)
        {
            var value = source.Get(property);
            // A missing property and a null value both yield default(T), for example 0 for int.
            return value != null ? value.As<T>() : default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object Get(this object source, string property)
        {
            PropertyInfo info = GetPropertyInfo(source, property);

            // The null-conditional call makes a missing property read as null instead of throwing.
            return info?.GetValue(source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Set(this object source, string property, object value)
        {
            PropertyInfo info = GetPropertyInfo(source, property);
            // There is no null check, so setting a property that does not exist throws
            // NullReferenceException.
            info.SetValue(source, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point ToPoint(this Joint source)
        {
            var coordinate = source.Location;
            // Only X, Y and Z are copied into a new Point.
            return new Point(coordinate.X, coordinate.Y, coordinate.Z);
        }
    }
}
