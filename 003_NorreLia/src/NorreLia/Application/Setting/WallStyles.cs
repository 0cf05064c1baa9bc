using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Bases of the shear wall and spandrel line styles: outlines and guide lines, rebars, and
    /// stirrups, each kept apart so its settings are its own.
    /// </summary>
    public abstract class WallLines : SettingPolyline
    {
        public WallLines() { }
    }
    public abstract class WallRebar : WallLines
    {
        public WallRebar() { }
    }
    public abstract class WallStirrup : WallLines
    {
        public WallStirrup() { }
    }
    /// <summary>
    /// Shear wall and spandrel styles that SettingExtention maps a style NAME to.
    /// </summary>
    public sealed class ShWall3dShape : WallLines
    {
        public ShWall3dShape() : base() { }
        public override string Display => "Shear Wall 3D Shape";
    }
    public sealed class ShWallAxisLine : WallLines
    {
        public ShWallAxisLine() : base() { }
        public override string Display => "Shear Wall Axis Line";
    }
    public sealed class ShWallBody : WallLines
    {
        public ShWallBody() : base() { }
        public override string Display => "Shear Wall Body";
    }
    public sealed class ShWallColumnRebar : WallRebar
    {
        public ShWallColumnRebar() : base() { }
        public override string Display => "Shear Wall Column Rebar";
    }
    public sealed class ShWallFoundContLine : WallLines
    {
        public ShWallFoundContLine() : base() { }
        public override string Display => "Shear Wall Foundation Continuous Line";
    }
    public sealed class ShWallFoundLine : WallLines
    {
        public ShWallFoundLine() : base() { }
        public override string Display => "Shear Wall Foundation Line";
    }
    public sealed class ShWallHorBarGuideLine : WallLines
    {
        public ShWallHorBarGuideLine() : base() { }
        public override string Display => "Shear Wall Horizontal Bar Guide Line";
    }
    public sealed class ShWallLColFirstLine : WallLines
    {
        public ShWallLColFirstLine() : base() { }
        public override string Display => "Shear Wall Left Column First Line";
    }
    public sealed class ShWallLColSecLine : WallLines
    {
        public ShWallLColSecLine() : base() { }
        public override string Display => "Shear Wall Left Column Second Line";
    }
    public sealed class ShWallLegGuideLine : WallLines
    {
        public ShWallLegGuideLine() : base() { }
        public override string Display => "Shear Wall Legend Guide Line";
    }
    public sealed class ShWallLevelLine : WallLines
    {
        public ShWallLevelLine() : base() { }
        public override string Display => "Shear Wall Level Line";
    }
    public sealed class ShWallMColFirstLine : WallLines
    {
        public ShWallMColFirstLine() : base() { }
        public override string Display => "Shear Wall Middle Column First Line";
    }
    public sealed class ShWallMColSecLine : WallLines
    {
        public ShWallMColSecLine() : base() { }
        public override string Display => "Shear Wall Middle Column Second Line";
    }
    public sealed class ShWallOpeninShape : WallLines
    {
        public ShWallOpeninShape() : base() { }
        public override string Display => "Shear Wall Opening Shape";
    }
    public sealed class ShWallOpeningBody : WallLines
    {
        public ShWallOpeningBody() : base() { }
        public override string Display => "Shear Wall Opening Body";
    }
    public sealed class ShWallRColFirstLine : WallLines
    {
        public ShWallRColFirstLine() : base() { }
        public override string Display => "Shear Wall Right Column First Line";
    }
    public sealed class ShWallRColSecLine : WallLines
    {
        public ShWallRColSecLine() : base() { }
        public override string Display => "Shear Wall Right Column Second Line";
    }
    public sealed class ShWallRebar : WallRebar
    {
        public ShWallRebar() : base() { }
        public override string Display => "Shear Wall Rebar";
    }
    public sealed class ShWallSecBZBarCrsTie : WallRebar
    {
        public ShWallSecBZBarCrsTie() : base() { }
        public override string Display => "Shear Wall Section Boundary Zone Bar Cross Tie";
    }
    public sealed class ShWallSecBZBarGuideLine : WallLines
    {
        public ShWallSecBZBarGuideLine() : base() { }
        public override string Display => "Shear Wall Section Boundary Zone Bar Guide Line";
    }
    public sealed class ShWallSecBZBody : WallLines
    {
        public ShWallSecBZBody() : base() { }
        public override string Display => "Shear Wall Section Boundary Zone Body";
    }
    public sealed class ShWallSecBZStirrup : WallStirrup
    {
        public ShWallSecBZStirrup() : base() { }
        public override string Display => "Shear Wall Section Boundary Zone Stirrup";
    }
    public sealed class ShWallSecBarGuideLine : WallLines
    {
        public ShWallSecBarGuideLine() : base() { }
        public override string Display => "Shear Wall Section Bar Guide Line";
    }
    public sealed class ShWallSecBody : WallLines
    {
        public ShWallSecBody() : base() { }
        public override string Display => "Shear Wall Section Body";
    }
    public sealed class ShWallSecColStirrup : WallStirrup
    {
        public ShWallSecColStirrup() : base() { }
        public override string Display => "Shear Wall Section Column Stirrup";
    }
    public sealed class ShWallSecColumnCrsTie : WallRebar
    {
        public ShWallSecColumnCrsTie() : base() { }
        public override string Display => "Shear Wall Section Column Cross Tie";
    }
    public sealed class ShWallSecHorBarCrsTie : WallRebar
    {
        public ShWallSecHorBarCrsTie() : base() { }
        public override string Display => "Shear Wall Section Horizontal Bar Cross Tie";
    }
    public sealed class ShWallSecHorBarGuideLine : WallLines
    {
        public ShWallSecHorBarGuideLine() : base() { }
        public override string Display => "Shear Wall Section Horizontal Bar Guide Line";
    }
    public sealed class ShWallSecHorBarGuideTik : WallLines
    {
        public ShWallSecHorBarGuideTik() : base() { }
        public override string Display => "Shear Wall Section Horizontal Bar Guide Tick";
    }
    public sealed class ShWallSecHorRebar : WallRebar
    {
        public ShWallSecHorRebar() : base() { }
        public override string Display => "Shear Wall Section Horizontal Rebar";
    }
    public sealed class ShWallSecRebar : WallRebar
    {
        public ShWallSecRebar() : base() { }
        public override string Display => "Shear Wall Section Rebar";
    }
    public sealed class ShWallSectionSign : WallLines
    {
        public ShWallSectionSign() : base() { }
        public override string Display => "Shear Wall Section Sign";
    }
    public sealed class SpndBody : WallLines
    {
        public SpndBody() : base() { }
        public override string Display => "Spandrel Body";
    }
    public sealed class SpndBodyCount : WallLines
    {
        public SpndBodyCount() : base() { }
        public override string Display => "Spandrel Body Continuous";
    }
    public sealed class SpndDiagStirrRebar : WallStirrup
    {
        public SpndDiagStirrRebar() : base() { }
        public override string Display => "Spandrel Diagonal Stirrup Rebar";
    }
    public sealed class SpndDiagonalRebar : WallRebar
    {
        public SpndDiagonalRebar() : base() { }
        public override string Display => "Spandrel Diagonal Rebar";
    }
    public sealed class SpndFlexitureRebar : WallRebar
    {
        public SpndFlexitureRebar() : base() { }
        public override string Display => "Spandrel Flexure Rebar";
    }
    public sealed class SpndHorizontalRebar : WallRebar
    {
        public SpndHorizontalRebar() : base() { }
        public override string Display => "Spandrel Horizontal Rebar";
    }
    public sealed class SpndSecAddRebar : WallRebar
    {
        public SpndSecAddRebar() : base() { }
        public override string Display => "Spandrel Section Added Rebar";
    }
    public sealed class SpndSecDiagLeader : WallLeader
    {
        public SpndSecDiagLeader() : base() { }
        public override string Display => "Spandrel Section Diagonal Leader";
    }
    public sealed class SpndSecDiagRebar : WallRebar
    {
        public SpndSecDiagRebar() : base() { }
        public override string Display => "Spandrel Section Diagonal Rebar";
    }
    public sealed class SpndSecDiagStirrRebar : WallStirrup
    {
        public SpndSecDiagStirrRebar() : base() { }
        public override string Display => "Spandrel Section Diagonal Stirrup Rebar";
    }
    public sealed class SpndSecFlexAddLeader : WallLeader
    {
        public SpndSecFlexAddLeader() : base() { }
        public override string Display => "Spandrel Section Flexure Added Leader";
    }
    public sealed class SpndSecFlexRebar : WallRebar
    {
        public SpndSecFlexRebar() : base() { }
        public override string Display => "Spandrel Section Flexure Rebar";
    }
    public sealed class SpndSecHorLeader : WallLeader
    {
        public SpndSecHorLeader() : base() { }
        public override string Display => "Spandrel Section Horizontal Leader";
    }
    public sealed class SpndSecHorRebar : WallRebar
    {
        public SpndSecHorRebar() : base() { }
        public override string Display => "Spandrel Section Horizontal Rebar";
    }
    public sealed class SpndSecSignLine : WallLines
    {
        public SpndSecSignLine() : base() { }
        public override string Display => "Spandrel Section Sign Line";
    }
    public sealed class SpndSecVerRebar : WallRebar
    {
        public SpndSecVerRebar() : base() { }
        public override string Display => "Spandrel Section Vertical Rebar";
    }
    public sealed class SpndVerticalRebar : WallRebar
    {
        public SpndVerticalRebar() : base() { }
        public override string Display => "Spandrel Vertical Rebar";
    }
    public sealed class WallBarLeft : WallRebar
    {
        public WallBarLeft() : base() { }
        public override string Display => "Wall Bar Left";
    }
    public sealed class WallBarRight : WallRebar
    {
        public WallBarRight() : base() { }
        public override string Display => "Wall Bar Right";
    }
    public sealed class WallStirrFoundBar : WallRebar
    {
        public WallStirrFoundBar() : base() { }
        public override string Display => "Wall Stirrup Foundation Bar";
    }
}
