using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Application;

namespace NorreLia.UserInterface.Properties
{
    /// <summary>
    /// The property palette: the objects picked in the drawing, one entry of the list per object
    /// type (and "All" when several types are picked), their editable properties in the grid.
    /// </summary>
    public class PropertyToolPalette : ToolPalette
    {
        private readonly PropertyUserControl propertyUserControl;

        public PropertyToolPalette()
        {
            base.Name = "Properties";
            base.MinimumSize = new Size(250, 400);
            base.Size = new Size(300, 500);
            this.propertyUserControl = new PropertyUserControl();
            base.Add(this.propertyUserControl);
        }

        public override void OnLoad()
        {
            Editor.SelectionChanged += Editor_SelectionChanged;
        }

        public override void OnClosing()
        {
            Editor.SelectionChanged -= Editor_SelectionChanged;
        }

        private void Editor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.propertyUserControl.Show(e.Elements);
        }
    }

    internal class PropertyUserControl : ToolPaletteUserControl
    {
        private readonly System.Windows.Forms.ComboBox cmbObjects;
        private readonly PropertyGrid grdProperties;

        public PropertyUserControl()
        {
            this.grdProperties = new PropertyGrid { Name = "grdProperties" };
            this.cmbObjects = new System.Windows.Forms.ComboBox { Name = "cmbObjects", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Key" };
            this.cmbObjects.SelectedIndexChanged += (s, e) => this.grdProperties.SelectedObjects = ((PropertyGroup)this.cmbObjects.SelectedItem)?.Values;
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.grdProperties);
            this.Controls.Add(this.cmbObjects);
        }

        /// <summary>
        /// Lists the picked objects; nothing picked empties the grid.
        /// </summary>
        public void Show(DBObject[] objects)
        {
            this.cmbObjects.Items.Clear();
            this.grdProperties.SelectedObjects = new object[0];
            if (objects == null || objects.Length == 0) return;
            var groups = objects.GroupBy(o => o.GetType()).ToArray();
            if (groups.Length > 1)
                this.cmbObjects.Items.Add(new PropertyGroup("All", objects));
            foreach (var group in groups)
                this.cmbObjects.Items.Add(new PropertyGroup(group.Key.Name, group.ToArray()));
            this.cmbObjects.SelectedIndex = 0;
        }

        private class PropertyGroup
        {
            public PropertyGroup(string name, DBObject[] values)
            {
                Key = name + " (" + values.Length + ")";
                Values = values;
            }

            public string Key { get; }
            public DBObject[] Values { get; }
        }
    }
}
