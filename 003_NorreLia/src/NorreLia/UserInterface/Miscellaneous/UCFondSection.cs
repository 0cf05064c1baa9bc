namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the foundations' section parameters. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCFondSection : UCBase
    {
        private System.ComponentModel.IContainer components = null;

        public UCFondSection()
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
            this.Name = "UCFondSection";
        }
    }
}
