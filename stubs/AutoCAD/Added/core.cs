// Stand-in for the AutoCAD host's API: members the core wrappers (NorreLia.Application) call that the
// stand-in did not have yet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Walks a dictionary's entries; Key and Value are those of the current entry.</summary>
    public partial class DbDictionaryEnumerator : IEnumerator<DBDictionaryEntry>
    {
        private readonly List<DBDictionaryEntry> entries; private int i = -1;
        internal DbDictionaryEnumerator(List<DBDictionaryEntry> entries) { this.entries = entries; }
        public DBDictionaryEntry Current => entries[i];
        object IEnumerator.Current => Current;
        public string Key => Current.Key;
        public ObjectId Value => Current.Value;
        public bool MoveNext() => ++i < entries.Count;
        public void Reset() => i = -1;
        public void Dispose() { }
    }

    public partial struct Extents3d
    {
        public static bool operator ==(Extents3d a, Extents3d b) => a.MinPoint == b.MinPoint && a.MaxPoint == b.MaxPoint;
        public static bool operator !=(Extents3d a, Extents3d b) => !(a == b);
    }
}
