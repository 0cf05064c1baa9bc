/*
 * Layers narrows the inherited string indexer to Layer; the getter uses as, so an entry that is
 * not a Layer returns null, while the setter stores through the base indexer unchanged.
 */
using Autodesk.AutoCAD.DatabaseServices;
using IA = System.Runtime.CompilerServices.MethodImplAttribute;
using II = System.Runtime.CompilerServices.MethodImplOptions;

namespace NorreLia.Application
{
    public sealed class Layers : DBTable
    {
        [IA(II.NoInlining)]
        public Layers()
        {
        }
        public Layer this[string name]
        {
            [IA(II.NoInlining)]
            get
            {
                return base[name] as Layer;
            }
            [IA(II.NoInlining)]
            set
            {
                base[name] = value;
            }
        }
    }
}
