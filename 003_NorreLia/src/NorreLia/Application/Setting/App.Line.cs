/*
 * Supplies the three concrete beam axis settings for first, last and middle axes; each repeats the
 * orange already set by Axe and BeamAxe and gives its own Display label.
 */
using System.Drawing;

namespace NorreLia.Application.Setting
{
    public sealed class BeamAxeFirst : BeamAxe
    {
        public BeamAxeFirst() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam First Axe";
    }

    public sealed class BeamAxeLast : BeamAxe
    {
        public BeamAxeLast() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Last Axe";
    }

    public sealed class BeamAxeMid : BeamAxe
    {
        public BeamAxeMid() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Middle Axe";
    }
}
