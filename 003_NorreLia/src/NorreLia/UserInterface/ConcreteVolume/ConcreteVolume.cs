/*
 * Shows a form where the user picks building elevations, runs a concrete volume calculation over
 * them and draws the results as a summary table in the drawing. Command checks preconditions, then
 * gives the form the model's elevations before opening it; OnStart fills the list from them. The
 * Run button passes the indexes of the checked elevations to Core, whose report and progress
 * callbacks update the action box and progress bar. The results go into a static array, which the
 * Draw button turns into a grouped table through Listofer and places at a picked point.
 */
using NorreLia.Civil;
using NorreLia.Application;
using NorreLia.Mathematics;
using NorreLia.Physics;
using NorreLia.Data;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using NorreLia.Application.Miscellaneous.ConcreteVolume;

namespace NorreLia.UserInterface.ConcreteVolume
{
    public class ConcreteVolume : Form
    {
        #region Variables
        /// <summary>
        /// Must be set before the form opens, because OnStart reads it to fill the elevation list.
        /// </summary>
        private NorreLia.Civil.Elevation[] _elevations;

        /// <summary>
        /// Static, so the last successful run stays visible to Draw across form instances, even
        /// after the form is closed.
        /// </summary>
        private static VolumeResult[] _results;

        private System.ComponentModel.IContainer components;
        private ButtonCancel buttonCancel;
        private ButtonOK buttonOK;
        private GroupBox groupBox1;
        private GroupBox grbCalculationSummary;
        private GroupBox groupBox3;
        private Label label1;
        private ReadOnlyBox txtAction;
        private ProgressBar progressBar;
        private Label label2;
        private CheckedListBox chkl_Elevations;
        private Button btnDelete3D;
        private Button btnRun;
        private Label label3;
        private DoubleBox dbl_ConcreteUnitWeight;
        private UnitManager umgr_UnitManager;
        private RadioButton rdo_UseVolumeTable;
        private RadioButton rdo_UseWeightTable;
        private Button btnDraw;
        private PrecisionBox prc_TotalPrecision;
        private PrecisionBox prc_SumPrecision;
        private Label label4;
        private PrecisionBox prc_ContentPrecision;
        private Label label6;
        private Label label5;
        #endregion

        #region Ctor
        public ConcreteVolume()
        {
            this.InitializeComponent();

            this.CheckOnSubmit = false;
            this.DictionaryKey = "ConcreteVolume";

            // InitializeComponent has already set the title, so this gives "Concrete Volume
            // Calculation".
            this.Text += " Calculation";
        }
        #endregion

        #region Properties
        public Civil.Elevation[] Elevations { get => _elevations; private set => _elevations = value; }
        public static VolumeResult[] Results { get => _results; private set => _results = value; }

        #endregion

        #region Methods

        #region Overrides

        public override void OnStart()
        {
            base.OnStart();

            // The third, indeterminate state is what Listofer uses to merge an elevation's
            // quantities into the next row below it.
            this.chkl_Elevations.ThreeState = true;

            this.umgr_UnitManager.Default = Unit.Ton_m;
            this.dbl_ConcreteUnitWeight.UnitManager = this.umgr_UnitManager;
            this.dbl_ConcreteUnitWeight.UnitPower.Weight = 1;
            this.dbl_ConcreteUnitWeight.Precision = 2;
            // The default unit weight is read in the Ton_m unit set just above, with a weight
            // power of 1.
            this.dbl_ConcreteUnitWeight.Default = 2400;

            this.rdo_UseWeightTable.Default = true;

            this.prc_ContentPrecision.Default = PrecisionBox.P2;
            this.prc_SumPrecision.Default = PrecisionBox.P1;
            this.prc_TotalPrecision.Default = PrecisionBox.P0;

            Elevations.ToList().ForEach((e) => this.chkl_Elevations.Values.Add(e));
            this.chkl_Elevations.DisplayMember = "Display";
            this.chkl_Elevations.ValueMember = "Level";
        }

        public override void OnRun()
        {
            base.OnRun();

            // With no saved elevation selection, every elevation starts checked.
            if (this.Parameters["Elevations"] == null)
                this.chkl_Elevations.SetAllItemsChecked(true);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (!this.chkl_Elevations.Check())
                return;

            // When the check on the "s1" data does not return 500, an error is shown and nothing
            // runs. The same check is repeated before the run and in Draw and Command.
            if ((Valdanex.MultipleCheck(Valdanex.Get("s1").Two as byte[])) != 500)
            {
                MessageBox.Error(Valdanex.Messages.KeyErrorReadData);
                return;
            }

            this.btnRun.Enabled = false;

            AutoCAD.DoEvents();

            var ElevationIndexes = new List<int>();

            Values Values = this.chkl_Elevations.Value;

            // Converts the checked elevation objects back into their positions in Elevations,
            // because Core.Create takes indexes.
            for (int i = 0; i < this.Elevations.Length; i++)
                if (Values.Contains(this.Elevations[i]))
                    ElevationIndexes.Add(i);

            int[] indexes = ElevationIndexes.ToArray();

            global::NorreLia.Application.Miscellaneous.ConcreteVolume.Core concrete = global::NorreLia.Application.Miscellaneous.ConcreteVolume.Core.Create(AutoCAD.Document.Model, indexes, this.reportHandler);

            // All four element kinds share one handler, and each callback moves the bar one step
            // toward concrete.All.Length.
            concrete.RoofProgress = this.progressHandler;
            concrete.ColumnsProgress = this.progressHandler;
            concrete.ShearWallProgress = this.progressHandler;
            concrete.JoistProgress = this.progressHandler;

            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = concrete.All.Length;


            if ((Valdanex.MultipleCheck(Valdanex.Get("s1").Two as byte[])) != 500)
            {
                MessageBox.Error(Valdanex.Messages.KeyErrorReadData);
                return;
            }

            try
            {
                // If Run throws, only the message is shown and Results keeps the array from the
                // previous run, or null.
                Results = concrete.Run();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Run: " + ex.Message);
            }
            // The bar and the action text are cleared after the run, whether it succeeded or
            // failed.
            this.Progress(true);

            this.Log(string.Empty);

            this.btnRun.Enabled = true;
            this.btnRun.Focus();

            AutoCAD.DoEvents();
        }

        private void btnDelete3D_Click(object sender, EventArgs e) => global::NorreLia.Application.Miscellaneous.ConcreteVolume.Core.Erase3DObjects();

        private void btnDraw_Click(object sender, EventArgs e)
        {
            if ((Valdanex.MultipleCheck(Valdanex.Get("s1").Two as byte[])) != 500)
            {
                MessageBox.Error(Valdanex.Messages.KeyErrorReadData);
                return;
            }

            // Results stays null until a run completes, so drawing needs at least one successful
            // Run.
            if (Results == null)
            {
                MessageBox.Warning("Please select elevations and run to calculate results");
                return;
            }


            // The form is hidden while a point is picked in the drawing, and it is shown again
            // whatever the prompt returns.
            this.Hide();

            PromptPointResult ppr = Editor.GetPoint("Select a point to draw results:");

            if (ppr.Status == PromptStatus.OK)
            {
                Table table1 = this.Listofer();
                Table table2 = this.Listofer();

                table2.Move(ppr.Value.X, ppr.Value.Y);
                table2.Draw();
                Editor.UpdateScreen();
            }

            this.Show();
        }

        /// <summary>
        /// Builds the summary table from Results, as weights when the weight option is chosen or as
        /// volumes in m3 otherwise. Each quantity is multiplied by the unit weight, or by 1 for
        /// volumes. For example, 2 m3 at 2400 gives 4800.
        /// </summary>
        private Table Listofer()
        {
            // Levels are rounded to 2 decimals so they compare equal to each result's rounded
            // Step.
            IEnumerable<double> indeterminateLevels = this.chkl_Elevations.Indeterminate.OfType<Civil.Elevation>().Select((i) => i.Level.Round(2)).ToList();

            bool usetable = this.rdo_UseWeightTable.Value;

            string content = usetable ? "Weight" : "Volume";
            string[] units = this.umgr_UnitManager.Value.ToString().Split('_');
            // The unit label is the part of the unit name before the underscore, so Ton_m gives
            // "Ton".
            string unit = usetable ? units[0] : "m3";

            var ContentPrecision = this.Parameters.Get<ListValue>("ContentPrecision").Value;
            var SumPrecision = this.Parameters.Get<ListValue>("SumPrecision").Value;
            var TotalPrecision = this.Parameters.Get<ListValue>("TotalPrecision").Value;
            double CUnitWeight = usetable ? this.dbl_ConcreteUnitWeight.UserValue : 1;

            DataTable groupedRows = new DataTable();
            groupedRows.Columns.Add("Elevation", typeof(string));
            groupedRows.Columns.Add("Floor", typeof(string));
            groupedRows.Columns.Add("Column", typeof(string));
            groupedRows.Columns.Add("Wall", typeof(string));
            groupedRows.Columns.Add("Sum", typeof(string));

            double RSum = 0, CSum = 0, TSum = 0, WSum = 0;

            foreach (VolumeResult res in Results)
            {
                double ele = res.Step;

                string s = ele.ToString("N2");

                // The sign is added by hand, so a zero step prints as "0.00" with no sign.
                if (res.Step > 0) s = "+" + s;
                else if (res.Step < 0) s = "-" + (-ele).ToString("N2");

                RSum += res.Roof * CUnitWeight;
                CSum += res.Column * CUnitWeight;
                WSum += res.Wall * CUnitWeight;
                TSum += (res.Roof + res.Column + res.Wall) * CUnitWeight;

                // Results at an indeterminate level are not written out. Their sums carry forward
                // into the next determinate result, or into the last result. For example, with
                // steps 0, 3 and 6 and 3 indeterminate, the row for +6.00 holds the sums of 3 and
                // 6.
                if (!indeterminateLevels.Contains(res.Step.Round(2)) || res == Results.Last())
                {
                    string RSumS = RSum.ToString("N" + ContentPrecision);
                    string CSumS = CSum.ToString("N" + ContentPrecision);
                    string WSumS = WSum.ToString("N" + ContentPrecision);
                    string TSumS = TSum.ToString("N" + SumPrecision);

                    groupedRows.Rows.Add(s, RSumS, CSumS, WSumS, TSumS);

                    // The running sums are cleared only after a row is written, which is how
                    // carried results are kept.
                    RSum = 0; CSum = 0; TSum = 0; WSum = 0;
                }
            }

            // The final row totals every result, so it includes levels that were merged into other
            // rows. The element totals use the sum precision and the overall total uses the total
            // precision.
            string SRoof = (Results.Sum((r) => r.Roof) * CUnitWeight).ToString("N" + SumPrecision);
            string SCol = (Results.Sum((r) => r.Column) * CUnitWeight).ToString("N" + SumPrecision);
            string SWall = (Results.Sum((r) => r.Wall) * CUnitWeight).ToString("N" + SumPrecision);
            string OSum = ((Results.Sum((r) => r.Roof) + Results.Sum((r) => r.Column) + Results.Sum((r) => r.Wall)) * CUnitWeight).ToString("N" + TotalPrecision);

            DataTable dataTable = groupedRows.Clone();

            // Rows are copied in reverse order, so the last result comes first, just above the Sum
            // row.
            for (int i = groupedRows.Rows.Count - 1; 0 <= i; i--)
            {
                dataTable.Rows.Add(groupedRows.Rows[i].ItemArray);
            }

            dataTable.Rows.Add("Sum", SRoof, SCol, SWall, OSum);

            Table summaryTable = dataTable.ToTable("Concrete " + content + " Summary (" + unit + ")", false);
            // All columns get a common width of 2, then the elevation column is narrowed and the
            // sum column widened.
            summaryTable.Columns.Width(2);
            summaryTable.Columns[0].Width = 1.5;
            summaryTable.Columns[4].Width = 2.5;

            summaryTable.Load();

            return summaryTable;
        }

        private void reportHandler(ProgressParameter progress)
        {
            // Shows Core's text report as the current action.
            this.Log(progress.Argument.ToString());
            AutoCAD.DoEvents();
        }

        private void progressHandler(ProgressParameter progress)
        {
            this.Progress(false);
            AutoCAD.DoEvents();
        }

        private void Progress(bool reset)
        {
            // Reset is used once, after a run; otherwise each call advances the bar by one.
            if (reset) this.progressBar.Value = 0;
            else this.progressBar.Value += 1;
        }

        private void Log(string message)
        {
            this.txtAction.Value = message;
        }

        #endregion

        #region Statics

        public static void Command()
        {
            // The command stops with an error when this Lisp symbol is not defined in the current
            // document.
            object symbol = AutoCAD.Document.Lisp.GetSymbol("draw_axisplan");
            
            if (symbol == null)
            {
                MessageBox.Error(Valdanex.Messages.NotLoaded);
                return;
            }



            if ((Valdanex.MultipleCheck(Valdanex.Get("s1").Two as byte[])) != 500)
            {
                MessageBox.Error(Valdanex.Messages.KeyErrorReadData);
                return;
            }


            // The form opens only when this utility flag is true.
            Boolean f13 = Valdanex.Utilities.Get(7);
            if (f13)
            {
                NorreLia.Application.Document Document = AutoCAD.Document;
                ConcreteVolume concreteVolume = new ConcreteVolume();


                // Elevations are assigned before Open so OnStart can list them.
                concreteVolume.Elevations = AutoCAD.Document.Model.Elevations;
                concreteVolume.Open(Document);
            }
        }

        #endregion

        #endregion

        #region Others

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and connects the Run, Delete 3D and Draw click
        /// handlers. Layout is suspended while positions are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new ButtonCancel();
            this.buttonOK = new ButtonOK();
            this.groupBox1 = new GroupBox();
            this.chkl_Elevations = new CheckedListBox();
            this.grbCalculationSummary = new GroupBox();
            this.btnDelete3D = new Button();
            this.btnRun = new Button();
            this.progressBar = new ProgressBar();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtAction = new ReadOnlyBox();
            this.groupBox3 = new GroupBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.rdo_UseVolumeTable = new RadioButton();
            this.rdo_UseWeightTable = new RadioButton();
            this.label3 = new Label();
            this.dbl_ConcreteUnitWeight = new NorreLia.UserInterface.DoubleBox();
            this.prc_TotalPrecision = new PrecisionBox();
            this.btnDraw = new Button();
            this.label4 = new Label();
            this.prc_SumPrecision = new PrecisionBox();
            this.umgr_UnitManager = new UnitManager();
            this.prc_ContentPrecision = new PrecisionBox();
            this.groupBox1.SuspendLayout();
            this.grbCalculationSummary.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();

            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(376, 293);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(295, 293);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 3;
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkl_Elevations);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(116, 271);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Elevation(s)";
            // 
            // chkl_Elevations
            // 
            this.chkl_Elevations.AllowNull = true;
            this.chkl_Elevations.FormattingEnabled = true;
            this.chkl_Elevations.Label = "Elevations";
            this.chkl_Elevations.Location = new System.Drawing.Point(6, 19);
            this.chkl_Elevations.Name = "chkl_Elevations";
            this.chkl_Elevations.Size = new System.Drawing.Size(100, 244);
            this.chkl_Elevations.TabIndex = 0;

            // 
            // this.grbCalculationSummary
            // 
            this.grbCalculationSummary.Controls.Add(this.btnDelete3D);
            this.grbCalculationSummary.Controls.Add(this.btnRun);
            this.grbCalculationSummary.Controls.Add(this.progressBar);
            this.grbCalculationSummary.Controls.Add(this.label2);
            this.grbCalculationSummary.Controls.Add(this.label1);
            this.grbCalculationSummary.Controls.Add(this.txtAction);
            this.grbCalculationSummary.Location = new System.Drawing.Point(134, 12);
            this.grbCalculationSummary.Name = "grbCalculationSummary";
            this.grbCalculationSummary.Size = new System.Drawing.Size(318, 103);
            this.grbCalculationSummary.TabIndex = 1;
            this.grbCalculationSummary.TabStop = false;
            this.grbCalculationSummary.Text = "Calculation Process";
            // 
            // btnDelete3D
            // 
            this.btnDelete3D.Location = new System.Drawing.Point(199, 71);
            this.btnDelete3D.Name = "btnDelete3D";
            this.btnDelete3D.Size = new System.Drawing.Size(106, 23);
            this.btnDelete3D.TabIndex = 2;
            this.btnDelete3D.Text = "Delete 3D Objects";
            this.btnDelete3D.UseVisualStyleBackColor = true;
            this.btnDelete3D.Click += btnDelete3D_Click;
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(60, 71);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(133, 23);
            this.btnRun.TabIndex = 1;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);

            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(60, 45);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(245, 20);
            this.progressBar.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.Text = "Progress";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.Text = "Action";
            // 
            // txtAction
            // 
            this.txtAction.Location = new System.Drawing.Point(60, 19);
            this.txtAction.Name = "txtAction";
            this.txtAction.Size = new System.Drawing.Size(245, 20);
            
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.rdo_UseVolumeTable);
            this.groupBox3.Controls.Add(this.rdo_UseWeightTable);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.dbl_ConcreteUnitWeight);
            this.groupBox3.Controls.Add(this.prc_TotalPrecision);
            this.groupBox3.Controls.Add(this.btnDraw);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.prc_SumPrecision);
            this.groupBox3.Controls.Add(this.umgr_UnitManager);
            this.groupBox3.Controls.Add(this.prc_ContentPrecision);
            this.groupBox3.Location = new System.Drawing.Point(134, 121);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(318, 162);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Calculation Results";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.Text = "Total precision";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.Text = "Sum precision";
            // 
            // rdo_UseVolumeTable
            // 
            this.rdo_UseVolumeTable.AllowNull = true;
            this.rdo_UseVolumeTable.AutoSize = true;
            this.rdo_UseVolumeTable.Location = new System.Drawing.Point(104, 132);
            this.rdo_UseVolumeTable.Name = "rdo_UseVolumeTable";
            this.rdo_UseVolumeTable.Size = new System.Drawing.Size(86, 17);
            this.rdo_UseVolumeTable.TabIndex = 6;
            this.rdo_UseVolumeTable.TabStop = true;
            this.rdo_UseVolumeTable.Text = "Volume table";
            this.rdo_UseVolumeTable.UseVisualStyleBackColor = true;
            // 
            // rdo_UseWeightTable
            // 
            this.rdo_UseWeightTable.AllowNull = true;
            this.rdo_UseWeightTable.AutoSize = true;
            this.rdo_UseWeightTable.Location = new System.Drawing.Point(9, 132);
            this.rdo_UseWeightTable.Name = "rdo_UseWeightTable";
            this.rdo_UseWeightTable.Size = new System.Drawing.Size(85, 17);
            this.rdo_UseWeightTable.TabIndex = 5;
            this.rdo_UseWeightTable.TabStop = true;
            this.rdo_UseWeightTable.Text = "Weight table";
            this.rdo_UseWeightTable.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 13);
            this.label3.Text = "Concrete unit weight";
            // 
            // dbl_ConcreteUnitWeight
            // 
            this.dbl_ConcreteUnitWeight.Label = "Concrete Unit Weight";
            this.dbl_ConcreteUnitWeight.Location = new System.Drawing.Point(165, 18);
            this.dbl_ConcreteUnitWeight.Name = "dbl_ConcreteUnitWeight";
            this.dbl_ConcreteUnitWeight.Size = new System.Drawing.Size(71, 20);
            this.dbl_ConcreteUnitWeight.TabIndex = 0;
            // 
            // prc_TotalPrecision
            // 
            this.prc_TotalPrecision.FormattingEnabled = true;
            this.prc_TotalPrecision.Location = new System.Drawing.Point(242, 100);
            this.prc_TotalPrecision.Name = "prc_TotalPrecision";
            this.prc_TotalPrecision.Size = new System.Drawing.Size(70, 21);
            this.prc_TotalPrecision.TabIndex = 4;
            // 
            // btnDraw
            // 
            this.btnDraw.Location = new System.Drawing.Point(242, 129);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(70, 23);
            this.btnDraw.TabIndex = 7;
            this.btnDraw.Text = "Draw";
            this.btnDraw.UseVisualStyleBackColor = true;
            this.btnDraw.Click += btnDraw_Click;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.Text = "Content precision";
            // 
            // prc_SumPrecision
            // 
            this.prc_SumPrecision.FormattingEnabled = true;
            this.prc_SumPrecision.Location = new System.Drawing.Point(242, 73);
            this.prc_SumPrecision.Name = "prc_SumPrecision";
            this.prc_SumPrecision.Size = new System.Drawing.Size(70, 21);
            this.prc_SumPrecision.TabIndex = 3;
            // 
            // umgr_UnitManager
            // 
            this.umgr_UnitManager.FormattingEnabled = true;
            this.umgr_UnitManager.Label = "Concrete Unit";
            this.umgr_UnitManager.Location = new System.Drawing.Point(242, 18);
            this.umgr_UnitManager.Name = "umgr_UnitManager";
            this.umgr_UnitManager.TabIndex = 1;
            // 
            // prc_ContentPrecision
            // 
            this.prc_ContentPrecision.FormattingEnabled = true;
            this.prc_ContentPrecision.Location = new System.Drawing.Point(242, 46);
            this.prc_ContentPrecision.Name = "prc_ContentPrecision";
            this.prc_ContentPrecision.Size = new System.Drawing.Size(70, 21);
            this.prc_ContentPrecision.TabIndex = 2;
            // 
            // ConcreteVolume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 328);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grbCalculationSummary);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Name = "ConcreteVolume";
            this.Text = "Concrete Volume";

            this.groupBox1.ResumeLayout(false);
            this.grbCalculationSummary.ResumeLayout(false);
            this.grbCalculationSummary.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
