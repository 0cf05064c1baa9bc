using System.ComponentModel;


namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCPlan : UCBase
    {
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCPlan";
            this.ResumeLayout(false);

        }

    }
}
