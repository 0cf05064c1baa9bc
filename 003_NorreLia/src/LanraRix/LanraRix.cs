/*
 * Declares general delegate shapes: actions of zero to two inputs, an int-returning two-argument
 * Adjustment, and functions of one or two inputs.
 */
using LanraRix.Application;

namespace LanraRix
{
    public delegate void Act();
    public delegate void Act<in T>(T input);
    public delegate void Act<in T, in R>(T tInput, R rInput);
    public delegate int Adjustment<in T>(T x, T y);
    public delegate object Function(object value);
    public delegate R Function<in T, out R>(T input);
    public delegate Q Function<in T, in R, out Q>(T tInput, R rInput);
}
