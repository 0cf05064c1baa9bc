/*
 * Wizard page that asks which kind of entity conversion to run: pipe, oval duct, pipe chain or
 * dove line. Each time the page becomes current, it enables only the choices whose wizard
 * parameter, keyed by the matching commandType name, is true, and it clears any choice that is
 * disabled. Moving on is blocked until at least one choice is selected, and then the base page's
 * own check decides.
 */
using System;

using NorreLia.UserInterface;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using AcGe = Autodesk.AutoCAD.Geometry;
using AcCm = Autodesk.AutoCAD.Colors;
using AcBr = Autodesk.AutoCAD.BoundaryRepresentation;
using AcGi = Autodesk.AutoCAD.GraphicsInterface;

namespace Setup.Wizard2
{
    class RadioChoicePage : WizardPage
    {
        /// <summary>
        /// Created and placed in InitializeComponent and read by OnSetAsCurrent and OnChecked.
        /// </summary>
        RadioButton doveLineRadioButton = null;
        RadioButton ovalRadioButton = null;
        RadioButton pipeChainRadioButton = null;
        RadioButton pipeRadioButton = null;
        Label convertLabel = null;
        DockedGroupBoxUi.DockedGroupBox actionGroupBox = null;

        public override void OnSetAsCurrent()
        {
            base.OnSetAsCurrent();

            // The parameter key is the enum name, for example "PIPE"; a false value disables this
            // choice.
            pipeRadioButton.Enabled = Wizard.Parameters.Get<Boolean>(commandType.PIPE.ToString());
            // Clearing a disabled choice stops a selection left from an earlier visit from passing
            // OnChecked.
            if (pipeRadioButton.Enabled == false)
                pipeRadioButton.Value = false;

            ovalRadioButton.Enabled = Wizard.Parameters.Get<Boolean>(commandType.OVAL.ToString());
            if (ovalRadioButton.Enabled == false)
                ovalRadioButton.Value = false;

            doveLineRadioButton.Enabled = Wizard.Parameters.Get<Boolean>(commandType.DOVE.ToString());
            if (doveLineRadioButton.Enabled == false)
                doveLineRadioButton.Value = false;

            pipeChainRadioButton.Enabled = Wizard.Parameters.Get<Boolean>(commandType.PIPECHAIN.ToString());
            if (pipeChainRadioButton.Enabled == false)
                pipeChainRadioButton.Value = false;
        }

        public override bool OnChecked()
        {
            bool valid;
            // Fails only when all four buttons are unset, and disabled ones were cleared on entry,
            // so only an enabled choice can pass.
            if (false == (pipeRadioButton.Value ||
                ovalRadioButton.Value ||
                doveLineRadioButton.Value || pipeChainRadioButton.Value))
            {
                MessageBox.Warning("Please select a conversion type.");
                valid = false;
            }
            else
                valid = base.OnChecked();

            return valid;
        }

        public override string Next
        {
            get
            {
                // The next page is always WizardPage.Action, whichever conversion is selected.
                return WizardPage.Action;
            }
        }

        public override void OnAction()
        {
            base.OnAction();
            MessageBox.Error("abc");
        }

        /// <summary>
        /// Places the label and the four choices in one group box, with tab order pipe, oval, pipe
        /// chain, dove line, matching their order from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.actionGroupBox = new DockedGroupBoxUi.DockedGroupBox();
            this.doveLineRadioButton = new NorreLia.UserInterface.RadioButton();
            this.ovalRadioButton = new NorreLia.UserInterface.RadioButton();
            this.pipeChainRadioButton = new NorreLia.UserInterface.RadioButton();
            this.pipeRadioButton = new NorreLia.UserInterface.RadioButton();
            this.convertLabel = new NorreLia.UserInterface.Label();
            this.actionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // actionGroupBox
            // 
            this.actionGroupBox.Controls.Add(this.doveLineRadioButton);
            this.actionGroupBox.Controls.Add(this.ovalRadioButton);
            this.actionGroupBox.Controls.Add(this.pipeChainRadioButton);
            this.actionGroupBox.Controls.Add(this.pipeRadioButton);
            this.actionGroupBox.Controls.Add(this.convertLabel);
            this.actionGroupBox.Text = commandType.NONE.ToString();
            // 
            // doveLineRadioButton
            // 
            this.doveLineRadioButton.AllowNull = true;
            this.doveLineRadioButton.AutoSize = true;
            this.doveLineRadioButton.Location = new System.Drawing.Point(9, 124);
            this.doveLineRadioButton.Name = "radioButton DoveLine";
            this.doveLineRadioButton.Size = new System.Drawing.Size(108, 17);
            this.doveLineRadioButton.TabIndex = 3;
            this.doveLineRadioButton.TabStop = true;
            this.doveLineRadioButton.Text = "Convert DoveLine";
            this.doveLineRadioButton.UseVisualStyleBackColor = true;
            // 
            // ovalRadioButton
            // 
            this.ovalRadioButton.AllowNull = true;
            this.ovalRadioButton.AutoSize = true;
            this.ovalRadioButton.Location = new System.Drawing.Point(9, 72);
            this.ovalRadioButton.Name = "radioButton Oval Duct";
            this.ovalRadioButton.Size = new System.Drawing.Size(107, 17);
            this.ovalRadioButton.TabIndex = 1;
            this.ovalRadioButton.TabStop = true;
            this.ovalRadioButton.Text = "Convert Ovalduct";
            this.ovalRadioButton.UseVisualStyleBackColor = true;
            // 
            // pipeChainRadioButton
            // 
            this.pipeChainRadioButton.AllowNull = true;
            this.pipeChainRadioButton.AutoSize = true;
            this.pipeChainRadioButton.Location = new System.Drawing.Point(9, 98);
            this.pipeChainRadioButton.Name = "radioButton PipeChain" ;
            this.pipeChainRadioButton.Size = new System.Drawing.Size(102, 17);
            this.pipeChainRadioButton.TabIndex = 2;
            this.pipeChainRadioButton.TabStop = true;
            this.pipeChainRadioButton.Text = "Convert Pipechain";
            this.pipeChainRadioButton.UseVisualStyleBackColor = true;
            // 
            // pipeRadioButton
            // 
            this.pipeRadioButton.AllowNull = true;
            this.pipeRadioButton.AutoSize = true;
            this.pipeRadioButton.Location = new System.Drawing.Point(9, 46);
            this.pipeRadioButton.Name = "radioButton Pipe";
            this.pipeRadioButton.Size = new System.Drawing.Size(84, 17);
            this.pipeRadioButton.TabIndex = 0;
            this.pipeRadioButton.TabStop = true;
            this.pipeRadioButton.Text = "Convert Pipe";
            this.pipeRadioButton.UseVisualStyleBackColor = true;
            // 
            // convertLabel
            // 
            this.convertLabel.AutoSize = true;
            this.convertLabel.Location = new System.Drawing.Point(6, 22);
            this.convertLabel.Name = "label Convert As...";
            this.convertLabel.Size = new System.Drawing.Size(159, 13);
            this.convertLabel.Text = "Convert Entities As...";
            // 
            // RadioChoicePage
            // 
            this.Controls.Add(this.actionGroupBox);
            this.actionGroupBox.ResumeLayout(false);
            this.actionGroupBox.PerformLayout();           
            this.ResumeLayout(false);
            
        }
    }
}
