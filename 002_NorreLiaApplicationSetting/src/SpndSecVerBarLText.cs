/*
 * Shear wall text setting; it overrides only Display, with a constant label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class SpndSecVerBarLText : ShearWallText
    {
        public override string Display => "Spandrel Section Vertical Rebar Length Text";
    }
}
