/*
 * Abstract named entity implementing IDBPropertyBase. It shares EntityBase's static Document and
 * adds only a Name, which is null until set and accepts any value.
 */
using NorreLia.Common.Database;
using NorreLia.Common.Geometry;
using System.Runtime.CompilerServices;

namespace NorreLia.Common.PropertyContainers
{
    public abstract class PropertyBase : EntityBase, IDBPropertyBase
    {
        private string name;
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.name = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PropertyBase()
        { }
    }
}
