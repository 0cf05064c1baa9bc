namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Title page of a group of the options tree (General, Layouts, Beams, Columns, Shear Walls, Foundations); it holds no settings of its own.
    /// </summary>
    public class UCBeam : UCBase
    {
        private System.ComponentModel.IContainer components = null;

        public UCBeam()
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
            this.Name = "UCBeam";
        }
    }
}
