/*
 * Values is an object list that converts its items to one requested type. ToList<T> applies Get<T>
 * to each item in order, and ToArray<T> builds on ToList<T>.
 */
namespace NorreLia.UserInterface
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using NorreLia.Data;

    public class Values : List<object>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Values(params object[] values)
        {
            this.AddRange(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Values()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> ToList<T>()
        {
            List<T> list = new List<T>();
            // Each item's result is added in list order, so index i of the result matches index i
            // of this list.
            this.ForEach(i => list.Add(i.Get<T>()));
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] ToArray<T>()
        {
            List<T> collection = this.ToList<T>();
            T[] array = collection.ToArray();
            return array;
        }
    }
}
