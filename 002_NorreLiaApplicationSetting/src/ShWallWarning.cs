/*
 * Four warning text settings share the abstract ShWallWarning base, which adds nothing to
 * ShearWallText. Each sealed subclass only overrides Display with its own fixed label.
 */
namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Gathers the title and body warning texts under one type.
    /// </summary>
    public abstract class ShWallWarning : ShearWallText
    {
    }
    public sealed class ShWallTextWarningTitle : ShWallWarning
    {
        public override string Display => "Shear Wall Text Warning Title";
    }
    public sealed class ShWallTextWarning : ShWallWarning
    {
        public override string Display => "Shear Wall Text Warning";
    }
    public sealed class ShWallSecTextWarningTitle : ShWallWarning
    {
        public override string Display => "Shear Wall Section Text Warning Title";
    }
    public sealed class ShWallSecTextWarning : ShWallWarning
    {
        public override string Display => "Shear Wall Section Text Warning";
    }
}
