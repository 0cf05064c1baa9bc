/*
 * Exchanges two variables by reference using a temporary copy of the first.
 */
namespace NorreLia.Data {
    public static class Swap {
        public static void Change<T>(ref T a, ref T b) {
            T c = a;

            a = b;
            b = c;
        }
    }
}
