/*
 * Shear wall text setting; it overrides only Display, with a constant label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class WallStirrStirrBotText : ShearWallText
    {
        public override string Display => "ShearWall Bottom Stirrup Text";
    }
}
