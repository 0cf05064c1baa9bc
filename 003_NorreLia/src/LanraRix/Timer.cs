/*
 * Measures how long an action takes in milliseconds, using DateTime.Now read before and after the
 * call.
 */
using System;

namespace LanraRix
{
    public static class Timer
    {
        public static double Measure(this Action action)
        {
            DateTime start = DateTime.Now;
            action();
            DateTime end = DateTime.Now;
            return (end - start).TotalMilliseconds;
        }
    }
}
