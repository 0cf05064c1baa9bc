/*
 * Shear wall text setting whose only change is its fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class WallStirrFoundText : ShearWallText
    {
        public override string Display => "ShearWall Foundation Stirrup Text";
    }
}
