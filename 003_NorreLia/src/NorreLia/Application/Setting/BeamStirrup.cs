/*
 * Setting kinds for beam stirrup drawing. The stirrup border, dimension and arrow lines and the
 * stirrup rectangle derive from BeamStirrupLine, the crosstie derives from BeamStirrupShape, and
 * the continuous line derives from BeamBorder. None adds state; each overrides only Display with a
 * constant label, so the chosen base class decides which group of settings a kind joins.
 */
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Although it sits beside the stirrup kinds, it derives from BeamBorder, so code that selects
    /// BeamBorder instances includes it together with the border kinds.
    /// </summary>
    public sealed class BeamContinuousLine : BeamBorder
    {
        public BeamContinuousLine()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Continuous Line";
            }
        }
    }
    public sealed class BeamStirrupLineSym : BeamStirrupLine
    {
        public BeamStirrupLineSym()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Stirrup Border Line";
            }
        }
    }
    public sealed class BeamStirrupLineDim : BeamStirrupLine
    {
        public BeamStirrupLineDim()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Stirrup Dimention Line";
            }
        }
    }
    public sealed class BeamStirrupLineTik : BeamStirrupLine
    {
        public BeamStirrupLineTik()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Stirrup Dimention Arrow";
            }
        }
    }
    public sealed class BeamStirrupRectangle : BeamStirrupLine
    {
        public BeamStirrupRectangle()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Stirrup Rectangle";
            }
        }
    }
    /// <summary>
    /// The only kind here on BeamStirrupShape rather than BeamStirrupLine, so a type test for
    /// stirrup lines does not match it.
    /// </summary>
    public sealed class BeamStirrupCrosstie : BeamStirrupShape
    {
        public BeamStirrupCrosstie()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Stirrup Crosstie";
            }
        }
    }
}
