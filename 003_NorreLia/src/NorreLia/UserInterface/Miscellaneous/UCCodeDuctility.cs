/*
 * Panel for choosing a design code and a ductility level. CodeChanged carries Options.SelectedCode
 * to listeners once when the panel runs and again each time the code list selection changes.
 * Clicking the High or Intermediate ductility radio writes preset values into the shared
 * Parameters. For the SPIDER product it also shows the contact label and link.
 */
using NorreLia.Data;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using NorreLia.Civil;
 
namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCCodeDuctility : UCBase
    {
        public event Action<Object, Codes> CodeChanged;
        public UCCodeDuctility() : base()
        {
            InitializeComponent();
        }
        public override void OnReady()
        {
            base.OnReady();
            cmb_tog_code.Values.AddRange(Assistant.CodeNames);
            if (NorreLia.Application.Valdanex.ProductName == Application.Products.SPIDER)
            {
                lbl_IncludeCode.Visible = true;
                lbl_ContactUs.Visible = true;
            }
        }
        public override void OnRun()
        {
            base.OnRun();
            // Raising the event here gives listeners the current code at start, even if the user
            // never touches the list.
            OnCodeChanged(Options.SelectedCode);
        }
        private void cmb_tog_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The code passed on comes from Options.SelectedCode, not from the combo's selected
            // item.
            Codes c = Options.SelectedCode;
            OnCodeChanged(c);
        }

        private void duchi_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdo_duchi_Click(object sender, EventArgs e)
        {
            this.Parameters["ovl_posi"] = 50;
            this.Parameters["kam_hei"] = 10;
            this.Parameters["autooverlap"] = true;
        }

        private void rdo_ducint_Click(object sender, EventArgs e)
        {
            // autooverlap is left as it was, so clicking High and then Intermediate keeps it true.
            this.Parameters["ovl_posi"] = 0;
            this.Parameters["kam_hei"] = 30;
        }

        private void lbl_ContactUs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.vendor.example/contact");
        }

        protected virtual void OnCodeChanged(Codes e)
        {
            // With no subscribers the null-conditional call does nothing.
            CodeChanged?.Invoke(this, e);
        }
    }
}
