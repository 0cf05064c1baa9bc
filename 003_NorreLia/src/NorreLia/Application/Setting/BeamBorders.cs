/*
 * Five sealed border setting kinds for beam drawings: beam-to-beam, left, right, bottom and top.
 * All derive from BeamBorder, add no state and override only Display with a constant label, so the
 * runtime type alone separates one border kind from another.
 */
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class BeamToBeamBorder : BeamBorder
    {
        public BeamToBeamBorder()
        {

        }
        /// <summary>
        /// Display is an override, so the label is also reached through a BeamBorder reference by
        /// virtual dispatch.
        /// </summary>
        public override string Display
        {
            get
            {
                return "Beam To Beam Border";
            }
        }
    }
    public sealed class BeamBorderLeft : BeamBorder
    {
        public BeamBorderLeft()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Left Border";
            }
        }
    }
    public sealed class BeamBorderRight : BeamBorder
    {
        public BeamBorderRight()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Right Border";
            }
        }
    }
    public sealed class BeamBorderBot : BeamBorder
    {
        public BeamBorderBot()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Border bottom";
            }
        }
    }
    public sealed class BeamBorderTop : BeamBorder
    {
        public BeamBorderTop()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Border Top";
            }
        }
    }
}
