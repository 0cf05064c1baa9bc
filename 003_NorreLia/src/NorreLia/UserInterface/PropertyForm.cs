/*
 * Hosts one PropertyGrid sized to fill the 270 by 391 client area, built by InitializeComponent
 * from the constructor. Foo and Goo are plain classes whose DisplayName, Category and DefaultValue
 * attributes shape how a PropertyGrid labels and groups them.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class PropertyForm : Form
    {
        public PropertyForm()
        {
            this.InitializeComponent();
        }

        private PropertyGrid propertyGrid;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            var t = this.propertyGrid.SelectedObjects;
        }

        /// <summary>
        /// Layout is suspended while the grid is sized and added, then resumed without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.SuspendLayout();
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid1";
            this.propertyGrid.Size = new System.Drawing.Size(270, 391);
            this.propertyGrid.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(270, 391);
            this.Controls.Add(this.propertyGrid);
            this.Name = "PropertyForm";
            this.ResumeLayout(false);
        }


    }

    public class Foo
    {
        [System.ComponentModel.DisplayName("Color")]
        [System.ComponentModel.Category("Drawing")]
        [System.ComponentModel.DefaultValue("S")]
        public string Color { get; set; }

        [System.ComponentModel.Category("Drawing")]
        [System.ComponentModel.DisplayName("Layer")]
        public string Layer { get; set; }
    }

    public class Goo
    {

        [System.ComponentModel.DefaultValue("S")]
        [System.ComponentModel.DisplayName("Color")]
        [System.ComponentModel.Category("Drawing")]
        public string Color { get; set; }
    }
}
