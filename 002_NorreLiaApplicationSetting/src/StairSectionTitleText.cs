/*
 * Sealed StairText subclass that only returns the fixed label "Stair Section Title Text". Like the
 * scale text, it has no unit property.
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class StairSectionTitleText : StairText
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StairSectionTitleText() : base()
        {
        }

        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Stair Section Title Text"; }
        }
    }
}
