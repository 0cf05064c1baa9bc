/*
 * Lets the user review and edit per-strip reinforcement for foundation or slab groups in a grid,
 * and write the results back to the projects. OnReady fills the group combo from Groups, and OnRun
 * preselects the group given to the constructor, if any. Each combo selection runs FillGridview,
 * which reuses or creates a FondProject for that group, caches it in AllProjects, binds its strips
 * table and rebuilds the grouped headers. Edits go through a separate dialog into the bound table,
 * and Apply or Submit calls PutStripsTables on every cached project, so edits to groups visited
 * earlier are written too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using NorreLia.Data;
using NorreLia.Application;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class AdvFondCustomReinforcement : AdvFondBaseForm
    {
        private RadGridView gv_Table;
        private ColumnGroupsViewDefinition columnGroupsView;
         /// <summary>
         /// Gates the selection-count message in gv_Table_SelectionChanged; every constructor sets
         /// it to true.
         /// </summary>
         private bool ChangedByUser;
        /// <summary>
        /// The project whose strips table is bound to the grid; openEditForm writes into this
        /// project's table.
        /// </summary>
        FondProject CurrentProject;
        /// <summary>
        /// Holds one project per group opened in this form, so switching groups keeps earlier edits
        /// until Apply or Submit writes them.
        /// </summary>
        List<FondProject> AllProjects;
        /// <summary>
        /// Group to preselect in OnRun; an empty value leaves the combo without a selection.
        /// </summary>
        private string _groupName;
        /// <summary>
        /// Starts with no cached project, so FillGridview creates one when the group is first
        /// shown; unlike the other two constructors, it does not set DictionaryKey.
        /// </summary>
        public AdvFondCustomReinforcement(string GroupName)
        {
            ChangedByUser = true;
            AllProjects = new List<FondProject>();
            _groupName = GroupName;
            InitializeComponent();
        }
        /// <summary>
        /// Seeds the cache with the given project, so selecting its group reuses this instance
        /// rather than building a new one from Parameters.
        /// </summary>
        public AdvFondCustomReinforcement(FondProject project)
        {
            ChangedByUser = true;
            AllProjects = new List<FondProject>();
            AllProjects.Add(project);
            CurrentProject = project;
            _groupName = CurrentProject.GroupName;
            DictionaryKey = $"{NorreLia.Application.Valdanex.ProductName.GetStringValue()}_Setting";
            InitializeComponent();
        }
        public AdvFondCustomReinforcement()
        {
            ChangedByUser = true;
            AllProjects = new List<FondProject>();
            DictionaryKey = $"{NorreLia.Application.Valdanex.ProductName.GetStringValue()}_Setting";
            InitializeComponent();
        }
        /// <summary>
        /// Resets the combo items to the keys of Groups; with no groups the combo stays empty and
        /// no grid is filled.
        /// </summary>
        public override void OnReady()
        {
            base.OnReady();
            cmb_FondSlabList.Values.Clear();
            if (!Groups.IsEmpty() )
                cmb_FondSlabList.Values.AddRange(Groups.Keys.ToArray());
        }

        /// <summary>
        /// Runs after OnReady has filled the combo, so the stored group name can be matched against
        /// its items.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();
            if (!_groupName.IsEmpty())
                cmb_FondSlabList.Value = _groupName;
        }
        /// <summary>
        /// Calls PutStripsTables on every cached project, not just the one shown, as
        /// btn_Apply_Click does.
        /// </summary>
        public override void OnSubmit()
        {
            base.OnSubmit();
            foreach (var item in AllProjects)
            {
                item.PutStripsTables();
            }
        }

        /// <summary>
        /// Looks up the project for the selected group by GroupName; a miss creates a new
        /// FondProject from Parameters and adds it to AllProjects, so each group is built once per
        /// form. For example, choosing group A, then B, then A again creates two projects and shows
        /// A's earlier edits.
        /// </summary>
        private void FillGridview()
        {
            var grp = cmb_FondSlabList.Value.ToString();
            txt_slabTitles.Value = Groups[grp];
            var p = AllProjects.Find(x => x.GroupName == grp);
            if (p != null)
                CurrentProject = p;
            else
            {
                CurrentProject = new FondProject(grp, Parameters);
                AllProjects.Add(CurrentProject);
            }
            // InitializeGrid must run after binding, because it looks up the grid columns by the
            // names the bound table produces.
            gv_Table.DataSource = CurrentProject.GetStripsTable();
            InitializeGrid();
        }

        /// <summary>
        /// Rebuilds the header layout from scratch on each bind: four groups, each holding one row
        /// of three columns looked up by name.
        /// </summary>
        private void InitializeGrid()
        {
            columnGroupsView = new ColumnGroupsViewDefinition();
            columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Strip"));
            columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Top Reinf."));
            columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Bottom Reinf."));
            columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Crossing Rebar"));


            columnGroupsView.ColumnGroups[0].Rows.Add(new GridViewColumnGroupRow());
            columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(gv_Table.Columns["StripID"]);
            columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(gv_Table.Columns["Layer"]);
            columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(gv_Table.Columns["Type"]);
            // Headers are renamed only for slots holding a column, so a name the bound table lacks
            // causes no rename there.
            if (columnGroupsView.ColumnGroups[0].Rows[0].Columns[0] != null)
                columnGroupsView.ColumnGroups[0].Rows[0].Columns[0].HeaderText = "ID";
            if (columnGroupsView.ColumnGroups[0].Rows[0].Columns[1] != null)
                columnGroupsView.ColumnGroups[0].Rows[0].Columns[1].HeaderText = "Layer";
            if (columnGroupsView.ColumnGroups[0].Rows[0].Columns[2] != null)
                columnGroupsView.ColumnGroups[0].Rows[0].Columns[2].HeaderText = "Type";


            columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());
            columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(gv_Table.Columns["MainTop"]);
            columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(gv_Table.Columns["DistTop"]);
            columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(gv_Table.Columns["AddTop"]);
            if (columnGroupsView.ColumnGroups[1].Rows[0].Columns[0] != null)
                columnGroupsView.ColumnGroups[1].Rows[0].Columns[0].HeaderText = "Main";
            if (columnGroupsView.ColumnGroups[1].Rows[0].Columns[1] != null)
                columnGroupsView.ColumnGroups[1].Rows[0].Columns[1].HeaderText = "Dist.";
            if (columnGroupsView.ColumnGroups[1].Rows[0].Columns[2] != null)
                columnGroupsView.ColumnGroups[1].Rows[0].Columns[2].HeaderText = "Added";

            columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());
            columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(gv_Table.Columns["MainBot"]);
            columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(gv_Table.Columns["DistBot"]);
            columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(gv_Table.Columns["AddBot"]);
            if (columnGroupsView.ColumnGroups[2].Rows[0].Columns[0] != null)
                columnGroupsView.ColumnGroups[2].Rows[0].Columns[0].HeaderText = "Main";
            if (columnGroupsView.ColumnGroups[2].Rows[0].Columns[1] != null)
                columnGroupsView.ColumnGroups[2].Rows[0].Columns[1].HeaderText = "Dist.";
            if (columnGroupsView.ColumnGroups[2].Rows[0].Columns[2] != null)
                columnGroupsView.ColumnGroups[2].Rows[0].Columns[2].HeaderText = "Added";


            columnGroupsView.ColumnGroups[3].Rows.Add(new GridViewColumnGroupRow());
            columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(gv_Table.Columns["UseLateral"]);
            columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(gv_Table.Columns["LateralSize"]);
            columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(gv_Table.Columns["LateralDist"]);
            if (columnGroupsView.ColumnGroups[3].Rows[0].Columns[0] != null)
                columnGroupsView.ColumnGroups[3].Rows[0].Columns[0].HeaderText = "Use";
            if (columnGroupsView.ColumnGroups[3].Rows[0].Columns[1] != null)
                columnGroupsView.ColumnGroups[3].Rows[0].Columns[1].HeaderText = "Size";
            if (columnGroupsView.ColumnGroups[3].Rows[0].Columns[2] != null)
                columnGroupsView.ColumnGroups[3].Rows[0].Columns[2].HeaderText = "Dist.";

            gv_Table.ShowRowHeaderColumn = true;
            gv_Table.ViewDefinition = columnGroupsView;
            gv_Table.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            gv_Table.TableElement.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
            foreach (GridViewDataColumn item in gv_Table.Columns)
            {
                item.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            gv_Table.MasterTemplate.EnableAlternatingRowColor = true;

            // These indexes follow the bound table's column order, not the group layout.
            gv_Table.Columns[0].ReadOnly = true;
            gv_Table.Columns[1].ReadOnly = true;
            gv_Table.Columns[2].ReadOnly = true;

            gv_Table.TableElement.RowSpacing = 1;
            gv_Table.TableElement.CellSpacing = 1;
            var theme = new Telerik.WinControls.Themes.Office2007SilverTheme();
            Telerik.WinControls.ThemeResolutionService.ApplyThemeToControlTree(gv_Table, theme.ThemeName);
        }

        /// <summary>
        /// Seeds the dialog from the grid's current row, not from each selected row. The locals
        /// named BotBars and TopBars are crossed, and the initializer crosses them back, so the Top
        /// columns reach form.TopBars and the Bot columns reach form.BotBars.
        /// </summary>
        private void openEditForm(GridViewSelectedRowsCollection Rows)
        {
            GridViewCellInfoCollection firstRowIformation = gv_Table.CurrentRow.Cells;
            var BotBars = new StripReinforcement(firstRowIformation["MainTop"].Value.ToString(), firstRowIformation["DistTop"].Value.ToDouble(), firstRowIformation["AddTop"].Value.ToString());
            var TopBars = new StripReinforcement(firstRowIformation["MainBot"].Value.ToString(), firstRowIformation["DistBot"].Value.ToDouble(), firstRowIformation["AddBot"].Value.ToString());
            var latBars = new StripLateralReinf(firstRowIformation["LateralSize"].Value.ToString(),firstRowIformation["LateralDist"].Value.ToDouble(),firstRowIformation["UseLateral"].Value.ToBoolean());
            AdvFondStripReinfEdit form = new AdvFondStripReinfEdit() { TopBars = BotBars, BotBars = TopBars, Lateral = latBars };
            var r = form.Open();
            // Only OK changes data; any other result leaves the table untouched.
            if (r == DialogResult.OK)
            {
                var table = CurrentProject.GetStripsTable();
                // Every selected row gets the same dialog values. If three rows are selected and
                // the dialog returns a main bar distance of 20, all three rows end up with DistTop
                // 20.
                foreach (GridViewRowInfo row in Rows)
                {
                    // Finds the row in the project's table by StripID and takes the first match;
                    // the change shows in the grid through its data binding.
                    var currentRow = table.Select($"StripID='{row.Cells["StripID"].Value}'")[0];
                    currentRow.BeginEdit();
                    currentRow["MainBot"] = form.BotBars.MainBarSize;
                    currentRow["DistBot"] = form.BotBars.MainBarDistance;
                    currentRow["AddBot"] = form.BotBars.AddBarSize;

                    currentRow["MainTop"] = form.TopBars.MainBarSize;
                    currentRow["DistTop"] = form.TopBars.MainBarDistance;
                    currentRow["AddTop"] = form.TopBars.AddBarSize;
                    
                    currentRow["UseLateral"] = form.Lateral.UseLateral;
                    currentRow["LateralDist"] = form.Lateral.Distance;
                    currentRow["LateralSize"] = form.Lateral.BarSize;

                    // The changes stay in memory until Apply or Submit calls PutStripsTables.
                    currentRow.EndEdit();
                }
            }
        }

        private void cmb_slabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGridview();
        }

        private void btn_AssignToSelected_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows, for example, "3 row(s) Selected", and clears the label when nothing is selected.
        /// </summary>
        private void gv_Table_SelectionChanged(object sender, EventArgs e)
        {
            if (ChangedByUser)
                lbl_message.Text = gv_Table.SelectedRows.Count is 0? "": gv_Table.SelectedRows.Count.ToString() + " row(s) Selected";
        }

        private void form_ValueChanged(object sender, ValueChangedArgs e)
        {
        
        }

        /// <summary>
        /// Returns focus to a DoubleBox whose Check fails, so the user cannot leave an invalid
        /// number behind.
        /// </summary>
        private void form_Leave(object sender, EventArgs e)
        {
            if (!(sender as DoubleBox).Check())
                (sender as DoubleBox).Focus();
        }

        /// <summary>
        /// Writes every cached project without closing the form.
        /// </summary>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            foreach (var item in AllProjects)
            {
                item.PutStripsTables();
            }
        }

        /// <summary>
        /// Both this button and a double-click need at least one selected row before the dialog
        /// opens.
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (gv_Table.SelectedRows.Count != 0)
                openEditForm(gv_Table.SelectedRows);
        }

        private void gv_Table_DoubleClick(object sender, EventArgs e)
        {
            if (gv_Table.SelectedRows.Count != 0)
                openEditForm(gv_Table.SelectedRows);
        }

        private void help_Click(object sender, EventArgs e)
        {
            // Opens the help topic for this panel.
            QuarelixHelp.Show("Extract_design_strips.htm");
        }
    }
}
