using System.Collections.Generic;
using System.Linq;
using NorreLia.Application;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// About box of the SPIDER product; Arguments are the lines the Lisp caller passes.
    /// </summary>
    public static class SPIDERAbout
    {
        public static List<object> Arguments;

        public static void Command()
        {
            new ProductAboutForm(Products.SPIDER, Arguments).Open();
        }
    }

    /// <summary>
    /// About box of the VALDANEX product; Arguments are the lines the Lisp caller passes.
    /// </summary>
    public static class Saze90About
    {
        public static List<object> Arguments;

        public static void Command()
        {
            new ProductAboutForm(Products.VALDANEX, Arguments).Open();
        }
    }

    /// <summary>
    /// Shows the product name, the version of this assembly and the caller's lines.
    /// </summary>
    internal class ProductAboutForm : Form
    {
        private System.Windows.Forms.Label lblText;
        private ButtonOK buttonOK1;

        public ProductAboutForm(Products product, List<object> arguments)
        {
            DictionaryKey = product.GetStringValue() + "_About";
            InitializeComponent();
            string name = product.GetStringValue();
            Text = "About " + name;
            var lines = new List<string> { name, "Version " + typeof(ProductAboutForm).Assembly.GetName().Version };
            if (arguments != null)
                lines.AddRange(arguments.Select(a => a == null ? "" : a.ToString()));
            lblText.Text = string.Join(System.Environment.NewLine, lines);
        }

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.buttonOK1 = new ButtonOK();
            this.SuspendLayout();
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(296, 110);
            this.buttonOK1.Location = new System.Drawing.Point(233, 128);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 163);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.buttonOK1);
            this.Name = "ProductAboutForm";
            this.ResumeLayout(false);
        }
    }
}
