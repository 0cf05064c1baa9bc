/*
 * Four sealed setting kinds for added beam rebar, split by place (middle span or support) and face
 * (top or bottom). Each derives from BeamAddRebar, has an empty constructor and differs from the
 * others only in the fixed label its Display override returns.
 */
using NorreLia.Data;
using System;

namespace NorreLia.Application.Setting
{
    public sealed class BeamMiddleSpanRebarBot : BeamAddRebar
    {
        public BeamMiddleSpanRebarBot()
        {

        }
        /// <summary>
        /// Returns a constant literal, so every instance of a kind reports the same label; this
        /// override is the only member that tells the four classes apart.
        /// </summary>
        public override string Display
        {
            get
            {
                return "Beam Middle Span Rebar Bottom";
            }
        }
    }
    public sealed class BeamMiddleSpanRebarTop : BeamAddRebar
    {
        public BeamMiddleSpanRebarTop()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Middle Span Rebar Top";
            }
        }
    }
    public sealed class BeamSupportRebarBot : BeamAddRebar
    {
        public BeamSupportRebarBot()
        {
                
        }
        public override string Display
        {
            get
            {
                return "Beam Support Rebar Bottom";
            }
        }
    }
    public sealed class BeamSupportRebarTop : BeamAddRebar
    {
        public BeamSupportRebarTop()
        {
                
        }
        public override string Display
        {
            get
            {
                return "Beam Support Rebar Top";
            }
        }
    }
}
