/*
 * Two sealed polyline setting kinds, one for the beam key plan and one for its key beam; both
 * derive from SettingPolyline and differ only in their fixed Display label.
 */
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class BeamKeyPlan : SettingPolyline
    {
        public BeamKeyPlan()
        {
        }
        public override string Display
        {
            get
            {
                return "Beams Key-Plan";
            }
        }
    }
    public sealed class BeamKeyPlanKey : SettingPolyline
    {
        public BeamKeyPlanKey()
        {

        }
        public override string Display
        {
            get
            {
                return "Beams Key-Plan Key Beam";
            }
        }
    }
}
