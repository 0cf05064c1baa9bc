using System;

namespace LanraRix
{
    public class Atom
    {
        /// <summary>
        /// Calls the constructor that takes no arguments; returns null if the object made is not a
        /// T.
        /// </summary>
        public static T Create<T>() where T : Atom
        {
            var type = typeof(T);
            var instance = Create(type) as T;

            return instance;
        }

        /// <summary>
        /// Passes args to Activator, which picks a public constructor that matches them and throws
        /// if none does.
        /// </summary>
        public static object Create(Type type, params object[] args)
        {
            var instance = Activator.CreateInstance(type, args);

            return instance;
        }
    }
}
