/*
 * Grid with a leading "Select" checkbox column for ticking rows, then reading back the bound
 * objects of the ticked rows. At run time OnCreateControl inserts that column at index 0. Every
 * later column addition makes all other columns read-only, so only the checkboxes stay editable.
 * Bind adds one column per PropertyColumns entry and then wraps the given objects in a BindingList
 * as the data source, so PropertyColumns must be filled before Bind is called.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
 public partial class SelectGrid : DataGrid
 {
  /// <summary>
  /// Key is both the column name and the bound property name; value is the header text.
  /// </summary>
  public Dictionary<string, string> PropertyColumns { get; private set; } = null;
  public SelectGrid() : base()
  {
   AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
   AutoGenerateColumns = false;
   EditMode = DataGridViewEditMode.EditOnEnter;
   PropertyColumns = new Dictionary<string, string>();
  }
  protected override void OnCreateControl()
  {
   base.OnCreateControl();
   // Design-time sessions skip this, so the checkbox column exists only at run time.
   if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
   {
    var cellCheckBox = new DataGridViewCheckBoxColumn();
    cellCheckBox.Name = "Select";
    cellCheckBox.Width = 50;
    cellCheckBox.HeaderText = "Select";
    Columns.Insert(0, cellCheckBox);
    Columns["Select"].ReadOnly = false;

   }
  }
  protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
  {
   base.OnColumnAdded(e);

   // Runs for every added column, including those Bind adds, so bound columns keep being
   // read-only.
   ReadOnlyColumnsExcept(new string[] { "Select" });

  }
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue(null)]
  [System.ComponentModel.Browsable(false)]
  public new DataGridViewEditMode EditMode
  {
   get => base.EditMode;
   // The private setter and the hidden designer attributes keep the constructor's EditOnEnter from
   // being changed from outside.
   private set => base.EditMode = value;
  }
  public object[] SelectedObjects
  {
   get
   {
    var rows = RowsArray;
    // A checkbox cell that was never touched holds null, so those rows are dropped before
    // ToBoolean runs.
    var selections = rows.Where(r => r.Cells["Select"].Value != null).ToArray();
    var targets = selections.Where(t => t.Cells["Select"].Value.ToBoolean()).ToArray();
    // Rows without a bound item are dropped, so only data objects are returned.
    return targets.Where(t => t.DataBoundItem != null).Select(r => r.DataBoundItem).ToArray();
   }
  }

  public void CheckAll()
  {

   Rows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = true);
  }
  public void UnCheckAll()
  {


   Rows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = false);
  }
  public void CheckSelected()
  {
   // Copies the highlighted row selection into the checkboxes; SelectedRows is separate from the
   // "Select" column values.
   SelectedRows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = true);
  }
  public void UncheckSelected()
  {
   SelectedRows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = false);
  }

  public void Bind(params object[] elements)
  {
   foreach (var c in PropertyColumns)
   {
    Columns.Add(c.Key, c.Value);
    Columns[c.Key].DataPropertyName = c.Key;
   }
   var bl = new BindingList<object>();
   foreach (var e in elements)
   {
    bl.Add(e);

   }
   base.DataSource = bl;
  }
 }
}
