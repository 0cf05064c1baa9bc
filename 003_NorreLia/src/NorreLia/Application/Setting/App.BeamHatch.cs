/*
 * Defines the beam-to-beam hatch setting, colored blue and labelled in the debugger through its
 * Display text.
 */
using System.Diagnostics;
using System.Drawing;

namespace NorreLia.Application.Setting
{
    [DebuggerDisplay("{Display}")]
    public sealed class BeamToBeamHatch : SettingHatch
    {
        public BeamToBeamHatch() => this.Color = Color.FromArgb(82, 82, 255);
        public override string Display => "Beam To Beam Hatch";
    }
}
