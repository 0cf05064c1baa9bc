/*
 * Lays out abstract polyline setting bases for axes, borders, stirrup lines and rebars, grouped by
 * region into small inheritance chains. None of them overrides Display, so they only supply a
 * default color through their constructors; each level of a chain assigns the same value again,
 * orange for axes, borders and stirrups and a light red for rebars.
 */
using System.Drawing;

namespace NorreLia.Application.Setting
{
    #region Axe
    public abstract class Axe : SettingPolyline
    {
        public Axe() => this.Color = Color.FromArgb(255, 165, 98);
    }

    public abstract class BeamAxe : Axe
    {
        public BeamAxe() => this.Color = Color.FromArgb(255, 165, 98);
    }
    #endregion

    #region Border
    public abstract class BeamBorder : SettingPolyline
    {
        public BeamBorder() => this.Color = Color.FromArgb(255, 165, 98);
    }
    #endregion

    #region StirrupLine
    public abstract class StirrupLine : SettingPolyline
    {
        public StirrupLine() => this.Color = Color.FromArgb(255, 165, 98);
    }

    public abstract class BeamStirrupLine : StirrupLine
    {
        public BeamStirrupLine() => this.Color = Color.FromArgb(255, 165, 98);
    }

    /// <summary>
    /// Derives from StirrupLine rather than BeamStirrupLine, so the two are siblings sharing only
    /// the StirrupLine color.
    /// </summary>
    public abstract class BeamStirrupShape : StirrupLine
    {
        public BeamStirrupShape() => this.Color = Color.FromArgb(255, 165, 98);
    }
    #endregion

    #region Rebar
    public abstract class Rebar : SettingPolyline
    {
        public Rebar() => this.Color = Color.FromArgb(255, 115, 115);
    }

    public abstract class BeamRebar : Rebar
    {
        public BeamRebar() => this.Color = Color.FromArgb(255, 115, 115);
    }

    public abstract class BeamMainRebar : BeamRebar
    {
        public BeamMainRebar() => this.Color = Color.FromArgb(255, 115, 115);
    }

    public abstract class BeamAddRebar : BeamRebar
    {
        public BeamAddRebar() => this.Color = Color.FromArgb(255, 115, 115);
    }
    #endregion
}
