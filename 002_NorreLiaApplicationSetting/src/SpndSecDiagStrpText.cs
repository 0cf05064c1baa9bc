/*
 * Shear wall text setting whose only change is its fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class SpndSecDiagStrpText : ShearWallText
    {
        public override string Display => "Spandrel Section Diagonal Stirrup Text";
    }
}
