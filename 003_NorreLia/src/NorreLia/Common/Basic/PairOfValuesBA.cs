/*
 * Holds a Before and an After value of one type in public fields, and prints them as "B:<before> -
 * A:<after>".
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Common.Basic
{
    public class PairOfValuesBA<T>
    {
        public T Before;
        public T After;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "B:" + this.Before.ToString() + " - A:" + this.After.ToString();
        }
    }
}
