/*
 * A design code whose extension length is 40 times the bar diameter and bending length 16 times,
 * so diameter 12 gives 480 and 192.
 */
using NorreLia.Common.Database;


namespace NorreLia.Core.ModelingTools
{
    public class ACI : DesignCode
    {
        public override string Title
        {
            get
            {
                return "Sample Code";
            }
        }

        public override double ExtensionLength(double diameter)
        {
            return 40 * diameter;
        }

        public override double BendingLength(double diameter)
        {
            return 16 * diameter;
        }
    }
}
