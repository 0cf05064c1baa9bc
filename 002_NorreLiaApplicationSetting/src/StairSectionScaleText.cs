/*
 * Sealed StairText variant with a constant Display label and no state. Unlike the elevation and
 * main rebar length texts, it has no LengthUnit.
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class StairSectionScaleText : StairText
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StairSectionScaleText() : base()
        {
        }

        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Stair Section Scale Text"; }
        }
    }
}
