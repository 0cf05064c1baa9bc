/*
 * Wraps a generic dictionary behind the Proxy base and exposes it as IDictionary<K, V>, with each
 * member forwarding to that wrapped object. The public constructor supplies a fresh Dictionary,
 * while the protected one lets subclasses such as Record hand in their own. A static extension
 * class turns sequences into these wrappers and adds a key-based Distinct filter.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LanraRix.Data
{
    // Dictionary
    public class Couple<K, V> : Proxy, IDictionary<K, V>
    {
        public Couple() : this(new Dictionary<K, V>()) { }
        protected Couple(object reference) : base(reference) { }
        /// <summary>
        /// Each access fetches the wrapped object from the base as a Dictionary&lt;K, V&gt;, so the
        /// object handed to the protected constructor is expected to be one.
        /// </summary>
        private Dictionary<K, V> Reference => Ref<Dictionary<K, V>>();

        public ICollection<K> Keys => Reference.Keys;

        public ICollection<V> Values => Reference.Values;

        public int Count => Reference.Count;

        public bool IsReadOnly => Reference.As<IDictionary>().IsReadOnly;

        public V this[K key] { get => Reference[key]; set => Reference[key] = value; }

        public void Add(K key, V value)
        {
            Reference.Add(key, value);
        }

        public bool ContainsKey(K key)
        {
            return Reference.ContainsKey(key);
        }

        public bool Remove(K key)
        {
            return Reference.Remove(key);
        }

        public bool TryGetValue(K key, out V value)
        {
            return Reference.TryGetValue(key, out value);
        }

        public void Add(KeyValuePair<K, V> item)
        {
            // Dictionary implements the pair-based Add, CopyTo and Remove only explicitly, so they
            // are reached through the interface; this Add throws on an existing key just like
            // Add(key, value).
            Reference.As<IDictionary<K, V>>().Add(item);
        }

        public void Clear()
        {
            Reference.Clear();
        }

        public bool Contains(KeyValuePair<K, V> item)
        {
            // This resolves to LINQ Contains, which defers to the dictionary's own collection
            // Contains, so both the key and the value must match.
            return Reference.Contains(item);
        }

        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex)
        {
            Reference.As<IDictionary<K, V>>().CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<K, V> item)
        {
            return Reference.As<IDictionary<K, V>>().Remove(item);
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            return Reference.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Reference.GetEnumerator();
        }
    }

    public static class Extension
    {
        public static Set ToSet(this IEnumerable source)
        {
            return Proxy.Create<Set>(source.Cast<object>().ToList());
        }

        public static Set<T> ToSet<T>(this IEnumerable<T> source)
        {
            return Proxy.Create<Set<T>>(source.ToList());
        }

        public static Couple<K, V> ToCouple<K, V>(this IEnumerable<KeyValuePair<K, V>> source)
        {
            // ToDictionary throws an ArgumentException on a repeated key, so the source needs
            // distinct keys.
            return Proxy.Create<Couple<K, V>>(source.ToDictionary(e => e.Key, e => e.Value));
        }

        /// <summary>
        /// Lazily yields the first element seen for each selector key, in source order; with
        /// selector x % 3 over 1, 4, 2 it yields 1 and 2, since 4 shares key 1 with 1.
        /// </summary>
        public static IEnumerable<T> Distinct<T, R>(this IEnumerable<T> source, Function<T, R> selector)
        {
            var keys = new HashSet<R>();
            foreach (var element in source)
            {
                if (keys.Add(selector(element)))
                    yield return element;
            }
        }
    }
}
