/*
 * Stores two values of one type in a two-slot list, exposed as One and Two, both readable and
 * replaceable after construction.
 */
using System.Collections.Generic;

namespace NorreLia.Data {
    public class Pair<T> {
        readonly List<T> _data;

        public Pair(T one, T two) {
            this._data = new List<T>(2);
            this._data.Insert(0, one);
            this._data.Insert(1, two);
        }

        public T One {
            get { return this._data[0];  }
            set { this._data[0] = value; }
        }

        public T Two {
            get {  return this._data[1]; }
            set { this._data[1] = value; }
        }
    }
}
