using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.ShearWallEditor
{
    /// <summary>
    /// The wall section editor's palette control. Its Lisp side reads and fills the controls by
    /// name (wse_get_tile, wse_set_tile, wse_add_item), so the control only lays them out.
    /// </summary>
    public class UserControl1 : UserControl
    {
        private Label lblSection;
        private ComboBox cmbSection;
        private Label lblLength;
        private TextBox txtLength;
        private Label lblThickness;
        private TextBox txtThickness;
        private CheckBox chkBoundary;
        private Label lblRebars;
        private ListBox lstRebars;

        public UserControl1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblSection = new Label { Name = "lblSection", Text = "Section", Location = new Point(8, 11), AutoSize = true };
            cmbSection = new ComboBox { Name = "cmbSection", Location = new Point(90, 8), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
            lblLength = new Label { Name = "lblLength", Text = "Length", Location = new Point(8, 41), AutoSize = true };
            txtLength = new TextBox { Name = "txtLength", Location = new Point(90, 38), Width = 220 };
            lblThickness = new Label { Name = "lblThickness", Text = "Thickness", Location = new Point(8, 71), AutoSize = true };
            txtThickness = new TextBox { Name = "txtThickness", Location = new Point(90, 68), Width = 220 };
            chkBoundary = new CheckBox { Name = "chkBoundary", Text = "Boundary elements", Location = new Point(90, 98), AutoSize = true };
            lblRebars = new Label { Name = "lblRebars", Text = "Rebars", Location = new Point(8, 128), AutoSize = true };
            lstRebars = new ListBox { Name = "lstRebars", Location = new Point(90, 128), Size = new Size(220, 160) };
            SuspendLayout();
            Controls.AddRange(new Control[] { lblSection, cmbSection, lblLength, txtLength, lblThickness, txtThickness, chkBoundary, lblRebars, lstRebars });
            Name = "UserControl1";
            Size = new Size(320, 300);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
