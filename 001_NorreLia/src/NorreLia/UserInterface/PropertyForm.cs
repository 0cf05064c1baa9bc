/*
 * Shows objects for editing in a PropertyGrid sized to the form's 270 by 391 client area. Foo and
 * ColorStyle are plain classes whose string properties carry attributes that the grid reads to
 * group them under Drawing and to label them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class PropertyForm : Form
    {
        private PropertyGrid propertyGrid1;

        public PropertyForm()
        {
            InitializeComponent();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            Object[] InvalidProperties = (Object[])this.propertyGrid1.SelectedObjects;
        }


        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(270, 391);
            this.propertyGrid1.TabIndex = 0;
            // 
            // Foo
            // 
            this.ClientSize = new System.Drawing.Size(270, 391);
            this.Controls.Add(this.propertyGrid1);
            this.Name = "Foo";
            this.ResumeLayout(false);
        }
    }

    public class Foo
    {
        public Foo()
        {

        }

        /// <summary>
        /// DefaultValue does not initialise Color, which starts null; the grid only uses it to
        /// decide whether the value shows as changed and what Reset restores.
        /// </summary>
        [DefaultValue("S")]
        [Category("Drawing")]
        [DisplayName("Color")]
        public string Color { get; set; }

        [DisplayName("Layer")]
        [Category("Drawing")]
        public string Layer { get; set; }
    }

    public class ColorStyle
    {
        public ColorStyle()
        {
        }

        [DefaultValue("S")]
        [Category("Drawing")]
        [DisplayName("Color")]
        public string Color { get; set; }
    }
}
