/*
 * Presents a list held by the Proxy base both as a non-generic list (Set) and as a typed list
 * (Set<T>), with each member forwarding to the wrapped object fetched as IList. Set itself has
 * only a protected constructor, so instances come from Set<T>, its subclasses or the creation path
 * used by the ToSet extensions. Set<T> adds typed overloads, range copying, predicate search and a
 * ForEach that walks its own enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LanraRix.Data
{
    // List<object>
    public class Set : Proxy, ISet
    {
        #region Constructors
        protected Set(object reference) : base(reference) { }
        #endregion
        #region Essential Methods and Properties
        private IList Reference => Ref<IList>();

        public object this[int index] { get => Reference[index]; set => Reference[index] = value; }
        #endregion
        #region Implemented Protocols
        public bool IsFixedSize => Reference.IsFixedSize;

        public bool IsReadOnly => Reference.IsReadOnly;

        public int Count => Reference.Count;

        public bool IsSynchronized => Reference.IsSynchronized;

        public object SyncRoot => Reference.SyncRoot;

        /// <summary>
        /// Returns the position at which the list stored the value, as IList.Add reports it.
        /// </summary>
        public int Add(object value)
        {
            return Reference.Add(value);
        }

        public void Clear()
        {
            Reference.Clear();
        }

        public bool Contains(object value)
        {
            return Reference.Contains(value);
        }

        public void CopyTo(Array array, int index)
        {
            Reference.CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return Reference.GetEnumerator();
        }

        public int IndexOf(object value)
        {
            return Reference.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            Reference.Insert(index, value);
        }

        public void Remove(object value)
        {
            Reference.Remove(value);
        }

        public void RemoveAt(int index)
        {
            Reference.RemoveAt(index);
        }
        #endregion
    }

    // List<T>
    public class Set<T> : Set, ISet<T>
    {
        #region Constructors
        public Set() : this(new List<T>()) { }
        /// <summary>
        /// Copies the arguments into a new list, so later changes to the passed array do not reach
        /// this set.
        /// </summary>
        public Set(params T[] items) : this(new List<T>(items)) { }
        protected Set(object reference) : base(reference) { }
        #endregion
        #region Essential Methods and Properties
        /// <summary>
        /// Shadows the base's private accessor but resolves the same wrapped object, so both levels
        /// see one list.
        /// </summary>
        private IList Reference => Ref<IList>();

        public new T this[int index] { get => Reference[index].As<T>(); set => Reference[index] = value; }
        #endregion
        #region Implemented Protocols
        public int IndexOf(T item)
        {
            return Reference.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            Reference.Insert(index, item);
        }

        public void Add(T item)
        {
            Reference.Add(item);
        }

        public void Add(IEnumerable<T> items)
        {
            // Adds the items one at a time in enumeration order; a null sequence throws before
            // anything is added.
            foreach (var item in items) Reference.Add(item);
        }

        public bool Exists(Function<T, bool> predicate)
        {
            // Exists and GetRange treat the wrapped object as a List<T>, which holds for sets
            // built by the public constructors.
            return Reference.As<List<T>>().Exists(e => predicate(e));
        }

        public Set<T> GetRange(int index, int count)
        {
            // GetRange copies the range into a new list and ToSet copies it again, so the returned
            // set is independent of this one; for example, index 1 and count 2 over a, b, c, d
            // yields b, c.
            return Reference.As<List<T>>().GetRange(index, count).ToSet();
        }

        public bool Remove(T item)
        {
            var result = false;
            // Checking Contains first lets the method report whether anything was removed, since
            // IList.Remove returns nothing; only the first equal item is removed.
            if (Reference.Contains(item))
            {
                Reference.Remove(item);
                result = true;
            }
            return result;
        }

        public bool Contains(T item)
        {
            return Reference.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            Reference.CopyTo(array, arrayIndex);
        }

        public new IEnumerator<T> GetEnumerator()
        {
            return base.GetEnumerator().As<IEnumerator<T>>();
        }
        #endregion
        #region Specific Methods
        public void ForEach(Act<T> act)
        {
            IEnumerator<T> enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                act(enumerator.Current);
            }
        }
        #endregion
    }
}
