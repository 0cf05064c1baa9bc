/*
 * Carries the wrapped objects of a new selection to SelectionChanged handlers, set once at
 * construction.
 */
using System;

namespace NorreLia.Application
{
    public class SelectionChangedEventArgs:EventArgs
    {
        private DBObject[] _Elements;
        public SelectionChangedEventArgs(DBObject[] elements)
        {
            Elements = elements;
        }

        public DBObject[] Elements { get => _Elements; private set => _Elements = value; }
    }
}
