using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// The images of the forms and reports, read from Resource.resx by name.
    /// </summary>
    internal class Resource
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("NorreLia.UserInterface.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap ABA_20_4_2_2_4
        {
            get { return (Bitmap)ResourceManager.GetObject("ABA_20_4_2_2_4", resourceCulture); }
        }

        internal static Bitmap ABA_20_5_2_3_11
        {
            get { return (Bitmap)ResourceManager.GetObject("ABA_20_5_2_3_11", resourceCulture); }
        }

        internal static Bitmap ABA_20_5_2_3_4
        {
            get { return (Bitmap)ResourceManager.GetObject("ABA_20_5_2_3_4", resourceCulture); }
        }

        internal static Bitmap ABA_8_4_3_4
        {
            get { return (Bitmap)ResourceManager.GetObject("ABA_8_4_3_4", resourceCulture); }
        }

        internal static Bitmap ACI02_21_12_5_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI02_21_12_5_2", resourceCulture); }
        }

        internal static Bitmap ACI02_21_4_4_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI02_21_4_4_2", resourceCulture); }
        }

        internal static Bitmap ACI02_21_4_4_6
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI02_21_4_4_6", resourceCulture); }
        }

        internal static Bitmap ACI02_7_10_5_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI02_7_10_5_2", resourceCulture); }
        }

        internal static Bitmap ACI05_21_12_5_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI05_21_12_5_2", resourceCulture); }
        }

        internal static Bitmap ACI05_21_4_4_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI05_21_4_4_2", resourceCulture); }
        }

        internal static Bitmap ACI05_21_4_4_6
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI05_21_4_4_6", resourceCulture); }
        }

        internal static Bitmap ACI05_7_10_5_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI05_7_10_5_2", resourceCulture); }
        }

        internal static Bitmap ACI08_21_3_5_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI08_21_3_5_2", resourceCulture); }
        }

        internal static Bitmap ACI08_21_6_4_3
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI08_21_6_4_3", resourceCulture); }
        }

        internal static Bitmap ACI08_21_6_4_5
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI08_21_6_4_5", resourceCulture); }
        }

        internal static Bitmap ACI08_7_10_5_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI08_7_10_5_2", resourceCulture); }
        }

        internal static Bitmap ACI19_18_4_3_3
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI19_18_4_3_3", resourceCulture); }
        }

        internal static Bitmap ACI19_18_4_3_5
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI19_18_4_3_5", resourceCulture); }
        }

        internal static Bitmap ACI19_18_7_5_3
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI19_18_7_5_3", resourceCulture); }
        }

        internal static Bitmap ACI19_18_7_5_5
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI19_18_7_5_5", resourceCulture); }
        }

        internal static Bitmap ACI19_25_7_2_1b
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI19_25_7_2_1b", resourceCulture); }
        }

        internal static Bitmap ACI95_21_4_4_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI95_21_4_4_2", resourceCulture); }
        }

        internal static Bitmap ACI95_21_4_4_6
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI95_21_4_4_6", resourceCulture); }
        }

        internal static Bitmap ACI95_21_8_5_1
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI95_21_8_5_1", resourceCulture); }
        }

        internal static Bitmap ACI95_7_10_5_2
        {
            get { return (Bitmap)ResourceManager.GetObject("ACI95_7_10_5_2", resourceCulture); }
        }

        internal static Bitmap AvAtCode
        {
            get { return (Bitmap)ResourceManager.GetObject("AvAtCode", resourceCulture); }
        }

        internal static Bitmap AvAtCode_9th
        {
            get { return (Bitmap)ResourceManager.GetObject("AvAtCode_9th", resourceCulture); }
        }

        internal static Bitmap AvAtCode_ACI08
        {
            get { return (Bitmap)ResourceManager.GetObject("AvAtCode_ACI08", resourceCulture); }
        }

        internal static Bitmap AvCode
        {
            get { return (Bitmap)ResourceManager.GetObject("AvCode", resourceCulture); }
        }

        internal static Bitmap AvCode_ACI08
        {
            get { return (Bitmap)ResourceManager.GetObject("AvCode_ACI08", resourceCulture); }
        }

        internal static Bitmap Bars1
        {
            get { return (Bitmap)ResourceManager.GetObject("Bars1", resourceCulture); }
        }

        internal static Bitmap ColHighCond
        {
            get { return (Bitmap)ResourceManager.GetObject("ColHighCond", resourceCulture); }
        }

        internal static Bitmap ColHighFormul1
        {
            get { return (Bitmap)ResourceManager.GetObject("ColHighFormul1", resourceCulture); }
        }

        internal static Bitmap ColHighFormul2
        {
            get { return (Bitmap)ResourceManager.GetObject("ColHighFormul2", resourceCulture); }
        }

        internal static Bitmap ColHighFormul3
        {
            get { return (Bitmap)ResourceManager.GetObject("ColHighFormul3", resourceCulture); }
        }

        internal static Bitmap ColInterCond
        {
            get { return (Bitmap)ResourceManager.GetObject("ColInterCond", resourceCulture); }
        }

        internal static Bitmap ColSpiralFormulHigh
        {
            get { return (Bitmap)ResourceManager.GetObject("ColSpiralFormulHigh", resourceCulture); }
        }

        internal static Bitmap ColSpiralFormulHigh2
        {
            get { return (Bitmap)ResourceManager.GetObject("ColSpiralFormulHigh2", resourceCulture); }
        }

        internal static Bitmap ColSpiralFormulInter
        {
            get { return (Bitmap)ResourceManager.GetObject("ColSpiralFormulInter", resourceCulture); }
        }

        internal static Bitmap ColStirrup
        {
            get { return (Bitmap)ResourceManager.GetObject("ColStirrup", resourceCulture); }
        }

        internal static Bitmap ColVsOutput
        {
            get { return (Bitmap)ResourceManager.GetObject("ColVsOutput", resourceCulture); }
        }

        internal static Bitmap EndBeam
        {
            get { return (Bitmap)ResourceManager.GetObject("EndBeam", resourceCulture); }
        }

        internal static Bitmap EndEndHanger
        {
            get { return (Bitmap)ResourceManager.GetObject("EndEndHanger", resourceCulture); }
        }

        internal static Bitmap EndSideHanger
        {
            get { return (Bitmap)ResourceManager.GetObject("EndSideHanger", resourceCulture); }
        }

        internal static Bitmap FirstBeam
        {
            get { return (Bitmap)ResourceManager.GetObject("FirstBeam", resourceCulture); }
        }

        internal static Bitmap FirstEndHanger
        {
            get { return (Bitmap)ResourceManager.GetObject("FirstEndHanger", resourceCulture); }
        }

        internal static Bitmap FirstSideHanger
        {
            get { return (Bitmap)ResourceManager.GetObject("FirstSideHanger", resourceCulture); }
        }

        internal static Bitmap Length
        {
            get { return (Bitmap)ResourceManager.GetObject("Length", resourceCulture); }
        }

        internal static Bitmap Lock1
        {
            get { return (Bitmap)ResourceManager.GetObject("Lock1", resourceCulture); }
        }

        internal static Bitmap OnFoundation
        {
            get { return (Bitmap)ResourceManager.GetObject("OnFoundation", resourceCulture); }
        }

        internal static Bitmap ShearTorsionCondition
        {
            get { return (Bitmap)ResourceManager.GetObject("ShearTorsionCondition", resourceCulture); }
        }

        internal static Bitmap Shear_Condition
        {
            get { return (Bitmap)ResourceManager.GetObject("Shear_Condition", resourceCulture); }
        }

        internal static Bitmap Torsion_condition
        {
            get { return (Bitmap)ResourceManager.GetObject("Torsion_condition", resourceCulture); }
        }

        internal static Bitmap _9th99_9_20_5_3_3_3
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th99_9_20_5_3_3_3", resourceCulture); }
        }

        internal static Bitmap _9th99_9_20_5_3_3_4
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th99_9_20_5_3_3_4", resourceCulture); }
        }

        internal static Bitmap _9th99_9_20_6_3_3_3
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th99_9_20_6_3_3_3", resourceCulture); }
        }

        internal static Bitmap _9th99_9_20_6_3_3_6
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th99_9_20_6_3_3_6", resourceCulture); }
        }

        internal static Bitmap _9th99_9_21_6_2_1
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th99_9_21_6_2_1", resourceCulture); }
        }

        internal static Bitmap _9th_9_15_12_4
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th_9_15_12_4", resourceCulture); }
        }

        internal static Bitmap _9th_9_23_3_2_2_4
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th_9_23_3_2_2_4", resourceCulture); }
        }

        internal static Bitmap _9th_9_23_4_2_3_11
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th_9_23_4_2_3_11", resourceCulture); }
        }

        internal static Bitmap _9th_9_23_4_2_3_4
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th_9_23_4_2_3_4", resourceCulture); }
        }

        internal static Bitmap _9th_ColSpiralFormulHigh
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th_ColSpiralFormulHigh", resourceCulture); }
        }

        internal static Bitmap _9th_ColSpiralFormulInter
        {
            get { return (Bitmap)ResourceManager.GetObject("_9th_ColSpiralFormulInter", resourceCulture); }
        }

        internal static Bitmap asmin1
        {
            get { return (Bitmap)ResourceManager.GetObject("asmin1", resourceCulture); }
        }

        internal static Bitmap axe_above
        {
            get { return (Bitmap)ResourceManager.GetObject("axe_above", resourceCulture); }
        }

        internal static Bitmap axe_conc
        {
            get { return (Bitmap)ResourceManager.GetObject("axe_conc", resourceCulture); }
        }

        internal static Bitmap axe_conc_dash
        {
            get { return (Bitmap)ResourceManager.GetObject("axe_conc_dash", resourceCulture); }
        }

        internal static Bitmap axe_conc_dot
        {
            get { return (Bitmap)ResourceManager.GetObject("axe_conc_dot", resourceCulture); }
        }

        internal static Bitmap axe_one
        {
            get { return (Bitmap)ResourceManager.GetObject("axe_one", resourceCulture); }
        }

        internal static Bitmap colCheckPu
        {
            get { return (Bitmap)ResourceManager.GetObject("colCheckPu", resourceCulture); }
        }

        internal static Bitmap column1
        {
            get { return (Bitmap)ResourceManager.GetObject("column1", resourceCulture); }
        }

        internal static Bitmap column_ovpos
        {
            get { return (Bitmap)ResourceManager.GetObject("column_ovpos", resourceCulture); }
        }

        internal static Bitmap plan
        {
            get { return (Bitmap)ResourceManager.GetObject("plan", resourceCulture); }
        }

        internal static Bitmap planwithcoltype
        {
            get { return (Bitmap)ResourceManager.GetObject("planwithcoltype", resourceCulture); }
        }

        internal static Bitmap planwithdim
        {
            get { return (Bitmap)ResourceManager.GetObject("planwithdim", resourceCulture); }
        }

        internal static Bitmap s2h
        {
            get { return (Bitmap)ResourceManager.GetObject("s2h", resourceCulture); }
        }

        internal static Bitmap sMid
        {
            get { return (Bitmap)ResourceManager.GetObject("sMid", resourceCulture); }
        }

        internal static Bitmap sOverlap
        {
            get { return (Bitmap)ResourceManager.GetObject("sOverlap", resourceCulture); }
        }

        internal static Bitmap secAnsi
        {
            get { return (Bitmap)ResourceManager.GetObject("secAnsi", resourceCulture); }
        }

        internal static Bitmap secBzoneTie
        {
            get { return (Bitmap)ResourceManager.GetObject("secBzoneTie", resourceCulture); }
        }

        internal static Bitmap secDrawCrosstie
        {
            get { return (Bitmap)ResourceManager.GetObject("secDrawCrosstie", resourceCulture); }
        }

        internal static Bitmap secSolid
        {
            get { return (Bitmap)ResourceManager.GetObject("secSolid", resourceCulture); }
        }

        internal static Bitmap wall_3d
        {
            get { return (Bitmap)ResourceManager.GetObject("wall_3d", resourceCulture); }
        }

        internal static Bitmap wall_3d1
        {
            get { return (Bitmap)ResourceManager.GetObject("wall_3d1", resourceCulture); }
        }
    }
}
