/*
 * Four sealed main-rebar setting kinds for beams: bottom and top main bars, torsional rebar and
 * web rebar. All derive from BeamMainRebar, hold no extra state and override only Display with a
 * constant label, so code holding a BeamMainRebar reference gets each kind's label through virtual
 * dispatch.
 */
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class BeamMainbarBot : BeamMainRebar
    {
        public BeamMainbarBot()
        {
                
        }
        public override string Display
        {
            get
            {
                return "Beam Mainbar Bottom";
            }
        }
    }
    public sealed class BeamTorRebar : BeamMainRebar
    {
        public BeamTorRebar()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Torsional Rebar";
            }
        }
    }
    public sealed class BeamWebRebar : BeamMainRebar
    {
        public BeamWebRebar()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Web Rebar";
            }
        }
    }
    public sealed class BeamMainbarTop : BeamMainRebar
    {
        public BeamMainbarTop()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Mainbar Top";
            }
        }
    }
}
