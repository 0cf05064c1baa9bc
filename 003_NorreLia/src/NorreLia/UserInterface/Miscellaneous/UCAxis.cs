/*
 * Sets up a panel for axis options when it becomes ready. It enables or disables the axis mode
 * radio group from the "disable_axe_mode" parameter, fills the line type list from
 * "AcadLineTypes", and names the second radio after the product.
 */
using NorreLia.Data;
using System.Windows.Forms;
using System.Collections.Generic;
 
namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCAxis : UCBase
    {
        internal List<string> LineTypes = new List<string>();
        public UCAxis() : base()
        {
            InitializeComponent();
        }
        public override void OnReady()
        {
            // The stored value must be a boxed int or the cast throws. Only 1 disables the group;
            // 0 or any other number enables it.
            int disable = (int)this.Parameters["disable_axe_mode"];
            if (disable == 1) axe_mode.Enabled = false;
            else axe_mode.Enabled = true;
            base.OnReady();
            cmb_tarltnm.Values.AddRange((this.Parameters["AcadLineTypes"] as Values).ToArray());
            rdo_current_axe_mode2.Text = Application.Valdanex.ProductName.GetStringValue() + " Axis";

        }
        public override void OnRun()
        {
            base.OnRun();
        }
        public override void OnStart()
        {
            base.OnStart();
        }
    }
}
