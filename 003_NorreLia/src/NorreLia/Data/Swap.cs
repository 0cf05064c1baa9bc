/*
 * Exchanges the contents of two variables passed by reference through one temporary copy.
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Data
{
    public static class Swap
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Change<T>(ref T a, ref T b)
        {
            T temp = a;
            a = b;
            b = temp;
        }
    }
}
