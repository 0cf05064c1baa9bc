/*
 * Holds the plan-layout panel's control fields, grouped as the designer lays them out: columns,
 * beams, joists and a preview picture.
 */
using System.Windows.Forms;


namespace NorreLia.UserInterface.Miscellaneous
{
        public partial class UCPlanLayout : UCBase
        {
                /// <summary>
                /// The preview image that ShowImage replaces on OnRun and on every column checkbox
                /// change.
                /// </summary>
                private System.Windows.Forms.PictureBox pictureBox1;

                System.Windows.Forms.GroupBox groupBox23;
                System.Windows.Forms.PictureBox pictureBox7;
                DoubleBox dbl_jst_size;
                System.Windows.Forms.Label Label46;

                System.Windows.Forms.GroupBox groupBox22;
                DoubleBox dbl_bm_size;
                RadioButton rdo_incbm2;
                RadioButton rdo_incbm1;

                System.Windows.Forms.GroupBox groupBox21;
                CheckBox chk_drawcolumntypes;
                DoubleBox dbl_col_size;
                RadioButton rdo_inccol2;
                RadioButton rdo_inccol1;
                /// <summary>
                /// ShowImage reads its Value to decide whether the dimension overlay is added.
                /// </summary>
                CheckBox chk_axe_col_size;
                System.Windows.Forms.GroupBox groupBox1;
        }

}
