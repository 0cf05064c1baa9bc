namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the foundations' detailing parameters. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCFondDrafting : UCBase
    {
        private System.ComponentModel.IContainer components = null;

        public UCFondDrafting()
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
            this.Name = "UCFondDrafting";
        }
    }
}
