using System.ComponentModel;

namespace NorreLia.UserInterface.Miscellaneous
{
	public partial class UCColumn : UCBase
	{
		private System.ComponentModel.IContainer components = null;

		public UCColumn()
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
		}
	}
}
