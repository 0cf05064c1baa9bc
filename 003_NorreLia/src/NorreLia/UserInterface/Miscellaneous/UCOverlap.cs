/*
 * A WinForms settings page for the development and splice lengths of reinforcement. OnReady fills
 * the factor lists. OnRun then links each input to the radio button that selects its mode, loads
 * any stored table into the grid and lays the panel out for Options.SelectedCode. The Calculate
 * button builds a fresh table, and InitializeGrid regroups its columns each time the grid gets a
 * new data source. OnSave stores Options.CustomDevAndSpliceTable under the "DevAndSplicesTable"
 * key, the same key FillGridview reads back on the next run.
 */
using NorreLia.Civil;
using NorreLia.UserInterface.Miscellaneous;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Telerik.WinControls.UI;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
	public class UCOverlap : UCBase
	{
		#region Fields

		Telerik.WinControls.UI.ColumnGroupsViewDefinition columnGroupsView;
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private Button btn_CalculateTable;
		private DoubleBox dbl_OvFc, dbl_OvFy, dbl_MinCover, dbl_ktr;
		private ComboBox cmb_Coating;
		private Label lbl_fc;
		private Label lbl_fy;
		private Label lbl_minCover;
		private CheckBox chk_UseLightweightConcrete;
		private Label lbl_Beta;
		private RadioButton rdo_OvCustom;
		private RadioButton rdo_OvAuto;
		private RadGridView gv_Table;
		private Label label1;
		private Label label2;
		private DoubleBox dbl_LdhFactor;
		private GroupBox groupBox_CalcMode;
		private Label label11;
		private Label label10;
		private Label label8;
		private RadioButton rdo_ovExact;
		private Label label7;
		private LineSeparator lineSeparator2;
		private Label label6;
        private DoubleBox dbl_ovSimplifiedCoef;
		private RadioButton rdo_ovSimplified;
		private System.Windows.Forms.Panel panel1;
        private Label lbl_ldhLocationFactor;
        private ComboBox cmb_LdhLocationFactor;
        private Label lbl_ldhConfiningFactor;
        private ComboBox cmb_LdhConfiningFactor;
        private Label lbl_MoreInfo;
        private ComboBox cmb_BondCondition;
        private Label label9;
        private Label label3;
        private Label label5;
        private DoubleBox dbl_AlphaCT;
        private DoubleBox dbl_MinCoverCd;
        private System.Windows.Forms.Panel Eurocode_Panel;
        private Label label4;
        private Label label17;
        private Label label16;
        private Label label15;
        private DoubleBox dbl_GammaS;
        private Label label14;
        private Label label12;
        private DoubleBox dbl_GammaC;
        private Label label13;
        private Label label19;
        private Label label18;
        private Label label21;
        private Label label20;
        private DoubleBox dbl_hookedBarShapeFactor;
        private Label label22;

        #endregion Fields

        #region Constructors

        public UCOverlap()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Each list is cleared before it is filled, so calling this again does not duplicate
		/// entries. The factor choices are stored as strings. The bond condition list takes the
		/// enum names in their declared order.
		/// </summary>
		public override void OnReady()
		{
			base.OnReady();
			cmb_Coating.Values.Clear();
			cmb_LdhConfiningFactor.Values.Clear();
			cmb_LdhLocationFactor.Values.Clear();
			cmb_BondCondition.Values.Clear();

			cmb_Coating.Values.AddRange(new object[] { "1", "1.2", "1.5" });
            cmb_LdhConfiningFactor.Values.AddRange(new object[] { "1", "1.6" });
			cmb_LdhLocationFactor.Values.AddRange(new object[] { "1", "1.25" });
            cmb_BondCondition.Values.AddRange(System.Enum.GetNames(typeof(BondCondition)));
        }
        /// <summary>
        /// Inputs are grouped by the radio button passed to Binder.Bind with "enabled": fc, fy, the
        /// grid and both Ldh factor lists go with rdo_OvCustom; cover and Ktr go with rdo_ovExact;
        /// the simplified coefficient and its fraction labels go with rdo_ovSimplified.
        /// </summary>
        public override void OnRun()
		{
			base.OnRun();

			Binder.Bind(lbl_fc, "enabled", rdo_OvCustom);
            Binder.Bind(lbl_fy, "enabled", rdo_OvCustom);
            Binder.Bind(dbl_OvFc, "enabled", rdo_OvCustom);
            Binder.Bind(dbl_OvFy, "enabled", rdo_OvCustom);
            Binder.Bind(gv_Table, "enabled", rdo_OvCustom);
			Binder.Bind(lbl_ldhConfiningFactor, "enabled", rdo_OvCustom);
			Binder.Bind(lbl_ldhLocationFactor, "enabled", rdo_OvCustom);
            Binder.Bind(cmb_LdhConfiningFactor, "enabled", rdo_OvCustom);
            Binder.Bind(cmb_LdhLocationFactor, "enabled", rdo_OvCustom);

            Binder.Bind(dbl_MinCover, "enabled", rdo_ovExact);
            Binder.Bind(lbl_minCover, "enabled", rdo_ovExact);
            Binder.Bind(dbl_ktr, "enabled",       rdo_ovExact);
            Binder.Bind(label11, "enabled",     rdo_ovExact);
            Binder.Bind(label8, "enabled", rdo_ovExact);

            Binder.Bind(dbl_ovSimplifiedCoef, "enabled",   rdo_ovSimplified);
            Binder.Bind(label10, "enabled",     rdo_ovSimplified);
            Binder.Bind(label6, "enabled", rdo_ovSimplified);
            Binder.Bind(label7, "enabled", rdo_ovSimplified);

            // Only a stored table is loaded here; nothing is calculated. keyMode runs last so the
            // layout matches the current code.
            FillGridview(false);
            keyMode();
        }
        /// <summary>
        /// Lays out the panel for Options.SelectedCode. groupBox_CalcMode is shown first and only
        /// the Eurocode branch hides it, so switching away from Eurocode shows it again.
        /// </summary>
        public void keyMode()
        {
            Eurocode_Panel.Visible = false;
            groupBox_CalcMode.Visible = true;
            switch (Options.SelectedCode)
            {
				// For these two codes the Ldh reduction factor row is hidden, and panel1 moves up
				// to y=56 and grows to 165 high to take the freed space.
				case Codes.Subject9_99:
				case Codes.ACI19:
                    label1.Visible = false;
                    label2.Visible = false;
                    dbl_LdhFactor.Visible = false;
                    panel1.Location = new Point(6, 56);
                    panel1.Size = new System.Drawing.Size(264, 165);
                    break;
				// Eurocode_Panel takes the top strip at (6,16), so panel1 drops to y=111 and the
				// calculating-mode group is hidden.
				case Codes.Eurocode:
                    panel1.Location = new Point(6, 111);
                    panel1.Size = new System.Drawing.Size(264, 102);
                    Eurocode_Panel.Visible = true;
                    Eurocode_Panel.Location = new Point(6, 16);
                    groupBox_CalcMode.Visible = false;
                    break;
                // The Ldh factor controls are made visible again because the ACI branch may have
                // hidden them on an earlier call.
                default:
                    panel1.Location = new Point(6, 111);
                    panel1.Size = new System.Drawing.Size(264, 102);
                    label1.Visible = true;
                    label2.Visible = true;
                    dbl_LdhFactor.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// The table is written after base.OnSave and before Parameters.Save, so it is part of the
        /// set that gets saved.
        /// </summary>
        public override void OnSave()
		{
			base.OnSave();
			Parameters["DevAndSplicesTable"] = Options.CustomDevAndSpliceTable.ToList();
			Parameters.Save();
		}
		/// <summary>
		/// With generate true a new table replaces the grid contents, and any edits are lost. With
		/// false the stored list is rebuilt. If the key is missing, the grid is left as it was, and
		/// InitializeGrid is skipped because it looks up columns by name.
		/// </summary>
		private void FillGridview(bool generate)
		{
			DevelopementAndSplicesTable devAndSpliceTable = new DevelopementAndSplicesTable();
			if (generate)
			{
				gv_Table.DataSource = devAndSpliceTable.GenerateTable();
				InitializeGrid();
			}
			else
			{
				if (Parameters["DevAndSplicesTable"] != null)
				{
					var list = Parameters["DevAndSplicesTable"].To<List<object>>();
					gv_Table.DataSource = devAndSpliceTable.GenerateTable(list);
					InitializeGrid();
				}
			}
		}

		/// <summary>
		/// Lays the development and splice table out under its column groups: the bar, its bottom
		/// and top anchorage and overlap lengths, and its hook lengths. It runs after each new data
		/// source, because the groups hold the columns of that binding.
		/// </summary>
		private void InitializeGrid()
		{
			// The first entry of each array is the group header and the rest are grid column
			// names. For example, {"Bottom","AnchBot","OvBot"} becomes group "Bottom", whose
			// single row holds AnchBot and OvBot. A name missing from the new data source would
			// break this lookup.
			var columnGroupsView = new ColumnGroupsViewDefinition();
			string[][] groups =
			{
				new[] { "Bar", "BarLable", "BarSize" },
				new[] { "Bottom", "AnchBot", "OvBot" },
				new[] { "Top", "AnchTop", "OvTop" },
				new[] { "Hook", "Ldh", "Hook" },
			};
			foreach (string[] group in groups)
			{
				var columnGroup = new GridViewColumnGroup(group[0]);
				columnGroup.Rows.Add(new GridViewColumnGroupRow());
				for (int i = 1; i < group.Length; i++)
					columnGroup.Rows[0].Columns.Add(gv_Table.Columns[group[i]]);
				columnGroupsView.ColumnGroups.Add(columnGroup);
			}
			gv_Table.ViewDefinition = columnGroupsView;
			gv_Table.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
			// The bar label names the row; only the lengths are edited.
			gv_Table.Columns["BarLable"].ReadOnly = true;
		}

		/// <summary>
		/// Wired to btn_CalculateTable.Click in InitializeComponent.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			FillGridview(true);
		}

		private void UCOverlap_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The dialog gets true only for Subject9_99 and ACI19, and false for every other code. It
		/// opens modally with this control as owner.
		/// </summary>
		private void lbl_MoreInfo_Click(object sender, EventArgs e)
		{
			bool message2019 = false;
			if(Options.SelectedCode == Codes.Subject9_99 || Options.SelectedCode == Codes.ACI19)
			{
				message2019 = true;
			}
            Form_MoreInfo frm = new Form_MoreInfo(message2019);
			frm.ShowDialog(this);
        }


        /// <summary>
        /// components is disposed only on an explicit dispose. The base class then releases the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The positions set here for panel1 and Eurocode_Panel are replaced by keyMode. The
        /// simplified coefficient box accepts 1 to 2.5. The grid blocks adding, deleting, sorting
        /// and row editing, so the data source alone sets its rows.
        /// </summary>
        private void InitializeComponent()
        {
			this.groupBox1 = new GroupBox();
			this.Eurocode_Panel = new System.Windows.Forms.Panel();
			this.label22 = new Label();
			this.label21 = new Label();
			this.label20 = new Label();
			this.label19 = new Label();
			this.label18 = new Label();
			this.label4 = new Label();
			this.label17 = new Label();
			this.label16 = new Label();
			this.label15 = new Label();
			this.dbl_GammaS = new DoubleBox();
			this.label14 = new Label();
			this.label12 = new Label();
			this.dbl_GammaC = new DoubleBox();
			this.cmb_BondCondition = new ComboBox();
			this.label9 = new Label();
			this.label5 = new Label();
			this.dbl_hookedBarShapeFactor = new DoubleBox();
			this.dbl_AlphaCT = new DoubleBox();
			this.dbl_MinCoverCd = new DoubleBox();
			this.label13 = new Label();
			this.label3 = new Label();
			this.label1 = new Label();
			this.dbl_LdhFactor = new DoubleBox();
			this.label2 = new Label();
			this.groupBox_CalcMode = new GroupBox();
			this.label6 = new Label();
			this.lineSeparator2 = new LineSeparator();
			this.label8 = new Label();
			this.rdo_ovExact = new RadioButton();
			this.lbl_minCover = new Label();
			this.dbl_ktr = new DoubleBox();
			this.dbl_MinCover = new DoubleBox();
			this.dbl_ovSimplifiedCoef = new DoubleBox();
			this.rdo_ovSimplified = new RadioButton();
			this.label7 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.gv_Table = new Telerik.WinControls.UI.RadGridView();
			this.btn_CalculateTable = new Button();
			this.cmb_Coating = new ComboBox();
			this.chk_UseLightweightConcrete = new CheckBox();
			this.lbl_Beta = new Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbl_MoreInfo = new Label();
			this.rdo_OvAuto = new RadioButton();
			this.lbl_ldhLocationFactor = new Label();
			this.rdo_OvCustom = new RadioButton();
			this.cmb_LdhLocationFactor = new ComboBox();
			this.lbl_fy = new Label();
			this.lbl_fc = new Label();
			this.lbl_ldhConfiningFactor = new Label();
			this.cmb_LdhConfiningFactor = new ComboBox();
			this.dbl_OvFy = new DoubleBox();
			this.dbl_OvFc = new DoubleBox();
			this.groupBox1.SuspendLayout();
			this.Eurocode_Panel.SuspendLayout();
			this.groupBox_CalcMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gv_Table)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Table.MasterTemplate)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Eurocode_Panel);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.dbl_LdhFactor);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.groupBox_CalcMode);
			this.groupBox1.Controls.Add(this.gv_Table);
			this.groupBox1.Controls.Add(this.btn_CalculateTable);
			this.groupBox1.Controls.Add(this.cmb_Coating);
			this.groupBox1.Controls.Add(this.chk_UseLightweightConcrete);
			this.groupBox1.Controls.Add(this.lbl_Beta);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.ForeColor = System.Drawing.Color.Navy;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(503, 439);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Development and Splices of Reinforcement";
			// 
			// Eurocode_Panel
			// 
			this.Eurocode_Panel.Controls.Add(this.label22);
			this.Eurocode_Panel.Controls.Add(this.label21);
			this.Eurocode_Panel.Controls.Add(this.label20);
			this.Eurocode_Panel.Controls.Add(this.label19);
			this.Eurocode_Panel.Controls.Add(this.label18);
			this.Eurocode_Panel.Controls.Add(this.label4);
			this.Eurocode_Panel.Controls.Add(this.label17);
			this.Eurocode_Panel.Controls.Add(this.label16);
			this.Eurocode_Panel.Controls.Add(this.label15);
			this.Eurocode_Panel.Controls.Add(this.dbl_GammaS);
			this.Eurocode_Panel.Controls.Add(this.label14);
			this.Eurocode_Panel.Controls.Add(this.label12);
			this.Eurocode_Panel.Controls.Add(this.dbl_GammaC);
			this.Eurocode_Panel.Controls.Add(this.cmb_BondCondition);
			this.Eurocode_Panel.Controls.Add(this.label9);
			this.Eurocode_Panel.Controls.Add(this.label5);
			this.Eurocode_Panel.Controls.Add(this.dbl_hookedBarShapeFactor);
			this.Eurocode_Panel.Controls.Add(this.dbl_AlphaCT);
			this.Eurocode_Panel.Controls.Add(this.dbl_MinCoverCd);
			this.Eurocode_Panel.Controls.Add(this.label13);
			this.Eurocode_Panel.Controls.Add(this.label3);
			this.Eurocode_Panel.Location = new System.Drawing.Point(6, 16);
			this.Eurocode_Panel.Name = "Eurocode_Panel";
			this.Eurocode_Panel.Size = new System.Drawing.Size(491, 87);
			this.Eurocode_Panel.TabIndex = 72;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("Symbol", 11F);
			this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label21.Location = new System.Drawing.Point(148, 8);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(27, 19);
			this.label21.Text = "a1";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label20.Location = new System.Drawing.Point(6, 10);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(137, 13);
			this.label20.Text = "Shape factor of hooked bar";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label19.Location = new System.Drawing.Point(276, 35);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(92, 13);
			this.label19.Text = "Steel partial factor";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label18.Location = new System.Drawing.Point(276, 9);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(96, 13);
			this.label18.Text = "Conc. partial factor";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(388, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(13, 13);
			this.label4.Text = "c";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label17.Location = new System.Drawing.Point(376, 2);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(16, 20);
			this.label17.Text = "g";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label16.Location = new System.Drawing.Point(389, 36);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(12, 13);
			this.label16.Text = "s";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label15.Location = new System.Drawing.Point(160, 34);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(16, 13);
			this.label15.Text = "ct";
			// 
			// dbl_GammaS
			// 
			this.dbl_GammaS.AllowNegative = false;
			this.dbl_GammaS.Label = "Cd";
			this.dbl_GammaS.Location = new System.Drawing.Point(406, 32);
			this.dbl_GammaS.Minimum = 1D;
			this.dbl_GammaS.Name = "dbl_GammaS";
			this.dbl_GammaS.Size = new System.Drawing.Size(77, 20);
			this.dbl_GammaS.TabIndex = 79;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Symbol", 9.25F);
			this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label14.Location = new System.Drawing.Point(148, 59);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(31, 16);
			this.label14.Text = "(h1)";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(377, 28);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 20);
			this.label12.Text = "g";
			// 
			// dbl_GammaC
			// 
			this.dbl_GammaC.AllowNegative = false;
			this.dbl_GammaC.Label = "Cd";
			this.dbl_GammaC.Location = new System.Drawing.Point(406, 6);
			this.dbl_GammaC.Minimum = 1D;
			this.dbl_GammaC.Name = "dbl_GammaC";
			this.dbl_GammaC.Size = new System.Drawing.Size(77, 20);
			this.dbl_GammaC.TabIndex = 77;
			// 
			// cmb_BondCondition
			// 
			this.cmb_BondCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_BondCondition.FormattingEnabled = true;
			this.cmb_BondCondition.Location = new System.Drawing.Point(182, 58);
			this.cmb_BondCondition.Name = "cmb_BondCondition";
			this.cmb_BondCondition.Size = new System.Drawing.Size(77, 21);
			this.cmb_BondCondition.TabIndex = 74;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Location = new System.Drawing.Point(6, 61);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(142, 13);
			this.label9.Text = "Quality of the bond condition";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(276, 61);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 13);
			this.label5.Text = "Min cover (cm)";
			// 
			// dbl_hookedBarShapeFactor
			// 
			this.dbl_hookedBarShapeFactor.AllowNegative = false;
			this.dbl_hookedBarShapeFactor.Location = new System.Drawing.Point(182, 7);
			this.dbl_hookedBarShapeFactor.Name = "dbl_hookedBarShapeFactor";
			this.dbl_hookedBarShapeFactor.Size = new System.Drawing.Size(77, 20);
			this.dbl_hookedBarShapeFactor.TabIndex = 17;
			// 
			// dbl_AlphaCT
			// 
			this.dbl_AlphaCT.AllowNegative = false;
			this.dbl_AlphaCT.Location = new System.Drawing.Point(182, 32);
			this.dbl_AlphaCT.Name = "dbl_AlphaCT";
			this.dbl_AlphaCT.Size = new System.Drawing.Size(77, 20);
			this.dbl_AlphaCT.TabIndex = 17;
			// 
			// dbl_MinCoverCd
			// 
			this.dbl_MinCoverCd.AllowNegative = false;
			this.dbl_MinCoverCd.Label = "Cd";
			this.dbl_MinCoverCd.Location = new System.Drawing.Point(406, 57);
			this.dbl_MinCoverCd.Minimum = 1D;
			this.dbl_MinCoverCd.Name = "dbl_MinCoverCd";
			this.dbl_MinCoverCd.Size = new System.Drawing.Size(77, 20);
			this.dbl_MinCoverCd.TabIndex = 60;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Symbol", 11F);
			this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label13.Location = new System.Drawing.Point(147, 28);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(19, 19);
			this.label13.Text = "a";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(6, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(116, 13);
			this.label3.Text = "Long term effects coef.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(17, 85);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(19, 13);
			this.label1.Text = "dh";
			// 
			// dbl_LdhFactor
			// 
			this.dbl_LdhFactor.AllowNegative = false;
			this.dbl_LdhFactor.Label = "Ldh decreasing factor";
			this.dbl_LdhFactor.Location = new System.Drawing.Point(187, 72);
			this.dbl_LdhFactor.Name = "dbl_LdhFactor";
			this.dbl_LdhFactor.Size = new System.Drawing.Size(77, 20);
			this.dbl_LdhFactor.TabIndex = 41;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(8, 79);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(140, 13);
			this.label2.Text = "L        Reduction factor - krd";
			// 
			// groupBox_CalcMode
			// 
			this.groupBox_CalcMode.Controls.Add(this.label6);
			this.groupBox_CalcMode.Controls.Add(this.lineSeparator2);
			this.groupBox_CalcMode.Controls.Add(this.label8);
			this.groupBox_CalcMode.Controls.Add(this.rdo_ovExact);
			this.groupBox_CalcMode.Controls.Add(this.lbl_minCover);
			this.groupBox_CalcMode.Controls.Add(this.dbl_ktr);
			this.groupBox_CalcMode.Controls.Add(this.dbl_MinCover);
			this.groupBox_CalcMode.Controls.Add(this.dbl_ovSimplifiedCoef);
			this.groupBox_CalcMode.Controls.Add(this.rdo_ovSimplified);
			this.groupBox_CalcMode.Controls.Add(this.label7);
			this.groupBox_CalcMode.Controls.Add(this.label10);
			this.groupBox_CalcMode.Controls.Add(this.label11);
			this.groupBox_CalcMode.Location = new System.Drawing.Point(276, 13);
			this.groupBox_CalcMode.Name = "groupBox_CalcMode";
			this.groupBox_CalcMode.Size = new System.Drawing.Size(219, 148);
			this.groupBox_CalcMode.TabIndex = 64;
			this.groupBox_CalcMode.TabStop = false;
			this.groupBox_CalcMode.Text = "Calculating Mode";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(91, 45);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(13, 13);
			this.label6.Text = "tr";
			// 
			// lineSeparator2
			// 
			this.lineSeparator2.Location = new System.Drawing.Point(58, 59);
			this.lineSeparator2.Name = "lineSeparator2";
			this.lineSeparator2.Prefix = null;
			this.lineSeparator2.Size = new System.Drawing.Size(44, 2);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Location = new System.Drawing.Point(66, 101);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(13, 13);
			this.label8.Text = "tr";
			// 
			// rdo_ovExact
			// 
			this.rdo_ovExact.AllowNull = true;
			this.rdo_ovExact.AutoSize = true;
			this.rdo_ovExact.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdo_ovExact.Location = new System.Drawing.Point(8, 79);
			this.rdo_ovExact.Name = "rdo_ovExact";
			this.rdo_ovExact.Size = new System.Drawing.Size(52, 17);
			this.rdo_ovExact.TabIndex = 66;
			this.rdo_ovExact.TabStop = true;
			this.rdo_ovExact.Text = "Exact";
			this.rdo_ovExact.UseVisualStyleBackColor = true;
			// 
			// lbl_minCover
			// 
			this.lbl_minCover.AutoSize = true;
			this.lbl_minCover.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_minCover.Location = new System.Drawing.Point(55, 122);
			this.lbl_minCover.Name = "lbl_minCover";
			this.lbl_minCover.Size = new System.Drawing.Size(73, 13);
			this.lbl_minCover.Text = "Cb factor (cm)";
			// 
			// dbl_ktr
			// 
			this.dbl_ktr.AllowNegative = false;
			this.dbl_ktr.AllowZero = true;
			this.dbl_ktr.Location = new System.Drawing.Point(136, 93);
			this.dbl_ktr.Name = "dbl_ktr";
			this.dbl_ktr.Size = new System.Drawing.Size(77, 20);
			this.dbl_ktr.TabIndex = 17;
			// 
			// dbl_MinCover
			// 
			this.dbl_MinCover.AllowNegative = false;
			this.dbl_MinCover.Location = new System.Drawing.Point(136, 119);
			this.dbl_MinCover.Name = "dbl_MinCover";
			this.dbl_MinCover.Size = new System.Drawing.Size(77, 20);
			this.dbl_MinCover.TabIndex = 18;
			// 
			// dbl_ovSimplifiedCoef
			// 
			this.dbl_ovSimplifiedCoef.AllowNegative = false;
			this.dbl_ovSimplifiedCoef.AllowZero = true;
			this.dbl_ovSimplifiedCoef.Label = "(C+Ktr) / d";
			this.dbl_ovSimplifiedCoef.Location = new System.Drawing.Point(136, 46);
			this.dbl_ovSimplifiedCoef.Maximum = 2.5D;
			this.dbl_ovSimplifiedCoef.Minimum = 1D;
			this.dbl_ovSimplifiedCoef.Name = "dbl_ovSimplifiedCoef";
			this.dbl_ovSimplifiedCoef.Size = new System.Drawing.Size(77, 20);
			this.dbl_ovSimplifiedCoef.TabIndex = 60;
			// 
			// rdo_ovSimplified
			// 
			this.rdo_ovSimplified.AllowNull = true;
			this.rdo_ovSimplified.AutoSize = true;
			this.rdo_ovSimplified.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdo_ovSimplified.Location = new System.Drawing.Point(8, 22);
			this.rdo_ovSimplified.Name = "rdo_ovSimplified";
			this.rdo_ovSimplified.Size = new System.Drawing.Size(69, 17);
			this.rdo_ovSimplified.TabIndex = 57;
			this.rdo_ovSimplified.TabStop = true;
			this.rdo_ovSimplified.Text = "Simplified";
			this.rdo_ovSimplified.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(75, 62);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(13, 13);
			this.label7.Text = "d";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(56, 44);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(39, 13);
			this.label10.Text = "Cb + K";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label11.Location = new System.Drawing.Point(55, 96);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(49, 13);
			this.label11.Text = "K     (cm)";
			// 
			// gv_Table
			// 
			this.gv_Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gv_Table.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gv_Table.EnterKeyMode = Telerik.WinControls.UI.RadGridViewEnterKeyMode.EnterMovesToNextRow;
			this.gv_Table.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gv_Table.GroupExpandAnimationType = Telerik.WinControls.UI.GridExpandAnimationType.Office;
			this.gv_Table.Location = new System.Drawing.Point(11, 217);
			// 
			// 
			// 
			this.gv_Table.MasterTemplate.AllowAddNewRow = false;
			this.gv_Table.MasterTemplate.AllowCellContextMenu = false;
			this.gv_Table.MasterTemplate.AllowColumnChooser = false;
			this.gv_Table.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.gv_Table.MasterTemplate.AllowColumnReorder = false;
			this.gv_Table.MasterTemplate.AllowColumnResize = false;
			this.gv_Table.MasterTemplate.AllowDeleteRow = false;
			this.gv_Table.MasterTemplate.AllowDragToGroup = false;
			this.gv_Table.MasterTemplate.AllowEditRow = false;
			this.gv_Table.MasterTemplate.AllowRowResize = false;
			this.gv_Table.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			this.gv_Table.MasterTemplate.EnableSorting = false;
			this.gv_Table.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
			this.gv_Table.MasterTemplate.ShowFilteringRow = false;
			this.gv_Table.MasterTemplate.ShowRowHeaderColumn = false;
			this.gv_Table.Name = "gv_Table";
			// 
			// 
			// 
			this.gv_Table.RootElement.AccessibleDescription = null;
			this.gv_Table.RootElement.AccessibleName = null;
			this.gv_Table.RootElement.ControlBounds = new System.Drawing.Rectangle(11, 217, 240, 150);
			this.gv_Table.ShowGroupPanel = false;
			this.gv_Table.Size = new System.Drawing.Size(480, 211);
			this.gv_Table.TabIndex = 29;
			this.gv_Table.Text = "radGridView1";
			// 
			// btn_CalculateTable
			// 
			this.btn_CalculateTable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_CalculateTable.Location = new System.Drawing.Point(420, 186);
			this.btn_CalculateTable.Name = "btn_CalculateTable";
			this.btn_CalculateTable.Size = new System.Drawing.Size(75, 23);
			this.btn_CalculateTable.TabIndex = 21;
			this.btn_CalculateTable.Text = "Calculate";
			this.btn_CalculateTable.UseVisualStyleBackColor = true;
			this.btn_CalculateTable.Click += new System.EventHandler(this.button1_Click);
			// 
			// cmb_Coating
			// 
			this.cmb_Coating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Coating.FormattingEnabled = true;
			this.cmb_Coating.Location = new System.Drawing.Point(187, 19);
			this.cmb_Coating.Name = "cmb_Coating";
			this.cmb_Coating.Size = new System.Drawing.Size(77, 21);
			this.cmb_Coating.TabIndex = 15;
			// 
			// chk_UseLightweightConcrete
			// 
			this.chk_UseLightweightConcrete.AllowNull = true;
			this.chk_UseLightweightConcrete.AutoSize = true;
			this.chk_UseLightweightConcrete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chk_UseLightweightConcrete.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chk_UseLightweightConcrete.Location = new System.Drawing.Point(11, 44);
			this.chk_UseLightweightConcrete.Name = "chk_UseLightweightConcrete";
			this.chk_UseLightweightConcrete.Size = new System.Drawing.Size(125, 17);
			this.chk_UseLightweightConcrete.TabIndex = 67;
			this.chk_UseLightweightConcrete.Text = "Lightweight concrete";
			// 
			// lbl_Beta
			// 
			this.lbl_Beta.AutoSize = true;
			this.lbl_Beta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Beta.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_Beta.Location = new System.Drawing.Point(8, 22);
			this.lbl_Beta.Name = "lbl_Beta";
			this.lbl_Beta.Size = new System.Drawing.Size(73, 13);
			this.lbl_Beta.Text = "Coating factor";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbl_MoreInfo);
			this.panel1.Controls.Add(this.rdo_OvAuto);
			this.panel1.Controls.Add(this.lbl_ldhLocationFactor);
			this.panel1.Controls.Add(this.rdo_OvCustom);
			this.panel1.Controls.Add(this.cmb_LdhLocationFactor);
			this.panel1.Controls.Add(this.lbl_fy);
			this.panel1.Controls.Add(this.lbl_fc);
			this.panel1.Controls.Add(this.lbl_ldhConfiningFactor);
			this.panel1.Controls.Add(this.cmb_LdhConfiningFactor);
			this.panel1.Controls.Add(this.dbl_OvFy);
			this.panel1.Controls.Add(this.dbl_OvFc);
			this.panel1.Location = new System.Drawing.Point(6, 114);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(264, 171);
			this.panel1.TabIndex = 69;
			// 
			// lbl_MoreInfo
			// 
			this.lbl_MoreInfo.AutoSize = true;
			this.lbl_MoreInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_MoreInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lbl_MoreInfo.Location = new System.Drawing.Point(92, 13);
			this.lbl_MoreInfo.Name = "lbl_MoreInfo";
			this.lbl_MoreInfo.Size = new System.Drawing.Size(60, 13);
			this.lbl_MoreInfo.Text = "More info...";
			this.lbl_MoreInfo.Click += new System.EventHandler(this.lbl_MoreInfo_Click);
			// 
			// rdo_OvAuto
			// 
			this.rdo_OvAuto.AllowNull = true;
			this.rdo_OvAuto.AutoSize = true;
			this.rdo_OvAuto.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdo_OvAuto.Location = new System.Drawing.Point(5, 10);
			this.rdo_OvAuto.Name = "rdo_OvAuto";
			this.rdo_OvAuto.Size = new System.Drawing.Size(90, 17);
			this.rdo_OvAuto.TabIndex = 0;
			this.rdo_OvAuto.TabStop = true;
			this.rdo_OvAuto.Text = "Automatically.";
			this.rdo_OvAuto.UseVisualStyleBackColor = true;
			// 
			// lbl_ldhLocationFactor
			// 
			this.lbl_ldhLocationFactor.AutoSize = true;
			this.lbl_ldhLocationFactor.BackColor = System.Drawing.Color.Transparent;
			this.lbl_ldhLocationFactor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_ldhLocationFactor.Location = new System.Drawing.Point(24, 105);
			this.lbl_ldhLocationFactor.Name = "lbl_ldhLocationFactor";
			this.lbl_ldhLocationFactor.Size = new System.Drawing.Size(105, 13);
			this.lbl_ldhLocationFactor.Text = "Location factor (Ldh)";
			// 
			// rdo_OvCustom
			// 
			this.rdo_OvCustom.AllowNull = true;
			this.rdo_OvCustom.AutoSize = true;
			this.rdo_OvCustom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rdo_OvCustom.Location = new System.Drawing.Point(5, 33);
			this.rdo_OvCustom.Name = "rdo_OvCustom";
			this.rdo_OvCustom.Size = new System.Drawing.Size(60, 17);
			this.rdo_OvCustom.TabIndex = 1;
			this.rdo_OvCustom.TabStop = true;
			this.rdo_OvCustom.Text = "Custom";
			this.rdo_OvCustom.UseVisualStyleBackColor = true;
			// 
			// cmb_LdhLocationFactor
			// 
			this.cmb_LdhLocationFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_LdhLocationFactor.Label = "Ldh modification factor";
			this.cmb_LdhLocationFactor.Location = new System.Drawing.Point(181, 102);
			this.cmb_LdhLocationFactor.Name = "cmb_LdhLocationFactor";
			this.cmb_LdhLocationFactor.Size = new System.Drawing.Size(77, 21);
			this.cmb_LdhLocationFactor.TabIndex = 77;
			// 
			// lbl_fy
			// 
			this.lbl_fy.AutoSize = true;
			this.lbl_fy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_fy.Location = new System.Drawing.Point(24, 55);
			this.lbl_fy.Name = "lbl_fy";
			this.lbl_fy.Size = new System.Drawing.Size(58, 13);
			this.lbl_fy.Text = "fy (kg/cm²)";
			// 
			// lbl_fc
			// 
			this.lbl_fc.AutoSize = true;
			this.lbl_fc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_fc.Location = new System.Drawing.Point(24, 81);
			this.lbl_fc.Name = "lbl_fc";
			this.lbl_fc.Size = new System.Drawing.Size(62, 13);
			this.lbl_fc.Text = "f'c (Kg/cm²)";
			// 
			// lbl_ldhConfiningFactor
			// 
			this.lbl_ldhConfiningFactor.AutoSize = true;
			this.lbl_ldhConfiningFactor.BackColor = System.Drawing.Color.Transparent;
			this.lbl_ldhConfiningFactor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_ldhConfiningFactor.Location = new System.Drawing.Point(24, 131);
			this.lbl_ldhConfiningFactor.Name = "lbl_ldhConfiningFactor";
			this.lbl_ldhConfiningFactor.Size = new System.Drawing.Size(105, 13);
			this.lbl_ldhConfiningFactor.Text = "Confining factor(Ldh)";
			// 
			// cmb_LdhConfiningFactor
			// 
			this.cmb_LdhConfiningFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_LdhConfiningFactor.Label = "Ldh modification factor";
			this.cmb_LdhConfiningFactor.Location = new System.Drawing.Point(181, 128);
			this.cmb_LdhConfiningFactor.Name = "cmb_LdhConfiningFactor";
			this.cmb_LdhConfiningFactor.Size = new System.Drawing.Size(77, 21);
			this.cmb_LdhConfiningFactor.TabIndex = 74;
			// 
			// dbl_OvFy
			// 
			this.dbl_OvFy.AllowNegative = false;
			this.dbl_OvFy.Location = new System.Drawing.Point(182, 52);
			this.dbl_OvFy.Name = "dbl_OvFy";
			this.dbl_OvFy.Size = new System.Drawing.Size(77, 20);
			this.dbl_OvFy.TabIndex = 19;
			// 
			// dbl_OvFc
			// 
			this.dbl_OvFc.AllowNegative = false;
			this.dbl_OvFc.Location = new System.Drawing.Point(182, 78);
			this.dbl_OvFc.Name = "dbl_OvFc";
			this.dbl_OvFc.Size = new System.Drawing.Size(77, 20);
			this.dbl_OvFc.TabIndex = 20;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label22.Location = new System.Drawing.Point(378, 61);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(20, 13);
			this.label22.Text = "Cd";
			// 
			// UCOverlap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "UCOverlap";
			this.Load += new System.EventHandler(this.UCOverlap_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.Eurocode_Panel.ResumeLayout(false);
			this.Eurocode_Panel.PerformLayout();
			this.groupBox_CalcMode.ResumeLayout(false);
			this.groupBox_CalcMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gv_Table.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Table)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Methods
	}
}
