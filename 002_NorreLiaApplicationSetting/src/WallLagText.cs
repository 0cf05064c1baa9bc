/*
 * Shear wall text setting whose only change is its fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class WallLagText : ShearWallText
    {
        public override string Display => "ShearWall Lag Text";
    }
}
