namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the foundations' shear reinforcement. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCFondShear : UCBase
    {
        private System.ComponentModel.IContainer components = null;

        public UCFondShear()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFondShear";
        }
    }
}
