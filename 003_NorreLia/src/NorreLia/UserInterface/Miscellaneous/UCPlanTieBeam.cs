/*
 * A tie-beam settings panel with three editable range limits in metres and three tie counts. Each
 * editable limit copies its value into a disabled box that has Bind set to false. The first two
 * limits become the "From" values of the next rows, and the third becomes the "Greater than" value
 * of the open-ended last row. This way each row starts where the previous one ends.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCPlanTieBeam : UCBase
    {
        public UCPlanTieBeam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Typing 3 here makes the second row read "From 3".
        /// </summary>
        private void dbl_tless1_TextChanged(object sender, EventArgs e)
        {
            dbl_tless12.Value = dbl_tless1.Value;
        }

        private void dbl_tless2_TextChanged(object sender, EventArgs e)
        {
            dbl_tless22.Value = dbl_tless2.Value;
        }

        /// <summary>
        /// The last limit becomes the lower bound of the open-ended row, so 8 here shows "Greater
        /// than 8".
        /// </summary>
        private void dbl_tless3_TextChanged(object sender, EventArgs e)
        {
            dbl_tless4.Value = dbl_tless3.Value;
        }

        #region Designer

        System.Windows.Forms.GroupBox groupBox19;
        DoubleBox dbl_tless4;
        DoubleBox dbl_tless3;
        DoubleBox dbl_tless22;
        DoubleBox dbl_tless2;
        DoubleBox dbl_tless12;
        DoubleBox dbl_tless1;
        System.Windows.Forms.Label Label29;
        IntBox int_tinm3;
        System.Windows.Forms.Label Label30;
        IntBox int_tinm2;
        System.Windows.Forms.Label Label31;
        IntBox int_tinm1;
        System.Windows.Forms.Label Label43;
        System.Windows.Forms.Label Label32;
        System.Windows.Forms.Label Label41;
        System.Windows.Forms.Label Label34;
        System.Windows.Forms.Label Label42;
        System.Windows.Forms.Label Label33;
        System.Windows.Forms.Label Label37;
        System.Windows.Forms.Label Label36;
        System.Windows.Forms.Label Label38;
        System.Windows.Forms.Label Label35;
        System.Windows.Forms.Label Label39;
        System.Windows.Forms.Label Label40;
        #endregion
    }
}
