using System.Collections.Generic;
using System.Linq;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// About box of the product: its name, the library's version and the lines the Lisp caller
    /// hands over (SPIDERAbout and Saze90About, one for each product variant).
    /// </summary>
    public class AboutForm : Form
    {
        private System.Windows.Forms.Label lbl_Product;
        private System.Windows.Forms.Label lbl_Version;
        private System.Windows.Forms.Label lbl_Arguments;
        private ButtonOK buttonOK1;

        public AboutForm(IEnumerable<object> arguments)
        {
            DictionaryKey = "About";
            InitializeComponent();
            lbl_Product.Text = NorreLia.Application.Valdanex.ProductName.GetStringValue();
            lbl_Version.Text = "Version " + typeof(AboutForm).Assembly.GetName().Version;
            // Nested lists from Lisp come as lists of objects; each argument is one line.
            lbl_Arguments.Text = arguments == null ? string.Empty
                : string.Join(System.Environment.NewLine, arguments.Select(a => a is IEnumerable<object> l ? string.Join(" ", l) : a?.ToString()));
        }

        private void InitializeComponent()
        {
            this.lbl_Product = new System.Windows.Forms.Label { AutoSize = true, Location = new System.Drawing.Point(12, 12), Name = "lbl_Product", Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold) };
            this.lbl_Version = new System.Windows.Forms.Label { AutoSize = true, Location = new System.Drawing.Point(12, 40), Name = "lbl_Version" };
            this.lbl_Arguments = new System.Windows.Forms.Label { Location = new System.Drawing.Point(12, 64), Size = new System.Drawing.Size(336, 80), Name = "lbl_Arguments" };
            this.buttonOK1 = new ButtonOK { Location = new System.Drawing.Point(273, 152), Name = "buttonOK1" };
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(360, 187);
            this.Controls.Add(this.lbl_Product);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.lbl_Arguments);
            this.Controls.Add(this.buttonOK1);
            this.Name = "AboutForm";
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
