/*
 * Shear wall text setting whose only change is its fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class SpndFlexBarText : ShearWallText
    {
        public override string Display => "Spandrel Flexure Rebar Text";
    }
}
