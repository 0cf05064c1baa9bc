/*
 * A sealed BeamText whose only addition is its fixed Display name.
 */
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class BeamTextTitle : BeamText
    {
        public BeamTextTitle()
        {
        }

        public override string Display => "Beam Text Title";
    }
}
