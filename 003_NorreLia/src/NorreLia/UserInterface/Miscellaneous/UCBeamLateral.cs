namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the beams' lateral reinforcement. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCBeamLateral : UCBase
    {
        private System.ComponentModel.IContainer components = null;

        public UCBeamLateral()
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
            this.Name = "UCBeamLateral";
        }
    }
}
