/*
 * Defines a wizard page on which the user picks a display quality, wireframe or shaded, from two
 * radio buttons in a group box. The constructor builds and places these controls once through
 * DefineVisualStyles. When the wizard validates the page, OnChecked shows a warning and refuses to
 * continue unless one button's Value is true. Otherwise it leaves the decision to the base page's
 * check. Next gives the ColumnDesign page, looked up through StartupPages, as the step that
 * follows.
 */
using System;

using System.Drawing;

using NorreLia.UserInterface;
using PageStrings;

namespace NorreLia.UserInterface
{
    internal class ColumnDesignMode : NorreLia.UserInterface.WizardPage
    {
        public ColumnDesignMode()
        {
            DefineVisualStyles();
        }

        private NorreLia.UserInterface.Label lbQuality;
        private NorreLia.UserInterface.RadioButton rbWireframe;
        private NorreLia.UserInterface.RadioButton rbShaded;
        private DockedGroupBoxUi.DockedGroupBox gbQuality;

        /// <summary>
        /// The key for the following page comes from StartupPages for the ColumnDesign type, not
        /// from a literal string.
        /// </summary>
        public override string Next
        {
            get
            {
                return StartupPages.Get<ColumnDesign>();
            }
        }

        /// <summary>
        /// If neither radio button's Value is true, the method warns the user and returns false, so
        /// validation stops here. Only when one button is chosen does the base page's check decide
        /// the result.
        /// </summary>
        public override bool OnChecked()
        {
            if (!rbWireframe.Value && !rbShaded.Value)
            {
                MessageBox.Warning(Sentences.NoSelectedQuality);
                return false;
            }
            else
                return base.OnChecked();
        }

        private void End_Click(object sender, EventArgs e)
        {
            DialogResult resultado = MessageBox.Question(Sentences.CancelOperation, MessageBoxButtons.OKCancel);

            if (resultado == DialogResult.OK)
            {
                Wizard.GoNext();
            }
        }

        private void DefineVisualStyles()
        {
            this.gbQuality = new DockedGroupBoxUi.DockedGroupBox();
            this.rbWireframe = new NorreLia.UserInterface.RadioButton();
            this.rbShaded = new NorreLia.UserInterface.RadioButton();
            this.lbQuality = new NorreLia.UserInterface.Label();
            // Layout of the group box and of the page is suspended while the children are added
            // and configured, and resumed at the end. This makes the controls lay out once, not
            // after each property change.
            this.gbQuality.SuspendLayout();
            this.SuspendLayout();

            this.gbQuality.Controls.Add(this.rbWireframe);
            this.gbQuality.Controls.Add(this.rbShaded);
            this.gbQuality.Controls.Add(this.lbQuality);
            this.gbQuality.Text = Sentences.ShowQuality;

            this.rbWireframe.AllowNull = true;
            this.rbWireframe.AutoSize = true;
            this.rbWireframe.Location = new Point(57, 48);
            this.rbWireframe.Name = "RWireframe";
            this.rbWireframe.Size = new Size(38, 17);
            this.rbWireframe.TabIndex = 11;
            this.rbWireframe.TabStop = true;
            this.rbWireframe.Text = Sentences.ShowWireframe;
            this.rbWireframe.UseVisualStyleBackColor = true;

            this.rbShaded.AllowNull = true;
            this.rbShaded.AutoSize = true;
            // The shaded button sits on the left at x 9 and the wireframe button to its right at x
            // 57. Tab indices 10 then 11 follow that left-to-right order, not the order in which
            // the buttons were added.
            this.rbShaded.Location = new Point(9, 48);
            this.rbShaded.Name = "RShaded";
            this.rbShaded.Size = new Size(42, 17);
            this.rbShaded.TabIndex = 10;
            this.rbShaded.TabStop = true;
            this.rbShaded.Text = Sentences.ShowShaded;
            this.rbShaded.UseVisualStyleBackColor = true;

            lbQuality.AutoSize = true;
            lbQuality.Location = new System.Drawing.Point(6, 22);
            lbQuality.Name = "label8";
            lbQuality.Size = new Size(240, 13);
            lbQuality.Text = Sentences.ShowSelected;

            this.Controls.Add(this.gbQuality);
            // The group box resumes and performs its layout before the page resumes. This places
            // its three children before the page arranges the box itself.
            this.gbQuality.ResumeLayout(false);
            this.gbQuality.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
