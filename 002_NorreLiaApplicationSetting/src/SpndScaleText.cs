/*
 * Shear wall text setting; it overrides only Display, with a constant label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class SpndScaleText : ShearWallText
    {
        public override string Display => "Spandrel Section Scale Text";
    }
}
