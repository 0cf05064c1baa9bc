/*
 * Setting is a mutable set of public project settings: the structural system and infill per
 * direction, climate and exposure, building usage, foundation weight, report fonts and chapter
 * switches, project participants, paths to exported model, summary and database files, and
 * irregularity flags. It has no validation.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BuildingModel.Tools
{
    public class Setting
    {
        public eSystemType SystemX, SystemY;
        public bool InfillX, InfillY;
        public eClimate Climate;
        public eEnvironmentCondition EnviromentalCondition;
        public eBuildingUsageType BuildingUsageType;
        public double FoundationWeight;
        public FontStyle PersianCaptionFontStyle, PersianTextFontStyle, EnglishTextFontStyle;
        public double PersianCaptionFontSize, PersianTextFontSize, EnglishTextFontSize;
        public bool ShowChapter1, ShowChapter2, ShowChapter3, ShowChapter4;
        /// <summary>
        /// City starts with a fixed non-empty default, while the other strings declared here stay
        /// null until assigned.
        /// </summary>
        public string City = "آذربایجان شرقی", Address, Investor, TechnicalController, StructuralDesigner, ArchitecturalDesigner, MechanicalDesigner, ElectricalDesigner;
        public string E2K100Path, MDB100Path, SummaryReport100Path, F2K100Path, MDB25Path, MDB50Path, E2KDriftPath, MDBDriftPath, MDBPeriodPath;
        public bool Initialized;
        public string BaseStory;
        public bool HasPent;
        public double RhoFactor;
        public bool PlanA, PlanB, PlanC, PlanD, PlanE, HeightMass, HeightStiffness, HeightResistance, HeightGeometry, HeightSystemCut;
        public string Version;
        public string SQLitePath;

        [MethodImpl(MethodImplOptions.NoInlining)] public Setting()
        {
            // All three text roles start in the regular style at size 18, so the report has usable
            // fonts before any font is chosen.
            PersianCaptionFontStyle = PersianTextFontStyle = EnglishTextFontStyle = FontStyle.Regular;
            PersianCaptionFontSize = PersianTextFontSize = EnglishTextFontSize = 18;
        }
    }

}
