/*
 * Ties each wrapped object to a single Proxy through a weak table that lives as long as the
 * object. The Proxy constructor registers itself in that table and then stores the object. Ref<T>
 * returns the registered proxy or, if there is none, builds a T through reflection on its
 * non-public (object) constructor. Cast wraps the same object in a proxy of another type, and that
 * new proxy replaces the registration. Equality and hashing are passed on to the wrapped object.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using LanraRix.Application;

namespace LanraRix
{
    public static class ProxyExtension
    {
        /// <summary>
        /// Keys are held weakly. A proxy stays alive while its wrapped object does, and its entry
        /// disappears when that object is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<object, Proxy> table = new ConditionalWeakTable<object, Proxy>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProxy(this object source, Proxy proxy)
        {
            // Add throws ArgumentException on a key that is already present, so any old entry is
            // removed first. The most recent proxy wins.
            table.Remove(source);
            table.Add(source, proxy);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Proxy GetProxy(this object source)
        {
            Proxy proxy = null;
            // TryGetValue throws on a null key, which is why this call is guarded.
            if(source != null)table.TryGetValue(source, out proxy);
            return proxy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Ref<T>(this object source) where T : Proxy
        {
            T result = default(T);

            if (source != null) 
            {
                // As<T> is a hard cast. If a proxy of another type is registered for this object,
                // this throws InvalidCastException instead of building a new proxy.
                result = source.GetProxy().As<T>();
                if (result == null)
                {
                    result = Proxy.Create<T>(source);
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PropertyInfo GetReferencePropertyInfo(this Type type)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // Finds the property only by its name, "Reference", among non-public instance
            // properties of the given type.
            PropertyInfo info = type.GetProperty("Reference", flags);

            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetReferenceType(this Type type)
        {
            PropertyInfo info = type.GetReferencePropertyInfo();
            // If no such property is found, info is null and this line throws
            // NullReferenceException.
            Type result = info.PropertyType;

            return result;
        }

        /// <summary>
        /// Extension form of Proxy.Construct: wraps the object in a new proxy of type T.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T Construct<T>(this object source) where T : Proxy
        {
            return Proxy.Construct<T>(source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T Cast<T>(this Proxy source) where T : Proxy
        {
            T result = default(T);

            object value = source.Ref();
            if (value != null)
            {
                // Building the proxy runs the Proxy constructor, which re-registers the object, so
                // the new T replaces the source proxy in the table.
                result = Proxy.Construct<T>(value);
            }

            return result;
        }
    }
    public class Proxy : Atom
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object reference;
        /// <summary>
        /// This is the only constructor, so every subclass has to chain to it. That makes every
        /// proxy register itself as it is built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Proxy(object reference) => this.Ref(reference);
        private object Reference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => reference;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => reference = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Ref(object reference)
        {
            // Registration comes first. A null reference makes the table call throw before any
            // field is set.
            reference.SetProxy(this);
            Reference = reference;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Ref()
        {
            return this.Ref<object>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Ref<T>()
        {
            return Reference.As<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T Create<T>(object source) where T : Proxy
        {
            T result = Construct<T>(source);
            // Repeats the registration the constructor already made. Remove followed by Add leaves
            // one entry that points to this same proxy.
            result.Ref(source);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T Construct<T>(object source) where T : Proxy
        {
            // Only a non-public instance constructor taking a single object matches. A T with only
            // a public constructor gives null here, and Invoke then throws NullReferenceException.
            ConstructorInfo constructor = typeof(T).GetConstructor(
                BindingFlags.Instance | BindingFlags.NonPublic
                , null
                , new Type[] { typeof(object) }, null);
            T proxy = constructor.Invoke(new object[] { source }).As<T>();
            return proxy;
        }
        #region Override
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            bool result = false;
            // Reference comparison
            if (obj != null && obj.GetType().IsSubclassOf(typeof(Proxy)))
            {
                var source = obj.As<Proxy>();
                if (source != null)
                {
                    result = source.Reference.Equals(Reference);
                }
            }
            return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // The hash uses the same wrapped object as Equals, so equal proxies get equal hashes.
            return Reference.GetHashCode();
        }
        #endregion
    }
}
