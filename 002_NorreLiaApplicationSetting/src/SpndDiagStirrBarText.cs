/*
 * Shear wall text setting; it overrides only Display, with a constant label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class SpndDiagStirrBarText : ShearWallText
    {
        public override string Display => "Spandrel Diagonal Stirrup Length Rebar Text";
    }
}
