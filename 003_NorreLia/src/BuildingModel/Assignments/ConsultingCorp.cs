/*
 * Holds settable string values in four discipline groups (Arch, Civil, Electrical, Mechanical) of
 * five fields each, plus Investor and Controller. Every property starts as null and nothing here
 * validates or links them, so callers must treat an unset value as null rather than empty.
 */
namespace BuildingModel.Assignments
{
    public class ConsultingCorp
    {
        #region Properties

        /// <summary>
        /// Each discipline group repeats the same five fields in the same order, differing only by
        /// suffix.
        /// </summary>
        public string ShomareMojavezArch { get; set; } = null;

        public string MasoleDaftarArch { get; set; } = null;

        public string ShomareParvaneMasoleDaftarArch { get; set; } = null;

        public string NameTarahArch { get; set; } = null;

        public string ShomareParvaneTarahArch { get; set; } = null;


        public string ShomareMojavezCivil { get; set; } = null;

        public string MasoleDaftarCivil { get; set; } = null;

        public string ShomareParvaneMasoleDaftarCivil { get; set; } = null;

        public string NameTarahCivil { get; set; } = null;

        public string ShomareParvaneTarahCivil { get; set; } = null;


        public string ShomareMojavezElectrical { get; set; } = null;

        public string MasoleDaftarElectrical { get; set; } = null;

        public string ShomareParvaneMasoleDaftarElectrical { get; set; } = null;

        public string NameTarahElectrical { get; set; } = null;

        public string ShomareParvaneTarahElectrical { get; set; } = null;


        public string ShomareMojavezMechanical { get; set; } = null;

        public string MasoleDaftarMechanical { get; set; } = null;

        public string ShomareParvaneMasoleDaftarMechanical { get; set; } = null;

        public string NameTarahMechanical { get; set; } = null;

        public string ShomareParvaneTarahMechanical { get; set; } = null;


        /// <summary>
        /// Investor and Controller stand outside the discipline groups, one value each per
        /// instance.
        /// </summary>
        public string Investor { get; set; } = null;

        public string Controller { get; set; } = null;

        #endregion
    }
}
