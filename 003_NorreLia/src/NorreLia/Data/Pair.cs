/*
 * Stores two values of the same type in a two-slot list and exposes them as One and Two.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NorreLia.Data
{
    public class Pair<T>
    {
        readonly List<T> Values;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pair(T one, T two)
        {
            // Capacity 2 leaves Count at 0; the two Insert calls create both slots, which the
            // setters need because the list indexer only replaces existing items.
            Values = new List<T>(2);
            Values.Insert(0, one);
            Values.Insert(1, two);
        }

        public T One
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Values[0];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Values[0] = value;
            }
        }

        public T Two
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Values[1];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Values[1] = value;
            }
        }
    }
}
