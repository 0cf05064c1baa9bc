/*
 * Shear wall text setting; it overrides only Display, with a constant label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class SpndSecDiagBarText : ShearWallText
    {
        public override string Display => "Spandrel Section Diagonal Rebar Text";
    }
}
