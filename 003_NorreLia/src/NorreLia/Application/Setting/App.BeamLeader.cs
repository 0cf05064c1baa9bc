/*
 * Declares the beam leader setting entries: an abstract base with an orange default and eight
 * sealed leader kinds, each naming itself through Display. Every sealed kind sets its own color
 * after the base constructor runs, so the orange never remains on these instances; the bottom main
 * rebar leader is white and the other seven are light blue.
 */
using System.Drawing;

namespace NorreLia.Application.Setting
{
    public abstract class BeamLeader : SettingLeader
    {
        /// <summary>
        /// Overwritten by each subclass below, because derived constructor bodies run after this
        /// one.
        /// </summary>
        public BeamLeader() => this.Color = Color.FromArgb(255, 165, 98);
    }

    public sealed class BeamTopMainRebarLeader : BeamLeader
    {
        public BeamTopMainRebarLeader() => this.Color = Color.FromArgb(185, 210, 255);
        public override string Display => "Beam Top Main Rebar Leader";
    }

    public sealed class BeamBottomMainRebarLeader : BeamLeader
    {
        /// <summary>
        /// The only leader here set to white instead of the shared light blue.
        /// </summary>
        public BeamBottomMainRebarLeader() => this.Color = Color.White;
        public override string Display => "Beam Bottom Main Rebar Leader";
    }

    public sealed class BeamBottomAdditioanRebarLeader : BeamLeader
    {
        public BeamBottomAdditioanRebarLeader() => this.Color = Color.FromArgb(185, 210, 255);
        public override string Display => "Beam Bottom Additioan Rebar Leader";
    }

    public sealed class BeamTopAdditioanRebarLeader : BeamLeader
    {
        public BeamTopAdditioanRebarLeader() => this.Color = Color.FromArgb(185, 210, 255);
        public override string Display => "Beam Top Additioan Rebar Leader";
    }

    public sealed class BeamTopMiddleRebarLeader : BeamLeader
    {
        public BeamTopMiddleRebarLeader() => this.Color = Color.FromArgb(185, 210, 255);
        public override string Display => "Beam Top Middle Rebar Leader";
    }

    public sealed class BeamBottomMiddleRebarLeader : BeamLeader
    {
        public BeamBottomMiddleRebarLeader() => this.Color = Color.FromArgb(185, 210, 255);
        public override string Display => "Beam Bottom Middle Rebar Leader";
    }

    public sealed class BeamWebRebarLeader : BeamLeader
    {
        public BeamWebRebarLeader() => this.Color = Color.FromArgb(185, 210, 255);
        public override string Display => "Beam Web Rebar Leader";
    }

    public sealed class BeamTorRebarLeader : BeamLeader
    {
        public BeamTorRebarLeader() => this.Color = Color.FromArgb(185, 210, 255);
        public override string Display => "Beam Torsional Rebar Leader";
    }
}
