/*
 * Abstract base whose static Document field is a single reference shared by all derived entities.
 */
using System.Runtime.CompilerServices;
using NorreLia.Common.Document;

namespace NorreLia.Common.Geometry
{
    public abstract class EntityBase
    {
        public static IDocument Document;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EntityBase()
        { }
    }
}
