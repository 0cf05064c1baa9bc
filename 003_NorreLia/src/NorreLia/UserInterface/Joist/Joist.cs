/*
 * Provides a Windows Forms dialog that collects material, section, load, rebar and dimension
 * settings for concrete joists and turns them into drawings in the host CAD document. Command runs
 * the host checks, loads the model's DataSet and opens the form. OnStart seeds defaults and fills
 * the elevation list from the Boundary table's distinct Z values, and OnRun binds controls so that
 * derived values such as block count and calculated dead load refresh as inputs change. Table mode
 * builds a JoistTable from the shared commonJoistData settings plus table-only keys and previews
 * or draws it; model mode runs Design per checked elevation and draws lists or plans. Paired boxes
 * on the two panels are kept in step by focus-guarded TextChanged handlers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Application;
using NorreLia.Civil;
using NorreLia.Data;
using NorreLia.Joist;
using NorreLia.Physics;
using NorreLia.UserInterface;
using Model = NorreLia.Joist.Model;

namespace NorreLia.UserInterface.Joist
{
	public class Joist : Form
	{
		/// <summary>
		/// Designer container; the constructor sets it to null before InitializeComponent, and
		/// Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private GroupBox gpb_Table;
		private GroupBox gpb_Model;
		private CheckedListBox checkedListBox_Elevations;
		private Button buttonWriteList;
		private Button buttonDrawPlan;
		private ButtonOK buttonOK;
		private ButtonCancel buttonCancel;
		private ButtonExpand buttonExpand;
		private Label lable1;
		
		/// <summary>
		/// Path of the title block inserted beside drawn tables and lists, built from
		/// Valdanex.Path; every backslash is doubled before the string reaches Lisp.InsertBlock, so
		/// each single backslash in the path arrives as two.
		/// </summary>
		private string joistBlockFile
		{
			get
			{
				string joistBlockFile = Valdanex.Path + @"Template\JoistBlock.dwg";
				
				joistBlockFile = joistBlockFile.Replace(@"\",@"\\");
				
				return joistBlockFile;
			}
		}
		private Button buttonDrawSection;
		private Button buttonDrawTable;
		private Button btnPreviewTable;
		
		/// <summary>
		/// DataSet handed in by Command before Open; Boundary reads its first table and Design
		/// passes the whole set to each Model, so it must be assigned before OnStart reads
		/// Elevations.
		/// </summary>
		public DataSet ModelData;
		private ComboBox cmb_Block_Type;
		private DoubleBox dbl_LiveLoad;
		private Label lable4;
		private Label lable3;
		private Label lable2;
		private DoubleBox dbl_DeadLoad;
		
		/// <summary>
		/// First table of ModelData; OnStart reaches it through Elevations, so a null ModelData at
		/// that point would throw.
		/// </summary>
		private DataTable Boundary
		{
			get
			{
				return ModelData.Tables[0];
			}
		}
		
		private Elevation[] Elevations
		{
			get
			{
				// Rows are sorted by Z and grouped on Z, giving one Elevation per distinct level
				// in ascending order; Z values 3, 0, 3, 6 yield levels 0, 3, 6.
				var getLevels = from row in Boundary.AsEnumerable()
					orderby row.Get<double>("Z")
					group row by row.Get<double>("Z");
				
				return getLevels.Select( r => new Elevation { Level = r.Key }).ToArray();
			}
		}
		
		public Joist()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			components = null;
			InitializeComponent();
			CheckOnSubmit = false;
			DictionaryKey = "Joist";
		}

		private TabControl tabControlSetting;
		private TabPage tabPageMaterials;
		private TabPage tabPageJoistSpec;
		private TabPage tabPageLoads;
		private TabPage tabPageBarsParameters;
		private TabPage tabPageDimensions;
		private TabPage tabPageOthers;
		private GroupBox gpb_materialProperties;
		private DoubleBox dbl_Density;
		private Label lbl_density;
		private DoubleBox dbl_SteelModule;
		private Label lable7;
		private DoubleBox dbl_Fy;
		private Label lable6;
		private DoubleBox dbl_F_c;
		private Label lbl_F_c;

		/// <summary>
		/// Seeds display units and default values, fills the block-type and elevation lists, and
		/// makes model mode and automatic dead load the initial choices.
		/// </summary>
		public override void OnStart()
		{
			
			if(Application.Valdanex.ProductName == Application.Products.SPIDER)
			{
				btn_LiveLoadIranianCode.Visible = false;
			}
			
			rdo_ModelUse.Default = true;
					rdo_UseAutomaticDeadLoad.Value = true;
			
			// The expand button grows the form by the settings tab width plus 10 and starts
			// collapsed.
			buttonExpand.Expand = tabControlSetting.Width + 10;
			buttonExpand.Value = false;
			
			// One unit manager in kgf and cm is shared by every box in this array, so they all
			// display in those units; UnitPower.Length below sets each box's length exponent, -2
			// for stresses and 1 for lengths.
			var cmUnitManager = new UnitManager { Value = Unit.Kgf_cm };
			
			DoubleBox [] cmController =
			{
				dbl_F_c,
				dbl_Fy,
				dbl_SteelModule,
				dbl_Tc,
				dbl_Hr,
				dbl_Bw,
				dbl_BlockLength,
				dbl_BlockWidth,
				dbl_MaxSpan,
				dbl_MinSpan,
				dbl_MinSpanToUseDoubleJoist,
				dbl_Step,
				dbl_AllowLongTermDeflectOver,
				dbl_MainExtend,
				dbl_RebarRoundOff,
				dbl_JoistRoundOff,
				dbl_StirrupStepRoundOff,
				dbl_C
			};
			
			cmController.ToList().ForEach( d => d.UnitManager = cmUnitManager );
			
			dbl_F_c.UnitPower.Length = -2;
			// Defaults are in base units and shown scaled by the unit manager; the drawn table
			// divides F_c by 10000, so 2100000 appears as 210 kg/cm² and the Fy default 40000000
			// as 4000.
			dbl_F_c.Default = 2100000;
			
			dbl_Fy.UnitPower.Length = -2;
			dbl_Fy.Default  = 40000000;
			
			dbl_SteelModule.UnitPower.Length =-2;
			dbl_SteelModule.Default  = 20000000000;
			
			dbl_Density.Default  = 2400;
			
			dbl_Tc.UnitPower.Length =  1;
			dbl_Tc.Default  = 0.05;
			
			dbl_Hr.UnitPower.Length =  1;
			dbl_Hr.Default  = 0.3;
			
			dbl_Bw.UnitPower.Length =  1;
			dbl_Bw.Default  = 0.125;
			
			// Both block-type combos get the same three values so the table-panel copy and the
			// spec-tab copy can mirror each other through their SelectedIndexChanged handlers.
			cmb_BlockType.Values.Add("Concrete","Polystyrene", "Tiled");
			cmb_BlockType.Default = "Concrete";
			
			cmb_Block_Type.Values.Add("Concrete","Polystyrene", "Tiled");
			cmb_Block_Type.Default = "Concrete";
			
					rdo_UseAutomaticDeadLoad.Default = true;
			
			dbl_CustomDeadLoad.Default = 550;
			
			dbl_CustomLiveLoad.Default = 200;
			
			dbl_WallsLoad.Default = 100;
			
			dbl_FlooringLoad.Default = 140;
			
			dbl_OtherLoad.Default = 50;
			
			dbl_BlockWeight.Default = 14;
			
			dbl_BlockWidth.UnitPower.Length = 1;
			dbl_BlockWidth.Default = 0.5;
			
			dbl_BlockLength.UnitPower.Length = 1;
			dbl_BlockLength.Default = 0.2;
			
			rdo_RebarMain.Default = true;
			
			// SetIfNull seeds a rebar list only when its key is missing, so sizes kept from an
			// earlier session survive; values are millimetres and the getters divide by 1000, so
			// 14 becomes 0.014.
			Parameters.SetIfNull("Mainbars",new Values(14,16,18,20));
			Parameters.SetIfNull("Addedbars",new Values(14,16,18));
			Parameters.SetIfNull("Topbars",new Values(10,12,14));
			Parameters.SetIfNull("Negativebars",new Values(14,16,18));
			Parameters.SetIfNull("Stirrupbars",new Values(6,8,10));
			Parameters.SetIfNull("Tiebars",new Values(10,12,14));
			dbl_FlexuralCoff.Default = 1;
			
			int_MinimumDepthCodeParameter.Default = 20;
			
			dbl_MinSpan.Default = 1;
			
			dbl_MaxSpan.Default = 8;
			
			dbl_Step.Default = 0.25;
			
			dbl_C.UnitPower.Length = 1;
			dbl_C.Default = 0.025;
			
			rdo_UseAutomaticDoubleJoist.Default = true;
			
			dbl_MinSpanToUseDoubleJoist.Default = 6;
			
			// The threshold box is enabled only while the min-span double-joist option is
			// selected.
			Binder.Bind(dbl_MinSpanToUseDoubleJoist, "Enabled", rdo_UseMinSpanToDoubleJoist);
			
			dbl_AllowLongTermDeflectOver.UnitPower.Length = 1;
			dbl_AllowLongTermDeflectOver.Default = 0.05;
			
			dbl_MainExtend.UnitPower.Length = 1;
			dbl_MainExtend.Default = 0.25;
			
			dbl_RebarRoundOff.UnitPower.Length = 1;
			dbl_RebarRoundOff.Default = 0.05;
			
			dbl_JoistRoundOff.UnitPower.Length = 1;
			dbl_JoistRoundOff.Default = 0.1;
			
			dbl_StirrupStepRoundOff.UnitPower.Length = 1;
			dbl_StirrupStepRoundOff.Default = 0.01;
			
			int_NumberOfPosOrRowPerTable.Default = 10;
			
			chk_CalculateLongTermDeflect.Default = true;
			
			var elevations = Elevations;
			// With no Boundary rows there are no levels, so the model panel starts disabled.
			gpb_Model.Enabled = elevations.Length == 0 ? false : true;
			elevations.ToList().ForEach( e => checkedListBox_Elevations.Values.Add(e));
			
			// Items show their Display text and carry Level as value; Design reads the checked
			// items back as Elevation objects.
			checkedListBox_Elevations.DisplayMember = "Display";
			checkedListBox_Elevations.ValueMember = "Level";
			
			// Seeds the table-panel live load from the custom live load so both boxes start equal.
			dbl_LiveLoad.Default = dbl_CustomLiveLoad.Value;
		}
		
		/// <summary>
		/// Wires change handlers so the derived boxes, the dead-load choice, the live-load mirror,
		/// the rebar list and the mode panels follow the inputs.
		/// </summary>
		public override void OnRun()
		{
			
			// joistParameters runs whenever any listed box changes, recomputing block count and
			// calculated dead load from these inputs.
			Binder.Bind(
				joistParameters,
				dbl_WallsLoad, dbl_FlooringLoad, dbl_OtherLoad, dbl_Tc, dbl_Hr, dbl_Bw,
				dbl_BlockLength, dbl_BlockWidth, dbl_BlockWeight, dbl_Density
			);
			
			// deadLoad also reacts to rob_CalculateDead, so a new calculated value passes through
			// to the table-panel dead load.
			Binder.Bind(
				deadLoad,
				rdo_UseAutomaticDeadLoad, rdo_UseCustomDeadLoad, dbl_CustomDeadLoad, rob_CalculateDead
			);
			
			Binder.Bind(
				liveLoad,
				dbl_CustomLiveLoad
			);
			
			var radioRebars = new IControl[]
			{
				rdo_RebarMain, rdo_RebarAdded, rdo_RebarNegative, rdo_RebarTie, rdo_RebarTop, rdo_RebarStirrup,
			};
			
			// Whenever a rebar-type radio changes, the one radio whose parameter is true decides
			// which size list the shared checked list edits.
			var radioRebarsBinder = Binder.Bind(
				(sender, e) =>
				{
					// SingleOrDefault returns null when no radio is true and throws if more than
					// one is.
					var selectedRadio = radioRebars.ToList().SingleOrDefault(r => Parameters.Get<bool>(r.GetIControlHandle()));
					
					if(selectedRadio != null)
					{
						// The handle loses its Rebar text and gains bars, so RebarMain maps to the
						// Mainbars key seeded in OnStart; chb_Rebars is then rebound to that list,
						// letting one list box serve all six rebar kinds.
						var parameterHandle = selectedRadio.GetIControlHandle().Replace("Rebar", string.Empty) + "bars";
						Parameters.Bind(chb_Rebars, parameterHandle);
					}
					
				},
				radioRebars
			);
			
			radioRebarsBinder.ActOnFocused = true;
			
			// Switching either mode radio reruns rdoModelTableUseValueChanged, which enables one
			// panel and disables the other.
			Binder.Bind(
				rdoModelTableUseValueChanged,
				rdo_ModelUse, rdo_TableUse
			);
			
		}
		
		private RebarCheckedListBox chb_Rebars;
		private RadioButton rdo_RebarTie;
		private RadioButton rdo_RebarStirrup;
		private RadioButton rdo_RebarNegative;
		private RadioButton rdo_RebarTop;
		private RadioButton rdo_RebarAdded;
		private RadioButton rdo_RebarMain;
		private Label lable24;
		private DoubleBox dbl_MinSpan;
		private GroupBox gpb_rebars;
		private GroupBox gpb_dimensions;
		
		/// <summary>
		/// A fresh joist model is filled from the current box values only to read its derived
		/// figures; it stays local and is discarded when the handler returns.
		/// </summary>
		private void joistParameters(object sender, ValueChangedArgs e)
		{
			
			var model = new NorreLia.Joist.Joist();
			
			model.WallsLoad = dbl_WallsLoad.Value;
			model.FlooringLoad = dbl_FlooringLoad.Value;
			model.OtherLoad = dbl_OtherLoad.Value;
			
			model.Tc = dbl_Tc.Value;
			model.Hr = dbl_Hr.Value;
			model.Width = dbl_Bw.Value;
			
			model.Block.Length = dbl_BlockLength.Value;
			model.Block.Width = dbl_BlockWidth.Value;
			model.Block.Weight = dbl_BlockWeight.Value;
			model.Block.Concrete.Density = dbl_Density.Value;
			
			rob_NumberOfBlock.Value = model.NumberOfBlocks.ToString();
			
			// Writing this read-only box fires rob_CalculateDead_TextChanged, which copies the
			// calculated dead load into dbl_DeadLoad.
			rob_CalculateDead.Value = model.FullDeadLoadForTable.ToString();
			
			// The table-panel height is Tc plus Hr in the boxes' display values; the reverse
			// handler dbl_joistHeight_TextChanged divides the height by 100 before subtracting Tc.
			dbl_JoistHeight.Value = dbl_Tc.UserValue + dbl_Hr.UserValue;
		}
		
		private void deadLoad(object sender, ValueChangedArgs e)
		{
			// In automatic mode the box keeps its current value, which
			// rob_CalculateDead_TextChanged has already set; in custom mode it takes the custom
			// box's displayed value.
			dbl_DeadLoad.Value = rdo_UseAutomaticDeadLoad.Value ?
			dbl_DeadLoad.Value :
			dbl_CustomDeadLoad.UserValue;
		}
		
		private void liveLoad(object sender, ValueChangedArgs e)
		{
			dbl_LiveLoad.Value = dbl_CustomLiveLoad.Value;
		}
		
		
		/// <summary>
		/// Selected main bar sizes converted from millimetres to metres; an empty selection yields
		/// an empty array, which preCheck rejects.
		/// </summary>
		private double[] Mainbars
		{
			get
			{
				return Parameters.Get<Values>("Mainbars").Select(item => item.ToDouble() / 1000).ToArray();
			}
		}
		
		/// <summary>
		/// Padded to a single 0 when the selection is empty; preCheck never tests this list, so
		/// running with no added bars selected is allowed.
		/// </summary>
		private double[] Addedbars
		{
			get
			{
				var addedbars = Parameters.Get<Values>("Addedbars").Select(item => item.ToDouble() / 1000).ToArray();
				
				//Needs to be added here
				//because in jobs in other cases zero item adding disturbes them
				
				addedbars = addedbars.Length == 0 ? new double[1] : addedbars;
				
				return addedbars;
			}
		}
		
		private double[] Topbars
		{
			get
			{
				return Parameters.Get<Values>("Topbars").Select(item => item.ToDouble() / 1000).ToArray();
			}
		}
		
		private double[] Negativebars
		{
			get
			{
				return Parameters.Get<Values>("Negativebars").Select(item => item.ToDouble() / 1000).ToArray();
			}
		}
		
		private double[] Stirrupbars
		{
			get
			{
				return Parameters.Get<Values>("Stirrupbars").Select(item => item.ToDouble() / 1000).ToArray();
			}
		}
		
		/// <summary>
		/// Same padding as Addedbars; because of it an empty selection shows up as Tiebars[0] == 0,
		/// which is the test preCheck uses.
		/// </summary>
		private double[] Tiebars
		{
			get
			{
				var tiebars = Parameters.Get<Values>("Tiebars").Select(item => item.ToDouble() / 1000).ToArray();
				
				//Needs to be added here
				//because in jobs in other cases zero item adding disturbes them
				
				tiebars = tiebars.Length == 0 ? new double[1] : tiebars;
				
				return tiebars;
			}
		}
		
		/// <summary>
		/// Builds the settings shared by table and model design as a new dictionary on each call,
		/// so callers can Add their own keys without affecting each other; adding a key already
		/// present here would throw.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, object> commonJoistData()
		{
			var data = new System.Collections.Generic.Dictionary<string, object>();

			data.Add("F_c", Parameters["F_c"]);
			data.Add("Fy", Parameters["Fy"]);
			data.Add("SteelModule", Parameters["SteelModule"]);
			data.Add("AllowLongTermDeflectOver", Parameters["AllowLongTermDeflectOver"]);
			data.Add("C", Parameters["C"]);
			// Fi and EpC are fixed at 0.9 and 0.003 rather than read from the form.
			data.Add("Fi", 0.9);
			data.Add("EpC", 0.003);
			
			data.Add("BlockLength", Parameters["BlockLength"]);
			data.Add("MainExtend", Parameters["MainExtend"]);
			// Negative-bar length rounding and added-bar reduction both take the same
			// RebarRoundOff value.
			data.Add("NegativeLengthRound", Parameters["RebarRoundOff"]);
			data.Add("AddedReduction", Parameters["RebarRoundOff"]);
			data.Add("StirrupStepRound", Parameters["StirrupStepRoundOff"]);
			
			
			data.Add("CalculateLongTermDeflect", Parameters["CalculateLongTermDeflect"]);
			data.Add("FlexuralCoff", Parameters["FlexuralCoff"]);
			
			
			
			// Bar lists go in as metre arrays from the getters above, so Added and Tie hold a
			// single 0 when nothing is selected.
			data.Add("Main", Mainbars);
			data.Add("Added", Addedbars);
			data.Add("Top", Topbars);
			data.Add("Negative", Negativebars);
			data.Add("Stirrup", Stirrupbars);
			data.Add("Tie", Tiebars);
			
			// At most one double-joist setting is written: the threshold for the min-span option,
			// positive infinity for never, or a true flag for automatic; if no radio is set,
			// neither key is added.
			if(rdo_UseMinSpanToDoubleJoist.Value)
				data.Add("MinSpanToUseDoubleJoist", Parameters["MinSpanToUseDoubleJoist"]);
			else
				if(rdo_NeverDoubleJoist.Value)
					data.Add("MinSpanToUseDoubleJoist", System.Double.PositiveInfinity);
				else
					if(rdo_UseAutomaticDoubleJoist.Value)
						data.Add("UseDoubleJoistAutomatic", true);
			
			
			data.Add("RoundLength", Parameters["JoistRoundOff"]);
			
			data.Add("MinimumDepthCodeParameter", Parameters["MinimumDepthCodeParameter"]);
			
			return data;
		}
		
		/// <summary>
		/// Extends the shared settings with table-only keys; DeadLoad comes from the visible
		/// dbl_DeadLoad box rather than Parameters, so the value shown on the table panel is the
		/// one the table uses.
		/// </summary>
		private JoistTable getJoistTable()
		{
			var joistTable = new JoistTable();
			joistTable.Data = commonJoistData();
			joistTable.Data.Add("Density", Parameters["Density"]);
			
			joistTable.Data.Add("MinSpan", Parameters["MinSpan"]);
			joistTable.Data.Add("MaxSpan", Parameters["MaxSpan"]);
			joistTable.Data.Add("Step", Parameters["Step"]);
			
			joistTable.Data.Add("BlockWidth", Parameters["BlockWidth"]);
			
			joistTable.Data.Add("DeadLoad", dbl_DeadLoad.Value);
			joistTable.Data.Add("LiveLoad", Parameters["LiveLoad"]);
			
			joistTable.Data.Add("Hr", Parameters["Hr"]);
			joistTable.Data.Add("Tc", Parameters["Tc"]);
			joistTable.Data.Add("Width", Parameters["Bw"]);
			
			return joistTable;
		}
		
		/// <summary>
		/// Shows the computed table in a grid after preCheck passes; nothing is drawn into the
		/// document.
		/// </summary>
		private void btnPreviewTable_Click(object sender, EventArgs e)
		{
			if(preCheck())
			{
				var view = new View();
				view.DataGrid.AutoSize = true;
				view.Width = 750;
				view.Height = 500;
				view.Text = "Preview Joist Table Data";
				
				var joistTable = getJoistTable();
				view.DataGrid.DataSource = joistTable.Listofer("Ø");
				
				view.Open();
			}
		}
		
		private void buttonDrawTable_Click(object sender, EventArgs e)
		{
			if(preCheck())
			{
				// The form hides while the user picks a point in the drawing and is shown again
				// afterwards, also when the pick is cancelled.
				this.Hide();
				
				var point = Editor.GetPoint("Select a point to draw joist table:");
				
				if(point.Status == PromptStatus.OK)
				{
					// A failed host check ends the handler here, before the table is built.
					if(Valdanex.MultipleCheck(Valdanex.Get("s1").Two as byte[]) != 500)
					{
						MessageBox.Error(Valdanex.Messages.KeyErrorReadData);
						return;
					}
					
					var joistTable = getJoistTable();
					
					string modelInfo = string.Empty;

					// The info text converts stored values for display: stresses divide by 10000
					// and lengths multiply by 100, so defaults give f'c = 210, Hr = 30 cm and Sr =
					// Bw + block width = 12.5 + 50 = 62.5 cm.
					modelInfo += "f'c = " + (Parameters.Get<double>("F_c") / 10000).ToString() + " kg/cm²\n";
					modelInfo += "Fy  = " + (Parameters.Get<double>("Fy") / 10000).ToString() + " kg/cm²\n";

					modelInfo += "Hr  = " + (Parameters.Get<double>("Hr") * 100).ToString() + " cm\n";
					modelInfo += "Tc  = " + (Parameters.Get<double>("Tc") * 100).ToString() + " cm\n";
					
					modelInfo += "Sr  = " + ((Parameters.Get<double>("Bw") * 100) + (Parameters.Get<double>("BlockWidth") * 100)).ToString() + " cm\n";
					modelInfo += "Bw  = " + (Parameters.Get<double>("Bw") * 100).ToString() + " cm\n";
					
					modelInfo += "DL  = " + Parameters.Get<double>("DeadLoad").ToString() + " kg/m²\n";
					modelInfo += "LL  = " + Parameters.Get<double>("LiveLoad").ToString() + " kg/m²\n";
					
					var modelInfoMText = new MText(modelInfo);
					modelInfoMText.TextHeight = 0.25;
					
					// The info text is offset 1.7 units up, then the table is built around it with
					// header height 4 and column index 10 widened to 3.5, which needs at least 11
					// columns.
					modelInfoMText.Move(0,1.7);
					
					var joistTableList = joistTable.Listofer(Setting.Mad);
					
					var tableFeasible = joistTableList.ToTable(modelInfoMText, false);
					tableFeasible.Default.HeaderHeight = 4.0;
					tableFeasible.Columns[10].Width = 3.5;
					
					tableFeasible.Load();
					
					tableFeasible.Move(point.Value.X, point.Value.Y);
					
					tableFeasible.Draw();
					
					// The title block goes 6.5 units left of the table's right edge and 3.7 below
					// the picked point, at the picked Z.
					var xBlockSite = point.Value.X + tableFeasible.Width - 6.5;
					var yBlockSite = point.Value.Y - 3.7;
					
					var joistBlockSite = new NorreLia.Application.Point(xBlockSite, yBlockSite, point.Value.Z);
					
					this.Document.Lisp.InsertBlock(this.joistBlockFile, joistBlockSite, 1, 1, 0);
					
					Editor.UpdateScreen();
				}
				
				this.Show();
			}
		}
		
		/// <summary>
		/// Draws a typical section without preCheck: only Tc, Hr, Bw, block type, block width,
		/// cover and block length come from the settings, while bar diameters, stirrup step and
		/// tie-beam sizes are fixed values.
		/// </summary>
		private void buttonDrawSection_Click(object sender, EventArgs e)
		{
			this.Hide();
			
			var point = Editor.GetPoint("Select a point to draw joist section :");
			
			if(point.Status == PromptStatus.OK)
			{
				var joistSection = new JoistSection();
				
				joistSection.Tc = Parameters.Get<double>("Tc");
				joistSection.Hr = Parameters.Get<double>("Hr");
				joistSection.Bw = Parameters.Get<double>("Bw");
				joistSection.BlockType = Parameters.Get<string>("BlockType");
				
				var blockWidth = Parameters.Get<double>("BlockWidth");
				
				joistSection.Sr = joistSection.Bw + blockWidth;
				
				joistSection.StirrupStep = 0.17;
				
				joistSection.TieBeamWidth = 0.125;
				
				joistSection.NumberTieBeamRebar = 4;
				
				// The section spans two rib spacings plus two webs; with Bw 0.125 and block width
				// 0.5, Sr = 0.625, Length = 1.5 and the tie beam is centred at 0.75.
				joistSection.Length = (joistSection.Sr * 2) + (joistSection.Bw * 2);
				
				joistSection.TieBeamXcenter = joistSection.Length / 2;
				
				joistSection.MainBarDiameter = 0.010;
				joistSection.AddedBarDiameter = 0.010;
				joistSection.TopBarDiameter = 0.010;
				joistSection.StirrupBarDiameter = 0.006;
				joistSection.TempReinBarDiameter = 0.006;
				joistSection.TieBeamBarDiameter = 0.010;

				joistSection.Cover = Parameters.Get<double>("C");

				joistSection.BlockLength = Parameters.Get<double>("BlockLength");
				
				joistSection.BodyJoistHeight = 0.05;
				joistSection.BodyWidth = 0.125;
				
				joistSection.Load();
				
				joistSection.Move(point.Value.X, point.Value.Y);
				
				joistSection.Draw();
				
				Editor.UpdateScreen();
			}
			
			this.Show();
		}
		
		/// <summary>
		/// Builds a fixed two-column reference table of descriptions and load values, all stored as
		/// strings, and shows it in a right-to-left grid; it changes no setting.
		/// </summary>
		private void buttonLiveLoadIranianCode_Click(object sender, EventArgs e)
		{
			DataTable dt = new DataTable();
			
			dt.Columns.Add("توضیحات", typeof(string));
			
			dt.Columns.Add("بار زنده", typeof(string));
			
			dt.Rows.Add("بام های شیب دار با پوشش سبک با شیب بیش از 10 درجه", "-");
			dt.Rows.Add("بام های شیب دار با پوشش سبک با شیب کمتر از 10 درجه", "50");
			dt.Rows.Add("بام های تخت و یا با شیب کم که به عنوان محل تجمع مورد استفاده قرار نمی گیرد", "150");
			dt.Rows.Add("سالن های عمومی و محل های تجمع دارای صندلی های ثابت", "400");
			dt.Rows.Add("سالن های عمومی و محل های تجمع بدون صندلی های ثابت", "500");
			dt.Rows.Add("راهروهای اصلی و پلکان ها در معرض رفت و آمد و تجمع کم (مسکونی و اداری)", "350");
			dt.Rows.Add("راهروهای اصلی و پلکان ها در معرض رفت و آمد و تجمع زیاد (مدارس و محل های تجمع)", "500");
			dt.Rows.Add("موتورخانه ها", "750");
			dt.Rows.Add("اتاق های هواساز، پمپ و نظایر آن", "500");
			dt.Rows.Add("محل عبور و پارک خودروهای حداکثر 1500 کیلوگرم", "350");
			dt.Rows.Add("محل عبور و پارک خودروهای حداکثر 2500 کیلوگرم", "500");
			dt.Rows.Add("محل عبور و پارک خودروهای حداکثر 4000 کیلوگرم", "600");
			dt.Rows.Add("محل عبور و پارک خودروهای حداکثر 6000 کیلوگرم", "700");
			dt.Rows.Add("محل عبور و پارک خودروهای حداکثر 9000 کیلوگرم", "800");
			dt.Rows.Add("اتاق و راهروهای خصوصی و سرویس ها", "200");
			dt.Rows.Add("انبارها", "500");
			dt.Rows.Add("اتاق های خواب و اقامت در هتل ها، خوابگاه ها و ...", "200");
			dt.Rows.Add("سالن های غذاخوری و رستوران ها", "500");
			dt.Rows.Add("شبستان مساجد و تکایا", "600");
			dt.Rows.Add("سینماها و تاترها", "500");
			dt.Rows.Add("صحنه های سینما و تاترها", "750");
			dt.Rows.Add("پایانه ها", "600");
			dt.Rows.Add("آشپزخانه ها و رخت شوی خانه ها", "500");
			dt.Rows.Add("دفاتر کار معمولی", "250");
			dt.Rows.Add("اتاق های بایگانی با قفسه های ثابت", "500");
			dt.Rows.Add("اتاق های بایگانی با قفسه های متحرک", "1000");
			dt.Rows.Add("کلاس های درسی، آزمایشگاه های سبک و قرائت خانه ها", "350");
			dt.Rows.Add("مخازن کتاب با قفسه های ثابت 250 به ازای هر متر ارتفاع مفید و حداقل", "750");
			dt.Rows.Add("مخازن کتاب با قفسه های متحرک 450 به ازای هر متر ارتفاع مفید و حداقل", "1000");
			dt.Rows.Add("کارگاه های سبک صنعتی", "600");
			dt.Rows.Add("کارگاه های متوسط صنعتی", "1000");
			dt.Rows.Add("سردخانه ها 500 به ازای هر متر ارتفاع مفید و حداقل", "1500");			
			dt.Rows.Add("کف تمام طبقات غیر از انبارها", "500");
			dt.Rows.Add("انبارها، بسته به نوع انبار و مواد داخل آن حداقل", "750");
			dt.Rows.Add("اتاق های بیمار", "200");
			dt.Rows.Add("اتاق های عمل", "300");
			
			var view = new View();
			view.Width = 600;
			view.Height = 400;
			view.Text = "Live Load Iranian Code";
			
			view.DataGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			view.DataGrid.DataSource = dt;
			view.DataGrid.Font = new System.Drawing.Font("Tahoma", 8);
			
			view.Open();
		}
		
		/// <summary>
		/// Designs every checked elevation and returns an object array holding the list of models
		/// at index 0 and the result of SetJoistPoses at index 1; returns null when the host check
		/// fails.
		/// </summary>
		private Object[] Design()
		{
			if(Valdanex.MultipleCheck(Valdanex.Get("s1").Two as byte[]) != 500)
			{
				MessageBox.Error(Valdanex.Messages.KeyErrorReadData);
				return null;
			}
			
			var selectedElevations = checkedListBox_Elevations.Value;
			
			// Levels are sorted ascending, so models are designed and later drawn from the lowest
			// level up.
			var levelList = selectedElevations.OfType<Elevation>().Select(e=> e.Level).ToList();
			levelList.Sort();
			
			var modelList = new System.Collections.Generic.List<Model>();
			
			foreach (var level in levelList)
			{
				var model = new Model();
				model.ModelData = ModelData;
				// Each model gets its own fresh settings dictionary plus model-only keys,
				// including a fixed tie-beam width of 0.125.
				model.JoistData = commonJoistData();
				
				model.JoistData.Add("OtherLoadType", OtherLoadType.Dead);
				model.JoistData.Add("MinimumJoistLength", Parameters["MinSpan"]);
				model.JoistData.Add("TieBeamWidth", 0.125);
				
				model.Elevation = level;
				
				// These handlers drive the host progress bar: it starts with this level's panel
				// count, steps once per DesignPanel and stops on DesignEnded.
				model.DesignPanel += model_DesignPanel;
				model.DesignEnded += model_DesignEnded;
				
				Editor.ProgressBarStart("Working on elevation " + level.ToString(), model.Panels.Count);
				
				model.Design();
				
				modelList.Add(model);
			}
			
			// Joist positions are assigned across all levels together, after every model has been
			// designed.
			var allJoists = NorreLia.Joist.Model.SetJoistPoses(modelList.ToArray());
			
			return new object[] {modelList, allJoists};
		}
		
		private void model_DesignEnded(object sender)
		{
			Editor.ProgressBarStop();
		}
		
		private void model_DesignPanel(object sender)
		{
			Editor.ProgressBarIncrease();
		}
		
		private void buttonWriteList_Click(object sender, EventArgs e)
		{
			if(preCheck())
			{
				this.Hide();
				
				var point = Editor.GetPoint("Select a point to write list :");
				
				if(point.Status == PromptStatus.OK)
				{
					var design = Design();
					var joists = design[1] as System.Collections.Generic.List<NorreLia.Joist.Joist>;
					
					var model = new Model();
					
					// The joists are split into drawable tables using the per-table count set on
					// the Other tab.
					var tables = model.ModelList(joists, Parameters.Get<int>("NumberOfPosOrRowPerTable"));
					
					double lastWidth = 0;
					
					// Tables are laid left to right with a gap of 1: widths 10 and 12 put the
					// second table at X + 11 and a third at X + 24.
					foreach(var table in tables)
					{
						table.Move(point.Value.X + lastWidth, point.Value.Y);
						
						table.Draw();
						lastWidth += table.Width + 1;
					}
					
					if(tables.Length > 0)
					{
						
						// The title block is anchored to the first table only, 6.5 units in from
						// its right edge and 4.7 below the picked point.
						var xBlockSite = point.Value.X + tables[0].Width - 6.5;
						var yBlockSite = point.Value.Y - 4.7;
						
						var joistBlockSite = new NorreLia.Application.Point(xBlockSite, yBlockSite, point.Value.Z);
						
						this.Document.Lisp.InsertBlock(this.joistBlockFile, joistBlockSite, 1, 1, 0);
					}
					
					Editor.UpdateScreen();
				}
				
				this.Show();
			}
		}
		
		private void buttonDrawPlan_Click(object sender, EventArgs e)
		{
			// Plan drawing checks only the flexural coefficient, not the bar lists that preCheck
			// tests.
			if(!checkFlexuralCoefficient())
				return;
			
			this.Hide();
			
			var point = Editor.GetPoint("Select a point to draw plan(s) :");
			
			if(point.Status == PromptStatus.OK)
			{
				var design = Design();
				var models = design[0] as System.Collections.Generic.List<Model>;
				
				int lastWidth = 0;
				
				foreach(var model in models)
				{
					var planSite = point.Value;
					
					model.DWG();
					
					// The Lisp routine draw_axisplan, whose presence Command checks, draws the
					// axes at the current offset; its first returned value as an integer, plus 5,
					// advances the offset for the next level, and a null result leaves the offset
					// unchanged.
					var lispResult = this.Document.Lisp.EvaluateLispExpression("draw_axisplan", planSite.X + lastWidth, planSite.Y, model.Elevation);
					
					model.Move(planSite.X + lastWidth, planSite.Y, planSite.Z);
					
					model.Draw();
					
					Editor.UpdateScreen();
					
					if(lispResult != null)
						lastWidth += lispResult[0].ToInt() + 5;
				}
			}
			
			this.Show();
		}
		private ComboBox cmb_BlockType;
		private DoubleBox dbl_Bw;
		private DoubleBox dbl_Hr;
		private DoubleBox dbl_Tc;
		private Label lable9;
		private Label lable12;
		private Label lable11;
		private Label lable10;
		private GroupBox gpb_joistSpec;
		
		/// <summary>
		/// Model mode enables the model panel and list settings and disables the table panel plus
		/// the inputs only table mode uses; the asterisk labels mark those inputs and lbl_comment
		/// names the mode they belong to. Table mode reverses every one of these settings.
		/// </summary>
		private void rdoModelTableUseValueChanged(object sender, EventArgs e)
		{
			
			if(rdo_ModelUse.Value)
			{
				gpb_Table.Enabled = false;
				gpb_Model.Enabled = true;

				gpb_Loads.Enabled = false;
				gpb_joistSpec.Enabled = false;
				gpb_AutomaticDeadParameters.Enabled = false;
				gpb_drawList.Enabled = true;

				dbl_Tc.Enabled = false;
				dbl_Hr.Enabled = false;
				dbl_Bw.Enabled = false;
				dbl_MinSpan.Enabled = false;
				dbl_MaxSpan.Enabled = false;
				dbl_Step.Enabled = false;
				dbl_F_c.Enabled = false;
				dbl_Density.Enabled = false;

				lbl_density.Enabled = false;
				lbl_F_c.Enabled = false;

				label2.Visible = true;
				label6.Visible = true;
				label3.Visible = true;
				label7.Visible = true;
				label8.Visible = true;

				lbl_comment.Text = "* Table Mode Variables";

				gpb_drawList.Text = "Draw List Parameters";
				gpb_joistSpec.Text = "Joist Spec (cm) *";
				gpb_Loads.Text = "Loads (kg/m²) *";
				gpb_AutomaticDeadParameters.Text = "Calculate Dead Load *";
			}
			else
			{
				
				gpb_Model.Enabled = false;
				gpb_Table.Enabled = true;

				gpb_Loads.Enabled = true;
				gpb_joistSpec.Enabled = true;
				gpb_drawList.Enabled = false;
				gpb_AutomaticDeadParameters.Enabled = true;

				dbl_Tc.Enabled = true;
				dbl_Hr.Enabled = true;
				dbl_Bw.Enabled = true;
				dbl_MinSpan.Enabled = true;
				dbl_MaxSpan.Enabled = true;
				dbl_Step.Enabled = true;
				dbl_F_c.Enabled = true;
				dbl_Density.Enabled = true;

				lbl_density.Enabled = true;
				lbl_F_c.Enabled = true;

				label2.Visible = false;
				label6.Visible = false;
				label3.Visible = false;
				label7.Visible = false;
				label8.Visible = false;

				lbl_comment.Text = "* Model Mode Variables";

				gpb_drawList.Text = "Draw List Parameters *";
				gpb_joistSpec.Text = "Joist Spec (cm)";
				gpb_Loads.Text = "Loads (kg/m²)";
				gpb_AutomaticDeadParameters.Text = "Calculate Dead Load";
				
				
			}
		}
		
		/// <summary>
		/// Turning automatic on copies the current calculated value into the dead-load box at once
		/// instead of waiting for the next recalculation.
		/// </summary>
		private void rdo_UseAutomaticDeadLoad_CheckedChanged(object sender, EventArgs e)
		{
			if(rdo_UseAutomaticDeadLoad.Value)
			{
				gpb_AutomaticDeadParameters.Enabled = true;
				dbl_CustomDeadLoad.Enabled = false;
				dbl_DeadLoad.Value = rob_CalculateDead.Value.ToDouble();
			}
			else
			{
				gpb_AutomaticDeadParameters.Enabled = false;
				dbl_CustomDeadLoad.Enabled = true;
			}
		}
		
		/// <summary>
		/// Focus guard: only a user typing here switches to custom dead load; writes made in code,
		/// such as from rob_CalculateDead, leave the mode alone.
		/// </summary>
		private void dbl_deadLoad_TextChanged(object sender, EventArgs e)
		{
			if(dbl_DeadLoad.Focused)
			{
				dbl_CustomDeadLoad.Value = dbl_DeadLoad.Value;
			 	rdo_UseCustomDeadLoad.Value = true;
			}
		}
		 
		private RadioButton rdo_UseAutomaticDoubleJoist;
		/// <summary>
		/// Mirrors the custom box into the table-panel box only while it is typed into; the focus
		/// check keeps the two TextChanged handlers from echoing writes back and forth.
		/// </summary>
		private void dbl_CustomDeadLoad_TextChanged(object sender, EventArgs e)
		{
			if(dbl_CustomDeadLoad.Focused)
			dbl_DeadLoad.Value = dbl_CustomDeadLoad.Value;
		}
		
		private ReadOnlyBox rob_CalculateDead;
		private ReadOnlyBox rob_NumberOfBlock;
		private GroupBox gpb_Loads;
		private DoubleBox dbl_CustomLiveLoad;
		private Label txt_CustomLiveLoad;
		private DoubleBox dbl_CustomDeadLoad;
		private RadioButton rdo_UseCustomDeadLoad;
		private RadioButton rdo_UseAutomaticDeadLoad;
		private Button btn_LiveLoadIranianCode;
		private GroupBox gpb_AutomaticDeadParameters;
		
		/// <summary>
		/// Not focus-guarded: every recalculation overwrites the table-panel dead load, in custom
		/// mode too.
		/// </summary>
		private void rob_CalculateDead_TextChanged(object sender, EventArgs e)
		{
			dbl_DeadLoad.Value = rob_CalculateDead.Value.ToDouble();
		}
		
		/// <summary>
		/// Same focus-guarded mirroring as the dead-load pair, here for live load; the two
		/// block-type combos below follow the same pattern.
		/// </summary>
		private void dbl_liveLoad_TextChanged(object sender, EventArgs e)
		{
			if(dbl_LiveLoad.Focused)
			dbl_CustomLiveLoad.Value = dbl_LiveLoad.Value;
		}
		
		private void dbl_customLiveLoad_TextChanged(object sender, EventArgs e)
		{
			if(dbl_CustomLiveLoad.Focused)
			dbl_LiveLoad.Value = dbl_CustomLiveLoad.Value;
		}
		
		private void cmb_block_type_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(cmb_Block_Type.Focused)
			cmb_BlockType.Value = cmb_Block_Type.Value;
		}
		
		private void cmb_BlockType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(cmb_BlockType.Focused)
			cmb_Block_Type.Value = cmb_BlockType.Value;
		}
		private Label label5;
		private Label label9;
		private Label label10;
		private DoubleBox dbl_JoistRoundOff;
		
		private DoubleBox dbl_JoistHeight;
		private Label label4;
		private CheckBox chk_CalculateLongTermDeflect;
		private IntBox int_MinimumDepthCodeParameter;
		
		/// <summary>
		/// Typing a total height sets Hr to height / 100 minus Tc; with Tc 0.05 and 40 entered, Hr
		/// becomes 0.35.
		/// </summary>
		private void dbl_joistHeight_TextChanged(object sender, EventArgs e)
		{
			if(dbl_JoistHeight.Focused)
			dbl_Hr.Value = (dbl_JoistHeight.Value/100) - dbl_Tc.Value;
		}
		
		/// <summary>
		/// Tc and Hr update the total height only while the user types in them, and the height
		/// box's own handler is focus-guarded too, so Hr is not written back in a loop.
		/// </summary>
		private void dbl_Tc_TextChanged(object sender, EventArgs e)
		{
			if(dbl_Tc.Focused)
			dbl_JoistHeight.Value = dbl_Tc.Value + dbl_Hr.Value;
		}
		
		private void dbl_Hr_TextChanged(object sender, EventArgs e)
		{
			if(dbl_Hr.Focused)
			dbl_JoistHeight.Value = dbl_Tc.Value + dbl_Hr.Value;
		}
		
		/// <summary>
		/// Empty-value guard used by the Leave handlers: it shows an error and puts focus back on
		/// the box, and does nothing else to stop the user leaving.
		/// </summary>
		private void checkNullToLeave(IntBox source)
		{
			var value = source.Value;
			
			if(value.IsEmpty())
			{
				MessageBox.Error("Inter Value for This parameter");
				source.Focus();
			}
		}
		
		private void checkNullToLeave(DoubleBox source)
		{
			var value = source.Value;
			
			if(value.IsEmpty())
			{
				MessageBox.Error("Inter Value for This parameter");
				source.Focus();
			}
		}
		
		private void checkZeroToLeave(IntBox source)
		{
			var value = source.Value;
			
			if(value == 0)
			{
				MessageBox.Error("Value Must Be Greater Than 0 (Zero)");
				source.Focus();
			}
		}
		
		private void checkZeroToLeave(DoubleBox source)
		{
			var value = source.Value;
			
			if(value == 0)
			{
				MessageBox.Error("Value Must Be Greater Than 0 (Zero)");
				source.Focus();
			}
		}
		
		/// <summary>
		/// Each Leave handler below calls this first and then checkNullToLeave, so a negative value
		/// is reported before an empty one.
		/// </summary>
		private void checkNegativeToLeave(IntBox source)
		{
			var value = source.Value;
			
			if(value < 0)
			{
				MessageBox.Error("Value Must Be Positive");
				source.Focus();
			}
		}
		
		private void checkNegativeToLeave(DoubleBox source)
		{
			var value = source.Value;
			
			if(value < 0)
			{
				MessageBox.Error("Value Must Be Positive");
				source.Focus();
			}
		}
		
		private void dbl_deadLoad_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_DeadLoad);
			checkNullToLeave(dbl_DeadLoad);
		}
		
		private void dbl_liveLoad_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_LiveLoad);
			checkNullToLeave(dbl_LiveLoad);
		}
		
		private void dbl_joistHeight_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_JoistHeight);
			checkNullToLeave(dbl_JoistHeight);
		}
		private Label label7;
		private Label label3;
		
		private void dbl_F_c_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_F_c);
			checkNullToLeave(dbl_F_c);
		}
		
		private void dbl_Density_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_Density);
			checkNullToLeave(dbl_Density);
		}
		private Label label8;
		private Label label6;
		private Label label2;
		
		private void dbl_Fy_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_Fy);
			checkNullToLeave(dbl_Fy);
		}
		
		private void dbl_SteelModule_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_SteelModule);
			checkNullToLeave(dbl_SteelModule);
		}
		
		private void dbl_Tc_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_Tc);
			checkNullToLeave(dbl_Tc);
		}
		
		private void dbl_Hr_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_Hr);
			checkNullToLeave(dbl_Hr);
		}
		
		private void dbl_Bw_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_Bw);
			checkNullToLeave(dbl_Bw);
		}
		private Label lable15;
		private Label lable14;
		private Label lable16;
		
		private void dbl_WallsLoad_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_WallsLoad);
			checkNullToLeave(dbl_WallsLoad);
		}
		private Label lable21;
		private Label lable20;
		private Label lable19;
		private Label lable18;
		private Label lable17;
		private IntBox int_NumberOfPosOrRowPerTable;
		private RadioButton rdo_ModelUse;
		private RadioButton rdo_TableUse;
		
		private DoubleBox dbl_WallsLoad;
		private DoubleBox dbl_BlockWeight;
		private DoubleBox dbl_BlockWidth;
		private DoubleBox dbl_BlockLength;
		private DoubleBox dbl_OtherLoad;
		private DoubleBox dbl_FlooringLoad;
		
		private void dbl_FlooringLoad_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_FlooringLoad);
			checkNullToLeave(dbl_FlooringLoad);
		}
		
		private void dbl_OtherLoad_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_OtherLoad);
			checkNullToLeave(dbl_OtherLoad);
		}
		
		private void dbl_BlockLength_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_BlockLength);
			checkNullToLeave(dbl_BlockLength);
		}
		
		private void dbl_BlockWidth_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_BlockWidth);
			checkNullToLeave(dbl_BlockWidth);
		}
		
		private void dbl_BlockWeight_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_BlockWeight);
			checkNullToLeave(dbl_BlockWeight);
		}
		
		private void dbl_MinSpan_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_MinSpan);
			checkNullToLeave(dbl_MinSpan);
		}
		
		private void dbl_MaxSpan_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_MaxSpan);
			checkNullToLeave(dbl_MaxSpan);
		}
		
		private void dbl_Step_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_Step);
			checkNullToLeave(dbl_Step);
		}
		
		
		private void dbl_C_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_C);
			checkNullToLeave(dbl_C);
		}
		private RadioButton rdo_NeverDoubleJoist;
		private RadioButton rdo_UseMinSpanToDoubleJoist;
		private Label lable25;
		private Label lable23;
		private Label lable22;
		
		private void dbl_MinSpanToUseDoubleJoist_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_MinSpanToUseDoubleJoist);
			checkNullToLeave(dbl_MinSpanToUseDoubleJoist);
		}
		private Label lable28;
		private Label lable27;
		private Label lable26;
		private Label lable29;
		
		private DoubleBox dbl_Step;
		private DoubleBox dbl_MaxSpan;
		private DoubleBox dbl_MinSpanToUseDoubleJoist;
		private DoubleBox dbl_C;
		
		private void dbl_AllowLongTermDeflectOver_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_AllowLongTermDeflectOver);
			checkNullToLeave(dbl_AllowLongTermDeflectOver);
		}
		
		private void dbl_MainExtend_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_MainExtend);
			checkNullToLeave(dbl_MainExtend);
		}
		
		private void dbl_RebarRoundOff_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_RebarRoundOff);
			checkNullToLeave(dbl_RebarRoundOff);
		}
		
		private void dbl_StirrupStepRoundOff_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(dbl_StirrupStepRoundOff);
			checkNullToLeave(dbl_StirrupStepRoundOff);
		}
		
		private void int_NumberOfPosOrRowPerTable_Leave(object sender, EventArgs e)
		{
			checkNegativeToLeave(int_NumberOfPosOrRowPerTable);
			checkNullToLeave(int_NumberOfPosOrRowPerTable);
		}
		
		/// <summary>
		/// Stops at the first failed test and shows one warning; lists are checked in the order
		/// main, top, negative, stirrup, tie, then the flexural coefficient, and added bars are not
		/// tested because an empty selection is allowed.
		/// </summary>
		private bool preCheck()
		{
			bool check = true;
			
			if(Mainbars.Length == 0)
			{
				MessageBox.Warning("No Mainbars Selected");
				check = false;
			}
			else if(Topbars.Length == 0)
			{
				MessageBox.Warning("No Topbars Selected");
				check = false;
			}
			else if(Negativebars.Length == 0)
			{
				MessageBox.Warning("No Negativebars Selected");
				check = false;
			}
			else if(Stirrupbars.Length == 0)
			{
				MessageBox.Warning("No Stirrupbars Selected");
				check = false;
			}
			else if(Tiebars[0] == 0)
			{
				MessageBox.Warning("No Tiebars Selected");
				check = false;
			}
			else if(!checkFlexuralCoefficient())
			{
				check = false;
			}
			
			return check;
		}

		/// <summary>
		/// Passes on the box's Check() result; the box is configured with Minimum 1 and Maximum 2
		/// in InitializeComponent.
		/// </summary>
		private bool checkFlexuralCoefficient()
		{
			bool check = false;
			
			if(dbl_FlexuralCoff.Check())
			{
				check = true;
			}
			
			return check;
		}
		private DoubleBox dbl_AllowLongTermDeflectOver;
		private DoubleBox dbl_MainExtend;
		private DoubleBox dbl_RebarRoundOff;
		private DoubleBox dbl_StirrupStepRoundOff;
		private GroupBox gpb_other;
		private Label label1;
		private GroupBox gpb_drawList;
		private DoubleBox dbl_FlexuralCoff;
		
		/// <summary>
		/// Entry point: requires the draw_axisplan Lisp symbol, then the host check, then
		/// Valdanex.Utilities.Get(7) before opening the dialog; each failure shows one error and no
		/// form is created.
		/// </summary>
		public static void Command()
		{
			var result = Application.AutoCAD.Document.Lisp.GetSymbol("draw_axisplan");

			if(result == null)
			{
				MessageBox.Error(Valdanex.Messages.NotLoaded);
			}
			else if(Valdanex.MultipleCheck(Valdanex.Get("s1").Two as byte[]) != 500)
			{
				MessageBox.Error(Valdanex.Messages.KeyErrorReadData);
			}
			else
			{

				var joistOK = Valdanex.Utilities.Get(7);

				if(joistOK)
				{

				var ActiveDocument = Application.AutoCAD.Document;
				
				// Only prints a notice; the DataSet is read on the next line in either case.
				if(!ActiveDocument.Model.IsJoistDataLoaded)
				ActiveDocument.Editor.Write("Loading model data...");

				DataSet ModelData = ActiveDocument.Model.JoistData;

				// An empty Boundary table only warns; the form still opens, and OnStart then finds
				// no elevations and disables the model panel.
				if( ModelData.Tables["Boundary"].Rows.Count == 0 )
				{
					MessageBox.Warning("No Filled Deck.");
				}
				var t = new Joist()
				{
					ModelData = ModelData
				};
				t.Open(ActiveDocument);
				}
				else
				{
					MessageBox.Error("Joist utility is not installed");
				}
			}
		}
		private Label lbl_comment;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-built layout with two mode panels on the left, a six-tab settings control on
		/// the right, and event wiring for the Leave checks and mirroring handlers. Each rebar
		/// radio's Tag holds its parameter key, such as Mainbars, and the flexural coefficient box
		/// is limited to 1 through 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.gpb_Table = new GroupBox();
			this.buttonDrawSection = new Button();
			this.buttonDrawTable = new Button();
			this.btnPreviewTable = new Button();
			this.dbl_JoistHeight = new NorreLia.UserInterface.DoubleBox();
			this.cmb_Block_Type = new ComboBox();
			this.dbl_LiveLoad = new NorreLia.UserInterface.DoubleBox();
			this.lable4 = new Label();
			this.lable3 = new Label();
			this.lable2 = new Label();
			this.dbl_DeadLoad = new NorreLia.UserInterface.DoubleBox();
			this.lable1 = new Label();
			this.gpb_Model = new GroupBox();
			this.buttonDrawPlan = new Button();
			this.checkedListBox_Elevations = new CheckedListBox();
			this.buttonWriteList = new Button();
			this.buttonOK = new NorreLia.UserInterface.ButtonOK();
			this.buttonCancel = new NorreLia.UserInterface.ButtonCancel();
			this.buttonExpand = new NorreLia.UserInterface.ButtonExpand();
			this.tabControlSetting = new TabControl();
			this.tabPageMaterials = new System.Windows.Forms.TabPage();
			this.gpb_materialProperties = new GroupBox();
			this.label6 = new Label();
			this.lbl_density = new Label();
			this.label2 = new Label();
			this.dbl_Density = new NorreLia.UserInterface.DoubleBox();
			this.dbl_SteelModule = new NorreLia.UserInterface.DoubleBox();
			this.lable7 = new Label();
			this.dbl_Fy = new NorreLia.UserInterface.DoubleBox();
			this.lable6 = new Label();
			this.dbl_F_c = new NorreLia.UserInterface.DoubleBox();
			this.lbl_F_c = new Label();
			this.tabPageJoistSpec = new System.Windows.Forms.TabPage();
			this.gpb_joistSpec = new GroupBox();
			this.cmb_BlockType = new ComboBox();
			this.dbl_Bw = new NorreLia.UserInterface.DoubleBox();
			this.dbl_Hr = new NorreLia.UserInterface.DoubleBox();
			this.dbl_Tc = new NorreLia.UserInterface.DoubleBox();
			this.lable12 = new Label();
			this.lable11 = new Label();
			this.lable10 = new Label();
			this.lable9 = new Label();
			this.tabPageLoads = new System.Windows.Forms.TabPage();
			this.gpb_AutomaticDeadParameters = new GroupBox();
			this.rob_CalculateDead = new NorreLia.UserInterface.ReadOnlyBox();
			this.rob_NumberOfBlock = new NorreLia.UserInterface.ReadOnlyBox();
			this.lable21 = new Label();
			this.lable20 = new Label();
			this.lable19 = new Label();
			this.lable18 = new Label();
			this.lable17 = new Label();
			this.lable16 = new Label();
			this.lable15 = new Label();
			this.dbl_BlockWeight = new NorreLia.UserInterface.DoubleBox();
			this.dbl_BlockWidth = new NorreLia.UserInterface.DoubleBox();
			this.dbl_BlockLength = new NorreLia.UserInterface.DoubleBox();
			this.dbl_OtherLoad = new NorreLia.UserInterface.DoubleBox();
			this.dbl_FlooringLoad = new NorreLia.UserInterface.DoubleBox();
			this.lable14 = new Label();
			this.dbl_WallsLoad = new NorreLia.UserInterface.DoubleBox();
			this.gpb_Loads = new GroupBox();
			this.btn_LiveLoadIranianCode = new Button();
			this.dbl_CustomLiveLoad = new NorreLia.UserInterface.DoubleBox();
			this.dbl_CustomDeadLoad = new NorreLia.UserInterface.DoubleBox();
			this.rdo_UseCustomDeadLoad = new RadioButton();
			this.txt_CustomLiveLoad = new Label();
			this.rdo_UseAutomaticDeadLoad = new RadioButton();
			this.tabPageBarsParameters = new System.Windows.Forms.TabPage();
			this.gpb_rebars = new GroupBox();
			this.label10 = new Label();
			this.dbl_FlexuralCoff = new NorreLia.UserInterface.DoubleBox();
			this.chb_Rebars = new NorreLia.UserInterface.RebarCheckedListBox();
			this.rdo_RebarMain = new RadioButton();
			this.rdo_RebarTie = new RadioButton();
			this.rdo_RebarAdded = new RadioButton();
			this.rdo_RebarStirrup = new RadioButton();
			this.rdo_RebarTop = new RadioButton();
			this.rdo_RebarNegative = new RadioButton();
			this.tabPageDimensions = new System.Windows.Forms.TabPage();
			this.gpb_dimensions = new GroupBox();
			this.int_MinimumDepthCodeParameter = new NorreLia.UserInterface.IntBox();
			this.label5 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.label7 = new Label();
			this.label3 = new Label();
			this.dbl_MinSpanToUseDoubleJoist = new NorreLia.UserInterface.DoubleBox();
			this.dbl_C = new NorreLia.UserInterface.DoubleBox();
			this.rdo_NeverDoubleJoist = new RadioButton();
			this.rdo_UseMinSpanToDoubleJoist = new RadioButton();
			this.rdo_UseAutomaticDoubleJoist = new RadioButton();
			this.lable25 = new Label();
			this.lable23 = new Label();
			this.lable22 = new Label();
			this.dbl_Step = new NorreLia.UserInterface.DoubleBox();
			this.dbl_MaxSpan = new NorreLia.UserInterface.DoubleBox();
			this.lable24 = new Label();
			this.dbl_MinSpan = new NorreLia.UserInterface.DoubleBox();
			this.tabPageOthers = new System.Windows.Forms.TabPage();
			this.gpb_drawList = new GroupBox();
			this.int_NumberOfPosOrRowPerTable = new NorreLia.UserInterface.IntBox();
			this.label1 = new Label();
			this.gpb_other = new GroupBox();
			this.chk_CalculateLongTermDeflect = new CheckBox();
			this.dbl_JoistRoundOff = new NorreLia.UserInterface.DoubleBox();
			this.label4 = new Label();
			this.dbl_StirrupStepRoundOff = new NorreLia.UserInterface.DoubleBox();
			this.lable26 = new Label();
			this.dbl_RebarRoundOff = new NorreLia.UserInterface.DoubleBox();
			this.lable27 = new Label();
			this.dbl_MainExtend = new NorreLia.UserInterface.DoubleBox();
			this.lable28 = new Label();
			this.dbl_AllowLongTermDeflectOver = new NorreLia.UserInterface.DoubleBox();
			this.lable29 = new Label();
			this.rdo_ModelUse = new RadioButton();
			this.rdo_TableUse = new RadioButton();
			this.lbl_comment = new Label();
			this.gpb_Table.SuspendLayout();
			this.gpb_Model.SuspendLayout();
			this.tabControlSetting.SuspendLayout();
			this.tabPageMaterials.SuspendLayout();
			this.gpb_materialProperties.SuspendLayout();
			this.tabPageJoistSpec.SuspendLayout();
			this.gpb_joistSpec.SuspendLayout();
			this.tabPageLoads.SuspendLayout();
			this.gpb_AutomaticDeadParameters.SuspendLayout();
			this.gpb_Loads.SuspendLayout();
			this.tabPageBarsParameters.SuspendLayout();
			this.gpb_rebars.SuspendLayout();
			this.tabPageDimensions.SuspendLayout();
			this.gpb_dimensions.SuspendLayout();
			this.tabPageOthers.SuspendLayout();
			this.gpb_drawList.SuspendLayout();
			this.gpb_other.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpb_Table
			// 
			this.gpb_Table.Controls.Add(this.buttonDrawSection);
			this.gpb_Table.Controls.Add(this.buttonDrawTable);
			this.gpb_Table.Controls.Add(this.btnPreviewTable);
			this.gpb_Table.Controls.Add(this.dbl_JoistHeight);
			this.gpb_Table.Controls.Add(this.cmb_Block_Type);
			this.gpb_Table.Controls.Add(this.dbl_LiveLoad);
			this.gpb_Table.Controls.Add(this.lable4);
			this.gpb_Table.Controls.Add(this.lable3);
			this.gpb_Table.Controls.Add(this.lable2);
			this.gpb_Table.Controls.Add(this.dbl_DeadLoad);
			this.gpb_Table.Controls.Add(this.lable1);
			this.gpb_Table.Location = new System.Drawing.Point(151, 36);
			this.gpb_Table.Name = "gpb_Table";
			this.gpb_Table.Size = new System.Drawing.Size(167, 242);
			this.gpb_Table.TabIndex = 1;
			this.gpb_Table.TabStop = false;
			this.gpb_Table.Text = "Table Information";
			// 
			// buttonDrawSection
			// 
			this.buttonDrawSection.Location = new System.Drawing.Point(31, 203);
			this.buttonDrawSection.Name = "buttonDrawSection";
			this.buttonDrawSection.Size = new System.Drawing.Size(100, 23);
			this.buttonDrawSection.TabIndex = 2;
			this.buttonDrawSection.Text = "Draw Section";
			this.buttonDrawSection.UseVisualStyleBackColor = true;
			this.buttonDrawSection.Click += new System.EventHandler(this.buttonDrawSection_Click);
			// 
			// buttonDrawTable
			// 
			this.buttonDrawTable.Location = new System.Drawing.Point(31, 174);
			this.buttonDrawTable.Name = "buttonDrawTable";
			this.buttonDrawTable.Size = new System.Drawing.Size(100, 23);
			this.buttonDrawTable.TabIndex = 1;
			this.buttonDrawTable.Text = "Draw Table";
			this.buttonDrawTable.UseVisualStyleBackColor = true;
			this.buttonDrawTable.Click += new System.EventHandler(this.buttonDrawTable_Click);
			// 
			// btnPreviewTable
			// 
			this.btnPreviewTable.Location = new System.Drawing.Point(31, 145);
			this.btnPreviewTable.Name = "btnPreviewTable";
			this.btnPreviewTable.Size = new System.Drawing.Size(100, 23);
			this.btnPreviewTable.TabIndex = 0;
			this.btnPreviewTable.Text = "Preview Table";
			this.btnPreviewTable.UseVisualStyleBackColor = true;
			this.btnPreviewTable.Click += new System.EventHandler(this.btnPreviewTable_Click);
			// 
			// dbl_JoistHeight
			// 
			this.dbl_JoistHeight.AllowNegative = false;
			this.dbl_JoistHeight.Location = new System.Drawing.Point(78, 102);
			this.dbl_JoistHeight.Name = "dbl_JoistHeight";
			this.dbl_JoistHeight.Size = new System.Drawing.Size(80, 20);
			this.dbl_JoistHeight.TabIndex = 3;
			this.dbl_JoistHeight.TextChanged += new System.EventHandler(this.dbl_joistHeight_TextChanged);
			this.dbl_JoistHeight.Leave += new System.EventHandler(this.dbl_joistHeight_Leave);
			// 
			// cmb_Block_Type
			// 
			this.cmb_Block_Type.Location = new System.Drawing.Point(78, 76);
			this.cmb_Block_Type.Name = "cmb_Block_Type";
			this.cmb_Block_Type.Size = new System.Drawing.Size(80, 21);
			this.cmb_Block_Type.TabIndex = 4;
			this.cmb_Block_Type.SelectedIndexChanged += new System.EventHandler(this.cmb_block_type_SelectedIndexChanged);
			// 
			// dbl_LiveLoad
			// 
			this.dbl_LiveLoad.AllowNegative = false;
			this.dbl_LiveLoad.AllowZero = true;
			this.dbl_LiveLoad.Location = new System.Drawing.Point(78, 50);
			this.dbl_LiveLoad.Name = "dbl_LiveLoad";
			this.dbl_LiveLoad.Size = new System.Drawing.Size(80, 20);
			this.dbl_LiveLoad.TabIndex = 5;
			this.dbl_LiveLoad.TextChanged += new System.EventHandler(this.dbl_liveLoad_TextChanged);
			this.dbl_LiveLoad.Leave += new System.EventHandler(this.dbl_liveLoad_Leave);
			// 
			// lable4
			// 
			this.lable4.AutoSize = true;
			this.lable4.Location = new System.Drawing.Point(10, 105);
			this.lable4.Name = "lable4";
			this.lable4.Size = new System.Drawing.Size(62, 13);
			this.lable4.Text = "Joist Height";
			// 
			// lable3
			// 
			this.lable3.AutoSize = true;
			this.lable3.Location = new System.Drawing.Point(10, 79);
			this.lable3.Name = "lable3";
			this.lable3.Size = new System.Drawing.Size(61, 13);
			this.lable3.Text = "Block Type";
			// 
			// lable2
			// 
			this.lable2.AutoSize = true;
			this.lable2.Location = new System.Drawing.Point(10, 52);
			this.lable2.Name = "lable2";
			this.lable2.Size = new System.Drawing.Size(54, 13);
			this.lable2.Text = "Live Load";
			// 
			// dbl_DeadLoad
			// 
			this.dbl_DeadLoad.AllowNegative = false;
			this.dbl_DeadLoad.AllowZero = true;
			this.dbl_DeadLoad.Location = new System.Drawing.Point(78, 24);
			this.dbl_DeadLoad.Name = "dbl_DeadLoad";
			this.dbl_DeadLoad.Size = new System.Drawing.Size(80, 20);
			this.dbl_DeadLoad.TabIndex = 9;
			this.dbl_DeadLoad.TextChanged += new System.EventHandler(this.dbl_deadLoad_TextChanged);
			this.dbl_DeadLoad.Leave += new System.EventHandler(this.dbl_deadLoad_Leave);
			// 
			// lable1
			// 
			this.lable1.AutoSize = true;
			this.lable1.Location = new System.Drawing.Point(10, 27);
			this.lable1.Name = "lable1";
			this.lable1.Size = new System.Drawing.Size(60, 13);
			this.lable1.Text = "Dead Load";
			// 
			// gpb_Model
			// 
			this.gpb_Model.Controls.Add(this.buttonDrawPlan);
			this.gpb_Model.Controls.Add(this.checkedListBox_Elevations);
			this.gpb_Model.Controls.Add(this.buttonWriteList);
			this.gpb_Model.Location = new System.Drawing.Point(20, 36);
			this.gpb_Model.Name = "gpb_Model";
			this.gpb_Model.Size = new System.Drawing.Size(125, 242);
			this.gpb_Model.TabIndex = 0;
			this.gpb_Model.TabStop = false;
			this.gpb_Model.Text = "Model Information";
			// 
			// buttonDrawPlan
			// 
			this.buttonDrawPlan.Location = new System.Drawing.Point(12, 174);
			this.buttonDrawPlan.Name = "buttonDrawPlan";
			this.buttonDrawPlan.Size = new System.Drawing.Size(100, 23);
			this.buttonDrawPlan.TabIndex = 3;
			this.buttonDrawPlan.Text = "Layout";
			this.buttonDrawPlan.UseVisualStyleBackColor = true;
			this.buttonDrawPlan.Click += new System.EventHandler(this.buttonDrawPlan_Click);
			// 
			// checkedListBox_Elevations
			// 
			this.checkedListBox_Elevations.FormattingEnabled = true;
			this.checkedListBox_Elevations.Location = new System.Drawing.Point(12, 19);
			this.checkedListBox_Elevations.Name = "checkedListBox_Elevations";
			this.checkedListBox_Elevations.Size = new System.Drawing.Size(100, 139);
			this.checkedListBox_Elevations.TabIndex = 0;
			// 
			// buttonWriteList
			// 
			this.buttonWriteList.Location = new System.Drawing.Point(12, 203);
			this.buttonWriteList.Name = "buttonWriteList";
			this.buttonWriteList.Size = new System.Drawing.Size(100, 23);
			this.buttonWriteList.TabIndex = 1;
			this.buttonWriteList.Text = "Write List";
			this.buttonWriteList.UseVisualStyleBackColor = true;
			this.buttonWriteList.Click += new System.EventHandler(this.buttonWriteList_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(554, 288);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 2;
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(635, 288);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonExpand
			// 
			this.buttonExpand.Location = new System.Drawing.Point(716, 288);
			this.buttonExpand.MakeParentCentered = false;
			this.buttonExpand.Name = "buttonExpand";
			this.buttonExpand.TabIndex = 4;
			this.buttonExpand.UseVisualStyleBackColor = true;
			// 
			// tabControlSetting
			// 
			this.tabControlSetting.Controls.Add(this.tabPageMaterials);
			this.tabControlSetting.Controls.Add(this.tabPageJoistSpec);
			this.tabControlSetting.Controls.Add(this.tabPageLoads);
			this.tabControlSetting.Controls.Add(this.tabPageBarsParameters);
			this.tabControlSetting.Controls.Add(this.tabPageDimensions);
			this.tabControlSetting.Controls.Add(this.tabPageOthers);
			this.tabControlSetting.Location = new System.Drawing.Point(324, 12);
			this.tabControlSetting.Name = "tabControlSetting";
			this.tabControlSetting.SelectedIndex = 0;
			this.tabControlSetting.Size = new System.Drawing.Size(419, 270);
			this.tabControlSetting.TabIndex = 5;
			// 
			// tabPageMaterials
			// 
			this.tabPageMaterials.Controls.Add(this.gpb_materialProperties);
			this.tabPageMaterials.Location = new System.Drawing.Point(4, 22);
			this.tabPageMaterials.Name = "tabPageMaterials";
			this.tabPageMaterials.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMaterials.Size = new System.Drawing.Size(411, 244);
			this.tabPageMaterials.TabIndex = 0;
			this.tabPageMaterials.Text = "Materials";
			this.tabPageMaterials.UseVisualStyleBackColor = true;
			// 
			// gpb_materialProperties
			// 
			this.gpb_materialProperties.Controls.Add(this.label6);
			this.gpb_materialProperties.Controls.Add(this.lbl_density);
			this.gpb_materialProperties.Controls.Add(this.label2);
			this.gpb_materialProperties.Controls.Add(this.dbl_Density);
			this.gpb_materialProperties.Controls.Add(this.dbl_SteelModule);
			this.gpb_materialProperties.Controls.Add(this.lable7);
			this.gpb_materialProperties.Controls.Add(this.dbl_Fy);
			this.gpb_materialProperties.Controls.Add(this.lable6);
			this.gpb_materialProperties.Controls.Add(this.dbl_F_c);
			this.gpb_materialProperties.Controls.Add(this.lbl_F_c);
			this.gpb_materialProperties.Location = new System.Drawing.Point(6, 6);
			this.gpb_materialProperties.Name = "gpb_materialProperties";
			this.gpb_materialProperties.Size = new System.Drawing.Size(399, 133);
			this.gpb_materialProperties.TabIndex = 0;
			this.gpb_materialProperties.TabStop = false;
			this.gpb_materialProperties.Text = "Material Properties";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(276, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(11, 13);
			this.label6.Text = "*";
			// 
			// lbl_density
			// 
			this.lbl_density.AutoSize = true;
			this.lbl_density.Location = new System.Drawing.Point(6, 48);
			this.lbl_density.Name = "lbl_density";
			this.lbl_density.Size = new System.Drawing.Size(125, 13);
			this.lbl_density.Text = "Concrete Density (kg/m³)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(276, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(11, 13);
			this.label2.Text = "*";
			// 
			// dbl_Density
			// 
			this.dbl_Density.AllowNegative = false;
			this.dbl_Density.Label = "Concrete Density";
			this.dbl_Density.Location = new System.Drawing.Point(293, 45);
			this.dbl_Density.Name = "dbl_Density";
			this.dbl_Density.Size = new System.Drawing.Size(100, 20);
			this.dbl_Density.TabIndex = 3;
			this.dbl_Density.Leave += new System.EventHandler(this.dbl_Density_Leave);
			// 
			// dbl_SteelModule
			// 
			this.dbl_SteelModule.AllowNegative = false;
			this.dbl_SteelModule.Label = "Modulus of Elasticity";
			this.dbl_SteelModule.Location = new System.Drawing.Point(293, 97);
			this.dbl_SteelModule.Name = "dbl_SteelModule";
			this.dbl_SteelModule.Size = new System.Drawing.Size(100, 20);
			this.dbl_SteelModule.TabIndex = 2;
			this.dbl_SteelModule.Leave += new System.EventHandler(this.dbl_SteelModule_Leave);
			// 
			// lable7
			// 
			this.lable7.AutoSize = true;
			this.lable7.Location = new System.Drawing.Point(6, 100);
			this.lable7.Name = "lable7";
			this.lable7.Size = new System.Drawing.Size(184, 13);
			this.lable7.Text = "Modulus of Elasticity (Rebar) (kg/cm²)";
			// 
			// dbl_Fy
			// 
			this.dbl_Fy.AllowNegative = false;
			this.dbl_Fy.Label = "fy";
			this.dbl_Fy.Location = new System.Drawing.Point(293, 71);
			this.dbl_Fy.Name = "dbl_Fy";
			this.dbl_Fy.Size = new System.Drawing.Size(100, 20);
			this.dbl_Fy.TabIndex = 1;
			this.dbl_Fy.Leave += new System.EventHandler(this.dbl_Fy_Leave);
			// 
			// lable6
			// 
			this.lable6.AutoSize = true;
			this.lable6.Location = new System.Drawing.Point(6, 74);
			this.lable6.Name = "lable6";
			this.lable6.Size = new System.Drawing.Size(58, 13);
			this.lable6.Text = "fy (kg/cm²)";
			// 
			// dbl_F_c
			// 
			this.dbl_F_c.AllowNegative = false;
			this.dbl_F_c.Label = "f\'c";
			this.dbl_F_c.Location = new System.Drawing.Point(293, 19);
			this.dbl_F_c.Name = "dbl_F_c";
			this.dbl_F_c.Size = new System.Drawing.Size(100, 20);
			this.dbl_F_c.TabIndex = 0;
			this.dbl_F_c.Leave += new System.EventHandler(this.dbl_F_c_Leave);
			// 
			// lbl_F_c
			// 
			this.lbl_F_c.AutoSize = true;
			this.lbl_F_c.Location = new System.Drawing.Point(6, 22);
			this.lbl_F_c.Name = "lbl_F_c";
			this.lbl_F_c.Size = new System.Drawing.Size(61, 13);
			this.lbl_F_c.Text = "f\'c (kg/cm²)";
			// 
			// tabPageJoistSpec
			// 
			this.tabPageJoistSpec.Controls.Add(this.gpb_joistSpec);
			this.tabPageJoistSpec.Location = new System.Drawing.Point(4, 22);
			this.tabPageJoistSpec.Name = "tabPageJoistSpec";
			this.tabPageJoistSpec.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageJoistSpec.Size = new System.Drawing.Size(411, 244);
			this.tabPageJoistSpec.TabIndex = 1;
			this.tabPageJoistSpec.Text = "Joist Spec";
			this.tabPageJoistSpec.UseVisualStyleBackColor = true;
			// 
			// gpb_joistSpec
			// 
			this.gpb_joistSpec.Controls.Add(this.cmb_BlockType);
			this.gpb_joistSpec.Controls.Add(this.dbl_Bw);
			this.gpb_joistSpec.Controls.Add(this.dbl_Hr);
			this.gpb_joistSpec.Controls.Add(this.dbl_Tc);
			this.gpb_joistSpec.Controls.Add(this.lable12);
			this.gpb_joistSpec.Controls.Add(this.lable11);
			this.gpb_joistSpec.Controls.Add(this.lable10);
			this.gpb_joistSpec.Controls.Add(this.lable9);
			this.gpb_joistSpec.Location = new System.Drawing.Point(6, 6);
			this.gpb_joistSpec.Name = "gpb_joistSpec";
			this.gpb_joistSpec.Size = new System.Drawing.Size(399, 130);
			this.gpb_joistSpec.TabIndex = 0;
			this.gpb_joistSpec.TabStop = false;
			this.gpb_joistSpec.Text = "Joist Spec (cm)";
			// 
			// cmb_BlockType
			// 
			this.cmb_BlockType.FormattingEnabled = true;
			this.cmb_BlockType.Label = "Block Type";
			this.cmb_BlockType.Location = new System.Drawing.Point(293, 97);
			this.cmb_BlockType.Name = "cmb_BlockType";
			this.cmb_BlockType.Size = new System.Drawing.Size(100, 21);
			this.cmb_BlockType.TabIndex = 3;
			this.cmb_BlockType.SelectedIndexChanged += new System.EventHandler(this.cmb_BlockType_SelectedIndexChanged);
			// 
			// dbl_Bw
			// 
			this.dbl_Bw.AllowNegative = false;
			this.dbl_Bw.Label = "Web Width";
			this.dbl_Bw.Location = new System.Drawing.Point(293, 71);
			this.dbl_Bw.Name = "dbl_Bw";
			this.dbl_Bw.Size = new System.Drawing.Size(100, 20);
			this.dbl_Bw.TabIndex = 2;
			this.dbl_Bw.Leave += new System.EventHandler(this.dbl_Bw_Leave);
			// 
			// dbl_Hr
			// 
			this.dbl_Hr.AllowNegative = false;
			this.dbl_Hr.Label = "Deck Depth";
			this.dbl_Hr.Location = new System.Drawing.Point(293, 45);
			this.dbl_Hr.Name = "dbl_Hr";
			this.dbl_Hr.Size = new System.Drawing.Size(100, 20);
			this.dbl_Hr.TabIndex = 1;
			this.dbl_Hr.TextChanged += new System.EventHandler(this.dbl_Hr_TextChanged);
			this.dbl_Hr.Leave += new System.EventHandler(this.dbl_Hr_Leave);
			// 
			// dbl_Tc
			// 
			this.dbl_Tc.AllowNegative = false;
			this.dbl_Tc.Label = "Slab Depth";
			this.dbl_Tc.Location = new System.Drawing.Point(293, 19);
			this.dbl_Tc.Name = "dbl_Tc";
			this.dbl_Tc.Size = new System.Drawing.Size(100, 20);
			this.dbl_Tc.TabIndex = 0;
			this.dbl_Tc.TextChanged += new System.EventHandler(this.dbl_Tc_TextChanged);
			this.dbl_Tc.Leave += new System.EventHandler(this.dbl_Tc_Leave);
			// 
			// lable12
			// 
			this.lable12.AutoSize = true;
			this.lable12.Location = new System.Drawing.Point(8, 100);
			this.lable12.Name = "lable12";
			this.lable12.Size = new System.Drawing.Size(61, 13);
			this.lable12.Text = "Block Type";
			// 
			// lable11
			// 
			this.lable11.AutoSize = true;
			this.lable11.Location = new System.Drawing.Point(8, 74);
			this.lable11.Name = "lable11";
			this.lable11.Size = new System.Drawing.Size(85, 13);
			this.lable11.Text = "Web Width (Bw)";
			// 
			// lable10
			// 
			this.lable10.AutoSize = true;
			this.lable10.Location = new System.Drawing.Point(8, 48);
			this.lable10.Name = "lable10";
			this.lable10.Size = new System.Drawing.Size(83, 13);
			this.lable10.Text = "Deck Depth (hr)";
			// 
			// lable9
			// 
			this.lable9.AutoSize = true;
			this.lable9.Location = new System.Drawing.Point(8, 22);
			this.lable9.Name = "lable9";
			this.lable9.Size = new System.Drawing.Size(78, 13);
			this.lable9.Text = "Slab Depth (tc)";
			// 
			// tabPageLoads
			// 
			this.tabPageLoads.Controls.Add(this.gpb_AutomaticDeadParameters);
			this.tabPageLoads.Controls.Add(this.gpb_Loads);
			this.tabPageLoads.Location = new System.Drawing.Point(4, 22);
			this.tabPageLoads.Name = "tabPageLoads";
			this.tabPageLoads.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLoads.Size = new System.Drawing.Size(411, 244);
			this.tabPageLoads.TabIndex = 2;
			this.tabPageLoads.Text = "Loads";
			this.tabPageLoads.UseVisualStyleBackColor = true;
			// 
			// gpb_AutomaticDeadParameters
			// 
			this.gpb_AutomaticDeadParameters.Controls.Add(this.rob_CalculateDead);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.rob_NumberOfBlock);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable21);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable20);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable19);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable18);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable17);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable16);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable15);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.dbl_BlockWeight);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.dbl_BlockWidth);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.dbl_BlockLength);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.dbl_OtherLoad);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.dbl_FlooringLoad);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.lable14);
			this.gpb_AutomaticDeadParameters.Controls.Add(this.dbl_WallsLoad);
			this.gpb_AutomaticDeadParameters.Location = new System.Drawing.Point(194, 6);
			this.gpb_AutomaticDeadParameters.Name = "gpb_AutomaticDeadParameters";
			this.gpb_AutomaticDeadParameters.Size = new System.Drawing.Size(209, 232);
			this.gpb_AutomaticDeadParameters.TabIndex = 1;
			this.gpb_AutomaticDeadParameters.TabStop = false;
			this.gpb_AutomaticDeadParameters.Text = "Calculate Dead Load";
			// 
			// rob_CalculateDead
			// 
			this.rob_CalculateDead.Location = new System.Drawing.Point(138, 201);
			this.rob_CalculateDead.Name = "rob_CalculateDead";
			this.rob_CalculateDead.Size = new System.Drawing.Size(65, 20);
			this.rob_CalculateDead.TextChanged += new System.EventHandler(this.rob_CalculateDead_TextChanged);
			// 
			// rob_NumberOfBlock
			// 
			this.rob_NumberOfBlock.Location = new System.Drawing.Point(138, 175);
			this.rob_NumberOfBlock.Name = "rob_NumberOfBlock";
			this.rob_NumberOfBlock.Size = new System.Drawing.Size(65, 20);
			// 
			// lable21
			// 
			this.lable21.AutoSize = true;
			this.lable21.Location = new System.Drawing.Point(6, 204);
			this.lable21.Name = "lable21";
			this.lable21.Size = new System.Drawing.Size(123, 13);
			this.lable21.Text = "Calculated Dead (kg/m²)";
			// 
			// lable20
			// 
			this.lable20.AutoSize = true;
			this.lable20.Location = new System.Drawing.Point(6, 178);
			this.lable20.Name = "lable20";
			this.lable20.Size = new System.Drawing.Size(116, 13);
			this.lable20.Text = "Number of Blocks (/m²)";
			// 
			// lable19
			// 
			this.lable19.AutoSize = true;
			this.lable19.Location = new System.Drawing.Point(6, 152);
			this.lable19.Name = "lable19";
			this.lable19.Size = new System.Drawing.Size(92, 13);
			this.lable19.Text = "Block Weight (kg)";
			// 
			// lable18
			// 
			this.lable18.AutoSize = true;
			this.lable18.Location = new System.Drawing.Point(6, 126);
			this.lable18.Name = "lable18";
			this.lable18.Size = new System.Drawing.Size(88, 13);
			this.lable18.Text = "Block Width (cm)";
			// 
			// lable17
			// 
			this.lable17.AutoSize = true;
			this.lable17.Location = new System.Drawing.Point(6, 100);
			this.lable17.Name = "lable17";
			this.lable17.Size = new System.Drawing.Size(93, 13);
			this.lable17.Text = "Block Length (cm)";
			// 
			// lable16
			// 
			this.lable16.AutoSize = true;
			this.lable16.Location = new System.Drawing.Point(6, 74);
			this.lable16.Name = "lable16";
			this.lable16.Size = new System.Drawing.Size(75, 13);
			this.lable16.Text = "Others (kg/m²)";
			// 
			// lable15
			// 
			this.lable15.AutoSize = true;
			this.lable15.Location = new System.Drawing.Point(6, 48);
			this.lable15.Name = "lable15";
			this.lable15.Size = new System.Drawing.Size(81, 13);
			this.lable15.Text = "Flooring (kg/m²)";
			// 
			// dbl_BlockWeight
			// 
			this.dbl_BlockWeight.AllowNegative = false;
			this.dbl_BlockWeight.AllowZero = true;
			this.dbl_BlockWeight.Label = "Block Weight";
			this.dbl_BlockWeight.Location = new System.Drawing.Point(138, 149);
			this.dbl_BlockWeight.Name = "dbl_BlockWeight";
			this.dbl_BlockWeight.Size = new System.Drawing.Size(65, 20);
			this.dbl_BlockWeight.TabIndex = 5;
			this.dbl_BlockWeight.Leave += new System.EventHandler(this.dbl_BlockWeight_Leave);
			// 
			// dbl_BlockWidth
			// 
			this.dbl_BlockWidth.AllowNegative = false;
			this.dbl_BlockWidth.AllowZero = true;
			this.dbl_BlockWidth.Label = "Block Width";
			this.dbl_BlockWidth.Location = new System.Drawing.Point(138, 123);
			this.dbl_BlockWidth.Name = "dbl_BlockWidth";
			this.dbl_BlockWidth.Size = new System.Drawing.Size(65, 20);
			this.dbl_BlockWidth.TabIndex = 4;
			this.dbl_BlockWidth.Leave += new System.EventHandler(this.dbl_BlockWidth_Leave);
			// 
			// dbl_BlockLength
			// 
			this.dbl_BlockLength.AllowNegative = false;
			this.dbl_BlockLength.AllowZero = true;
			this.dbl_BlockLength.Label = "Block Length";
			this.dbl_BlockLength.Location = new System.Drawing.Point(138, 97);
			this.dbl_BlockLength.Name = "dbl_BlockLength";
			this.dbl_BlockLength.Size = new System.Drawing.Size(65, 20);
			this.dbl_BlockLength.TabIndex = 3;
			this.dbl_BlockLength.Leave += new System.EventHandler(this.dbl_BlockLength_Leave);
			// 
			// dbl_OtherLoad
			// 
			this.dbl_OtherLoad.AllowNegative = false;
			this.dbl_OtherLoad.AllowZero = true;
			this.dbl_OtherLoad.Label = "Others Load";
			this.dbl_OtherLoad.Location = new System.Drawing.Point(138, 71);
			this.dbl_OtherLoad.Name = "dbl_OtherLoad";
			this.dbl_OtherLoad.Size = new System.Drawing.Size(65, 20);
			this.dbl_OtherLoad.TabIndex = 2;
			this.dbl_OtherLoad.Leave += new System.EventHandler(this.dbl_OtherLoad_Leave);
			// 
			// dbl_FlooringLoad
			// 
			this.dbl_FlooringLoad.AllowNegative = false;
			this.dbl_FlooringLoad.AllowZero = true;
			this.dbl_FlooringLoad.Label = "Flooring";
			this.dbl_FlooringLoad.Location = new System.Drawing.Point(138, 45);
			this.dbl_FlooringLoad.Name = "dbl_FlooringLoad";
			this.dbl_FlooringLoad.Size = new System.Drawing.Size(65, 20);
			this.dbl_FlooringLoad.TabIndex = 1;
			this.dbl_FlooringLoad.Leave += new System.EventHandler(this.dbl_FlooringLoad_Leave);
			// 
			// lable14
			// 
			this.lable14.AutoSize = true;
			this.lable14.Location = new System.Drawing.Point(6, 22);
			this.lable14.Name = "lable14";
			this.lable14.Size = new System.Drawing.Size(70, 13);
			this.lable14.Text = "Walls (kg/m²)";
			// 
			// dbl_WallsLoad
			// 
			this.dbl_WallsLoad.AllowNegative = false;
			this.dbl_WallsLoad.AllowZero = true;
			this.dbl_WallsLoad.Label = "Walls Load";
			this.dbl_WallsLoad.Location = new System.Drawing.Point(138, 19);
			this.dbl_WallsLoad.Name = "dbl_WallsLoad";
			this.dbl_WallsLoad.Size = new System.Drawing.Size(65, 20);
			this.dbl_WallsLoad.TabIndex = 0;
			this.dbl_WallsLoad.Leave += new System.EventHandler(this.dbl_WallsLoad_Leave);
			// 
			// gpb_Loads
			// 
			this.gpb_Loads.Controls.Add(this.btn_LiveLoadIranianCode);
			this.gpb_Loads.Controls.Add(this.dbl_CustomLiveLoad);
			this.gpb_Loads.Controls.Add(this.dbl_CustomDeadLoad);
			this.gpb_Loads.Controls.Add(this.rdo_UseCustomDeadLoad);
			this.gpb_Loads.Controls.Add(this.txt_CustomLiveLoad);
			this.gpb_Loads.Controls.Add(this.rdo_UseAutomaticDeadLoad);
			this.gpb_Loads.Location = new System.Drawing.Point(6, 6);
			this.gpb_Loads.Name = "gpb_Loads";
			this.gpb_Loads.Size = new System.Drawing.Size(182, 232);
			this.gpb_Loads.TabIndex = 0;
			this.gpb_Loads.TabStop = false;
			this.gpb_Loads.Text = "Loads (kg/m²)";
			// 
			// btn_LiveLoadIranianCode
			// 
			this.btn_LiveLoadIranianCode.Location = new System.Drawing.Point(6, 199);
			this.btn_LiveLoadIranianCode.Name = "btn_LiveLoadIranianCode";
			this.btn_LiveLoadIranianCode.Size = new System.Drawing.Size(170, 23);
			this.btn_LiveLoadIranianCode.TabIndex = 4;
			this.btn_LiveLoadIranianCode.Text = "Live Loads (Iranian Code)";
			this.btn_LiveLoadIranianCode.UseVisualStyleBackColor = true;
			this.btn_LiveLoadIranianCode.Click += new System.EventHandler(this.buttonLiveLoadIranianCode_Click);
			// 
			// dbl_CustomLiveLoad
			// 
			this.dbl_CustomLiveLoad.AllowNegative = false;
			this.dbl_CustomLiveLoad.AllowZero = true;
			this.dbl_CustomLiveLoad.Label = "Live Load";
			this.dbl_CustomLiveLoad.Location = new System.Drawing.Point(128, 71);
			this.dbl_CustomLiveLoad.Name = "dbl_CustomLiveLoad";
			this.dbl_CustomLiveLoad.Size = new System.Drawing.Size(48, 20);
			this.dbl_CustomLiveLoad.TabIndex = 3;
			this.dbl_CustomLiveLoad.TextChanged += new System.EventHandler(this.dbl_customLiveLoad_TextChanged);
			// 
			// dbl_CustomDeadLoad
			// 
			this.dbl_CustomDeadLoad.AllowNegative = false;
			this.dbl_CustomDeadLoad.AllowZero = true;
			this.dbl_CustomDeadLoad.Label = "Custom Dead Load";
			this.dbl_CustomDeadLoad.Location = new System.Drawing.Point(128, 45);
			this.dbl_CustomDeadLoad.Name = "dbl_CustomDeadLoad";
			this.dbl_CustomDeadLoad.Size = new System.Drawing.Size(48, 20);
			this.dbl_CustomDeadLoad.TabIndex = 2;
			this.dbl_CustomDeadLoad.TextChanged += new System.EventHandler(this.dbl_CustomDeadLoad_TextChanged);
			// 
			// rdo_UseCustomDeadLoad
			// 
			this.rdo_UseCustomDeadLoad.AllowNull = true;
			this.rdo_UseCustomDeadLoad.AutoSize = true;
			this.rdo_UseCustomDeadLoad.Location = new System.Drawing.Point(6, 46);
			this.rdo_UseCustomDeadLoad.Name = "rdo_UseCustomDeadLoad";
			this.rdo_UseCustomDeadLoad.Size = new System.Drawing.Size(116, 17);
			this.rdo_UseCustomDeadLoad.TabIndex = 1;
			this.rdo_UseCustomDeadLoad.TabStop = true;
			this.rdo_UseCustomDeadLoad.Text = "Custom Dead Load";
			this.rdo_UseCustomDeadLoad.UseVisualStyleBackColor = true;
			// 
			// txt_CustomLiveLoad
			// 
			this.txt_CustomLiveLoad.AutoSize = true;
			this.txt_CustomLiveLoad.Location = new System.Drawing.Point(6, 74);
			this.txt_CustomLiveLoad.Name = "txt_CustomLiveLoad";
			this.txt_CustomLiveLoad.Size = new System.Drawing.Size(54, 13);
			this.txt_CustomLiveLoad.Text = "Live Load";
			// 
			// rdo_UseAutomaticDeadLoad
			// 
			this.rdo_UseAutomaticDeadLoad.AllowNull = true;
			this.rdo_UseAutomaticDeadLoad.AutoSize = true;
			this.rdo_UseAutomaticDeadLoad.Location = new System.Drawing.Point(6, 20);
			this.rdo_UseAutomaticDeadLoad.Name = "rdo_UseAutomaticDeadLoad";
			this.rdo_UseAutomaticDeadLoad.Size = new System.Drawing.Size(125, 17);
			this.rdo_UseAutomaticDeadLoad.TabIndex = 0;
			this.rdo_UseAutomaticDeadLoad.TabStop = true;
			this.rdo_UseAutomaticDeadLoad.Text = "Calculate Dead Load";
			this.rdo_UseAutomaticDeadLoad.UseVisualStyleBackColor = true;
			this.rdo_UseAutomaticDeadLoad.CheckedChanged += new System.EventHandler(this.rdo_UseAutomaticDeadLoad_CheckedChanged);
			// 
			// tabPageBarsParameters
			// 
			this.tabPageBarsParameters.Controls.Add(this.gpb_rebars);
			this.tabPageBarsParameters.Location = new System.Drawing.Point(4, 22);
			this.tabPageBarsParameters.Name = "tabPageBarsParameters";
			this.tabPageBarsParameters.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBarsParameters.Size = new System.Drawing.Size(411, 244);
			this.tabPageBarsParameters.TabIndex = 3;
			this.tabPageBarsParameters.Text = "Rebars";
			this.tabPageBarsParameters.UseVisualStyleBackColor = true;
			// 
			// gpb_rebars
			// 
			this.gpb_rebars.Controls.Add(this.label10);
			this.gpb_rebars.Controls.Add(this.dbl_FlexuralCoff);
			this.gpb_rebars.Controls.Add(this.chb_Rebars);
			this.gpb_rebars.Controls.Add(this.rdo_RebarMain);
			this.gpb_rebars.Controls.Add(this.rdo_RebarTie);
			this.gpb_rebars.Controls.Add(this.rdo_RebarAdded);
			this.gpb_rebars.Controls.Add(this.rdo_RebarStirrup);
			this.gpb_rebars.Controls.Add(this.rdo_RebarTop);
			this.gpb_rebars.Controls.Add(this.rdo_RebarNegative);
			this.gpb_rebars.Location = new System.Drawing.Point(6, 6);
			this.gpb_rebars.Name = "gpb_rebars";
			this.gpb_rebars.Size = new System.Drawing.Size(399, 227);
			this.gpb_rebars.TabIndex = 0;
			this.gpb_rebars.TabStop = false;
			this.gpb_rebars.Text = "Rebars (mm)";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 201);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(147, 13);
			this.label10.Text = "Flexural Rear Area Coefficient";
			// 
			// dbl_FlexuralCoff
			// 
			this.dbl_FlexuralCoff.Label = "Flexural Coefficient";
			this.dbl_FlexuralCoff.Location = new System.Drawing.Point(169, 198);
			this.dbl_FlexuralCoff.Maximum = 2D;
			this.dbl_FlexuralCoff.Minimum = 1D;
			this.dbl_FlexuralCoff.Name = "dbl_FlexuralCoff";
			this.dbl_FlexuralCoff.Size = new System.Drawing.Size(68, 20);
			this.dbl_FlexuralCoff.TabIndex = 7;
			// 
			// chb_Rebars
			// 
			this.chb_Rebars.Bind = false;
			this.chb_Rebars.FormattingEnabled = true;
			this.chb_Rebars.Location = new System.Drawing.Point(293, 19);
			this.chb_Rebars.Name = "chb_Rebars";
			this.chb_Rebars.Size = new System.Drawing.Size(100, 199);
			this.chb_Rebars.TabIndex = 6;
			// 
			// rdo_RebarMain
			// 
			this.rdo_RebarMain.AllowNull = true;
			this.rdo_RebarMain.AutoSize = true;
			this.rdo_RebarMain.Location = new System.Drawing.Point(6, 19);
			this.rdo_RebarMain.Name = "rdo_RebarMain";
			this.rdo_RebarMain.Size = new System.Drawing.Size(103, 17);
			this.rdo_RebarMain.TabIndex = 0;
			this.rdo_RebarMain.Tag = "Mainbars";
			this.rdo_RebarMain.Text = "Main Rebar Size";
			this.rdo_RebarMain.UseVisualStyleBackColor = true;
			// 
			// rdo_RebarTie
			// 
			this.rdo_RebarTie.AllowNull = true;
			this.rdo_RebarTie.AutoSize = true;
			this.rdo_RebarTie.Location = new System.Drawing.Point(6, 134);
			this.rdo_RebarTie.Name = "rdo_RebarTie";
			this.rdo_RebarTie.Size = new System.Drawing.Size(125, 17);
			this.rdo_RebarTie.TabIndex = 5;
			this.rdo_RebarTie.Tag = "Tiebars";
			this.rdo_RebarTie.Text = "Tie Beam Rebar Size";
			this.rdo_RebarTie.UseVisualStyleBackColor = true;
			// 
			// rdo_RebarAdded
			// 
			this.rdo_RebarAdded.AllowNull = true;
			this.rdo_RebarAdded.AutoSize = true;
			this.rdo_RebarAdded.Location = new System.Drawing.Point(6, 42);
			this.rdo_RebarAdded.Name = "rdo_RebarAdded";
			this.rdo_RebarAdded.Size = new System.Drawing.Size(126, 17);
			this.rdo_RebarAdded.TabIndex = 1;
			this.rdo_RebarAdded.Tag = "Addedbars";
			this.rdo_RebarAdded.Text = "Additional Rebar Size";
			this.rdo_RebarAdded.UseVisualStyleBackColor = true;
			// 
			// rdo_RebarStirrup
			// 
			this.rdo_RebarStirrup.AllowNull = true;
			this.rdo_RebarStirrup.AutoSize = true;
			this.rdo_RebarStirrup.Location = new System.Drawing.Point(6, 111);
			this.rdo_RebarStirrup.Name = "rdo_RebarStirrup";
			this.rdo_RebarStirrup.Size = new System.Drawing.Size(110, 17);
			this.rdo_RebarStirrup.TabIndex = 4;
			this.rdo_RebarStirrup.Tag = "Stirrupbars";
			this.rdo_RebarStirrup.Text = "Stirrup Rebar Size";
			this.rdo_RebarStirrup.UseVisualStyleBackColor = true;
			// 
			// rdo_RebarTop
			// 
			this.rdo_RebarTop.AllowNull = true;
			this.rdo_RebarTop.AutoSize = true;
			this.rdo_RebarTop.Location = new System.Drawing.Point(6, 65);
			this.rdo_RebarTop.Name = "rdo_RebarTop";
			this.rdo_RebarTop.Size = new System.Drawing.Size(99, 17);
			this.rdo_RebarTop.TabIndex = 2;
			this.rdo_RebarTop.Tag = "Topbars";
			this.rdo_RebarTop.Text = "Top Rebar Size";
			this.rdo_RebarTop.UseVisualStyleBackColor = true;
			// 
			// rdo_RebarNegative
			// 
			this.rdo_RebarNegative.AllowNull = true;
			this.rdo_RebarNegative.AutoSize = true;
			this.rdo_RebarNegative.Location = new System.Drawing.Point(6, 88);
			this.rdo_RebarNegative.Name = "rdo_RebarNegative";
			this.rdo_RebarNegative.Size = new System.Drawing.Size(123, 17);
			this.rdo_RebarNegative.TabIndex = 3;
			this.rdo_RebarNegative.Tag = "Negativebars";
			this.rdo_RebarNegative.Text = "Negative Rebar Size";
			this.rdo_RebarNegative.UseVisualStyleBackColor = true;
			// 
			// tabPageDimensions
			// 
			this.tabPageDimensions.Controls.Add(this.gpb_dimensions);
			this.tabPageDimensions.Location = new System.Drawing.Point(4, 22);
			this.tabPageDimensions.Name = "tabPageDimensions";
			this.tabPageDimensions.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDimensions.Size = new System.Drawing.Size(411, 244);
			this.tabPageDimensions.TabIndex = 4;
			this.tabPageDimensions.Text = "Dimensions";
			this.tabPageDimensions.UseVisualStyleBackColor = true;
			// 
			// gpb_dimensions
			// 
			this.gpb_dimensions.Controls.Add(this.int_MinimumDepthCodeParameter);
			this.gpb_dimensions.Controls.Add(this.label5);
			this.gpb_dimensions.Controls.Add(this.label9);
			this.gpb_dimensions.Controls.Add(this.label8);
			this.gpb_dimensions.Controls.Add(this.label7);
			this.gpb_dimensions.Controls.Add(this.label3);
			this.gpb_dimensions.Controls.Add(this.dbl_MinSpanToUseDoubleJoist);
			this.gpb_dimensions.Controls.Add(this.dbl_C);
			this.gpb_dimensions.Controls.Add(this.rdo_NeverDoubleJoist);
			this.gpb_dimensions.Controls.Add(this.rdo_UseMinSpanToDoubleJoist);
			this.gpb_dimensions.Controls.Add(this.rdo_UseAutomaticDoubleJoist);
			this.gpb_dimensions.Controls.Add(this.lable25);
			this.gpb_dimensions.Controls.Add(this.lable23);
			this.gpb_dimensions.Controls.Add(this.lable22);
			this.gpb_dimensions.Controls.Add(this.dbl_Step);
			this.gpb_dimensions.Controls.Add(this.dbl_MaxSpan);
			this.gpb_dimensions.Controls.Add(this.lable24);
			this.gpb_dimensions.Controls.Add(this.dbl_MinSpan);
			this.gpb_dimensions.Location = new System.Drawing.Point(6, 6);
			this.gpb_dimensions.Name = "gpb_dimensions";
			this.gpb_dimensions.Size = new System.Drawing.Size(399, 232);
			this.gpb_dimensions.TabIndex = 0;
			this.gpb_dimensions.TabStop = false;
			this.gpb_dimensions.Text = "Dimensions";
			// 
			// int_MinimumDepthCodeParameter
			// 
			this.int_MinimumDepthCodeParameter.AllowNegative = false;
			this.int_MinimumDepthCodeParameter.Location = new System.Drawing.Point(328, 16);
			this.int_MinimumDepthCodeParameter.Maximum = 99;
			this.int_MinimumDepthCodeParameter.Minimum = 1;
			this.int_MinimumDepthCodeParameter.Name = "int_MinimumDepthCodeParameter";
			this.int_MinimumDepthCodeParameter.Size = new System.Drawing.Size(65, 20);
			this.int_MinimumDepthCodeParameter.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(304, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 13);
			this.label5.Text = "L / ";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 19);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(134, 13);
			this.label9.Text = "Minimum Depth (Subject 9)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(311, 98);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(11, 13);
			this.label8.Text = "*";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(311, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(11, 13);
			this.label7.Text = "*";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(311, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(11, 13);
			this.label3.Text = "*";
			// 
			// dbl_MinSpanToUseDoubleJoist
			// 
			this.dbl_MinSpanToUseDoubleJoist.AllowNegative = false;
			this.dbl_MinSpanToUseDoubleJoist.Label = "Minimum Span to Use Double Joist";
			this.dbl_MinSpanToUseDoubleJoist.Location = new System.Drawing.Point(328, 146);
			this.dbl_MinSpanToUseDoubleJoist.Name = "dbl_MinSpanToUseDoubleJoist";
			this.dbl_MinSpanToUseDoubleJoist.Size = new System.Drawing.Size(65, 20);
			this.dbl_MinSpanToUseDoubleJoist.TabIndex = 5;
			this.dbl_MinSpanToUseDoubleJoist.Leave += new System.EventHandler(this.dbl_MinSpanToUseDoubleJoist_Leave);
			// 
			// dbl_C
			// 
			this.dbl_C.AllowNegative = false;
			this.dbl_C.Label = "Bottom Cover";
			this.dbl_C.Location = new System.Drawing.Point(328, 120);
			this.dbl_C.Name = "dbl_C";
			this.dbl_C.Size = new System.Drawing.Size(65, 20);
			this.dbl_C.TabIndex = 4;
			this.dbl_C.Leave += new System.EventHandler(this.dbl_C_Leave);
			// 
			// rdo_NeverDoubleJoist
			// 
			this.rdo_NeverDoubleJoist.AllowNull = true;
			this.rdo_NeverDoubleJoist.AutoSize = true;
			this.rdo_NeverDoubleJoist.Location = new System.Drawing.Point(9, 199);
			this.rdo_NeverDoubleJoist.Name = "rdo_NeverDoubleJoist";
			this.rdo_NeverDoubleJoist.Size = new System.Drawing.Size(135, 17);
			this.rdo_NeverDoubleJoist.TabIndex = 8;
			this.rdo_NeverDoubleJoist.TabStop = true;
			this.rdo_NeverDoubleJoist.Text = "Never use double joists";
			this.rdo_NeverDoubleJoist.UseVisualStyleBackColor = true;
			// 
			// rdo_UseMinSpanToDoubleJoist
			// 
			this.rdo_UseMinSpanToDoubleJoist.AllowNull = true;
			this.rdo_UseMinSpanToDoubleJoist.AutoSize = true;
			this.rdo_UseMinSpanToDoubleJoist.Location = new System.Drawing.Point(9, 147);
			this.rdo_UseMinSpanToDoubleJoist.Name = "rdo_UseMinSpanToDoubleJoist";
			this.rdo_UseMinSpanToDoubleJoist.Size = new System.Drawing.Size(243, 17);
			this.rdo_UseMinSpanToDoubleJoist.TabIndex = 6;
			this.rdo_UseMinSpanToDoubleJoist.TabStop = true;
			this.rdo_UseMinSpanToDoubleJoist.Text = "Minimum Joist Length to Use Double Joists (m)";
			this.rdo_UseMinSpanToDoubleJoist.UseVisualStyleBackColor = true;
			// 
			// rdo_UseAutomaticDoubleJoist
			// 
			this.rdo_UseAutomaticDoubleJoist.AllowNull = true;
			this.rdo_UseAutomaticDoubleJoist.AutoSize = true;
			this.rdo_UseAutomaticDoubleJoist.Location = new System.Drawing.Point(9, 172);
			this.rdo_UseAutomaticDoubleJoist.Name = "rdo_UseAutomaticDoubleJoist";
			this.rdo_UseAutomaticDoubleJoist.Size = new System.Drawing.Size(301, 17);
			this.rdo_UseAutomaticDoubleJoist.TabIndex = 7;
			this.rdo_UseAutomaticDoubleJoist.TabStop = true;
			this.rdo_UseAutomaticDoubleJoist.Text = "Use double joists automatically in case of insufficient depth";
			this.rdo_UseAutomaticDoubleJoist.UseVisualStyleBackColor = true;
			// 
			// lable25
			// 
			this.lable25.AutoSize = true;
			this.lable25.Location = new System.Drawing.Point(6, 123);
			this.lable25.Name = "lable25";
			this.lable25.Size = new System.Drawing.Size(94, 13);
			this.lable25.Text = "Bottom Cover (cm)";
			// 
			// lable23
			// 
			this.lable23.AutoSize = true;
			this.lable23.Location = new System.Drawing.Point(6, 97);
			this.lable23.Name = "lable23";
			this.lable23.Size = new System.Drawing.Size(158, 13);
			this.lable23.Text = "Joist Length Increasing Step (m)";
			// 
			// lable22
			// 
			this.lable22.AutoSize = true;
			this.lable22.Location = new System.Drawing.Point(6, 71);
			this.lable22.Name = "lable22";
			this.lable22.Size = new System.Drawing.Size(128, 13);
			this.lable22.Text = "Maximum Joist Length (m)";
			// 
			// dbl_Step
			// 
			this.dbl_Step.AllowNegative = false;
			this.dbl_Step.Label = "Span Increasing Step";
			this.dbl_Step.Location = new System.Drawing.Point(328, 94);
			this.dbl_Step.Name = "dbl_Step";
			this.dbl_Step.Size = new System.Drawing.Size(65, 20);
			this.dbl_Step.TabIndex = 3;
			this.dbl_Step.Leave += new System.EventHandler(this.dbl_Step_Leave);
			// 
			// dbl_MaxSpan
			// 
			this.dbl_MaxSpan.AllowNegative = false;
			this.dbl_MaxSpan.Label = "Maximum Span Distance";
			this.dbl_MaxSpan.Location = new System.Drawing.Point(328, 68);
			this.dbl_MaxSpan.Name = "dbl_MaxSpan";
			this.dbl_MaxSpan.Size = new System.Drawing.Size(65, 20);
			this.dbl_MaxSpan.TabIndex = 2;
			this.dbl_MaxSpan.Leave += new System.EventHandler(this.dbl_MaxSpan_Leave);
			// 
			// lable24
			// 
			this.lable24.AutoSize = true;
			this.lable24.Location = new System.Drawing.Point(6, 45);
			this.lable24.Name = "lable24";
			this.lable24.Size = new System.Drawing.Size(125, 13);
			this.lable24.Text = "Minimum Joist Length (m)";
			// 
			// dbl_MinSpan
			// 
			this.dbl_MinSpan.AllowNegative = false;
			this.dbl_MinSpan.Label = "Minimum Span Distance";
			this.dbl_MinSpan.Location = new System.Drawing.Point(328, 42);
			this.dbl_MinSpan.Name = "dbl_MinSpan";
			this.dbl_MinSpan.Size = new System.Drawing.Size(65, 20);
			this.dbl_MinSpan.TabIndex = 1;
			this.dbl_MinSpan.Leave += new System.EventHandler(this.dbl_MinSpan_Leave);
			// 
			// tabPageOthers
			// 
			this.tabPageOthers.Controls.Add(this.gpb_drawList);
			this.tabPageOthers.Controls.Add(this.gpb_other);
			this.tabPageOthers.Location = new System.Drawing.Point(4, 22);
			this.tabPageOthers.Name = "tabPageOthers";
			this.tabPageOthers.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOthers.Size = new System.Drawing.Size(411, 244);
			this.tabPageOthers.TabIndex = 5;
			this.tabPageOthers.Text = "Other";
			this.tabPageOthers.UseVisualStyleBackColor = true;
			// 
			// gpb_drawList
			// 
			this.gpb_drawList.Controls.Add(this.int_NumberOfPosOrRowPerTable);
			this.gpb_drawList.Controls.Add(this.label1);
			this.gpb_drawList.Location = new System.Drawing.Point(6, 190);
			this.gpb_drawList.Name = "gpb_drawList";
			this.gpb_drawList.Size = new System.Drawing.Size(399, 48);
			this.gpb_drawList.TabIndex = 1;
			this.gpb_drawList.TabStop = false;
			this.gpb_drawList.Text = "Draw List Parameters";
			// 
			// int_NumberOfPosOrRowPerTable
			// 
			this.int_NumberOfPosOrRowPerTable.AllowNegative = false;
			this.int_NumberOfPosOrRowPerTable.Label = "Number Of Pos Per Table";
			this.int_NumberOfPosOrRowPerTable.Location = new System.Drawing.Point(328, 17);
			this.int_NumberOfPosOrRowPerTable.Name = "int_NumberOfPosOrRowPerTable";
			this.int_NumberOfPosOrRowPerTable.Size = new System.Drawing.Size(65, 20);
			this.int_NumberOfPosOrRowPerTable.TabIndex = 0;
			this.int_NumberOfPosOrRowPerTable.Leave += new System.EventHandler(this.int_NumberOfPosOrRowPerTable_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 13);
			this.label1.Text = "Number of Pos. per Table";
			// 
			// gpb_other
			// 
			this.gpb_other.Controls.Add(this.chk_CalculateLongTermDeflect);
			this.gpb_other.Controls.Add(this.dbl_JoistRoundOff);
			this.gpb_other.Controls.Add(this.label4);
			this.gpb_other.Controls.Add(this.dbl_StirrupStepRoundOff);
			this.gpb_other.Controls.Add(this.lable26);
			this.gpb_other.Controls.Add(this.dbl_RebarRoundOff);
			this.gpb_other.Controls.Add(this.lable27);
			this.gpb_other.Controls.Add(this.dbl_MainExtend);
			this.gpb_other.Controls.Add(this.lable28);
			this.gpb_other.Controls.Add(this.dbl_AllowLongTermDeflectOver);
			this.gpb_other.Controls.Add(this.lable29);
			this.gpb_other.Location = new System.Drawing.Point(6, 6);
			this.gpb_other.Name = "gpb_other";
			this.gpb_other.Size = new System.Drawing.Size(399, 178);
			this.gpb_other.TabIndex = 0;
			this.gpb_other.TabStop = false;
			this.gpb_other.Text = "Other Parameters";
			// 
			// chk_CalculateLongTermDeflect
			// 
			this.chk_CalculateLongTermDeflect.AllowNull = true;
			this.chk_CalculateLongTermDeflect.AutoSize = true;
			this.chk_CalculateLongTermDeflect.Location = new System.Drawing.Point(9, 152);
			this.chk_CalculateLongTermDeflect.Name = "chk_CalculateLongTermDeflect";
			this.chk_CalculateLongTermDeflect.Size = new System.Drawing.Size(175, 17);
			this.chk_CalculateLongTermDeflect.TabIndex = 5;
			this.chk_CalculateLongTermDeflect.Text = "Calculate Long-Term Deflection";
			this.chk_CalculateLongTermDeflect.UseVisualStyleBackColor = true;
			// 
			// dbl_JoistRoundOff
			// 
			this.dbl_JoistRoundOff.AllowNegative = false;
			this.dbl_JoistRoundOff.AllowZero = true;
			this.dbl_JoistRoundOff.Label = "Joist Round Off";
			this.dbl_JoistRoundOff.Location = new System.Drawing.Point(328, 71);
			this.dbl_JoistRoundOff.Name = "dbl_JoistRoundOff";
			this.dbl_JoistRoundOff.Size = new System.Drawing.Size(65, 20);
			this.dbl_JoistRoundOff.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(234, 13);
			this.label4.Text = "Joist (Main - Top Rebars) Length Round off (cm)";
			// 
			// dbl_StirrupStepRoundOff
			// 
			this.dbl_StirrupStepRoundOff.AllowNegative = false;
			this.dbl_StirrupStepRoundOff.AllowZero = true;
			this.dbl_StirrupStepRoundOff.Label = "Stirrup Step Round Off";
			this.dbl_StirrupStepRoundOff.Location = new System.Drawing.Point(328, 124);
			this.dbl_StirrupStepRoundOff.Name = "dbl_StirrupStepRoundOff";
			this.dbl_StirrupStepRoundOff.Size = new System.Drawing.Size(65, 20);
			this.dbl_StirrupStepRoundOff.TabIndex = 4;
			this.dbl_StirrupStepRoundOff.Leave += new System.EventHandler(this.dbl_StirrupStepRoundOff_Leave);
			// 
			// lable26
			// 
			this.lable26.AutoSize = true;
			this.lable26.Location = new System.Drawing.Point(6, 127);
			this.lable26.Name = "lable26";
			this.lable26.Size = new System.Drawing.Size(135, 13);
			this.lable26.Text = "Stirrup Step Round off (cm)";
			// 
			// dbl_RebarRoundOff
			// 
			this.dbl_RebarRoundOff.AllowNegative = false;
			this.dbl_RebarRoundOff.AllowZero = true;
			this.dbl_RebarRoundOff.Label = "Rebar Round Off";
			this.dbl_RebarRoundOff.Location = new System.Drawing.Point(328, 98);
			this.dbl_RebarRoundOff.Name = "dbl_RebarRoundOff";
			this.dbl_RebarRoundOff.Size = new System.Drawing.Size(65, 20);
			this.dbl_RebarRoundOff.TabIndex = 3;
			this.dbl_RebarRoundOff.Leave += new System.EventHandler(this.dbl_RebarRoundOff_Leave);
			// 
			// lable27
			// 
			this.lable27.AutoSize = true;
			this.lable27.Location = new System.Drawing.Point(6, 101);
			this.lable27.Name = "lable27";
			this.lable27.Size = new System.Drawing.Size(274, 13);
			this.lable27.Text = "Rebar (Negative - Added Rebars) Length Round off (cm)";
			// 
			// dbl_MainExtend
			// 
			this.dbl_MainExtend.AllowNegative = false;
			this.dbl_MainExtend.AllowZero = true;
			this.dbl_MainExtend.Label = "Mainbar Extention";
			this.dbl_MainExtend.Location = new System.Drawing.Point(328, 45);
			this.dbl_MainExtend.Name = "dbl_MainExtend";
			this.dbl_MainExtend.Size = new System.Drawing.Size(65, 20);
			this.dbl_MainExtend.TabIndex = 1;
			this.dbl_MainExtend.Leave += new System.EventHandler(this.dbl_MainExtend_Leave);
			// 
			// lable28
			// 
			this.lable28.AutoSize = true;
			this.lable28.Location = new System.Drawing.Point(6, 48);
			this.lable28.Name = "lable28";
			this.lable28.Size = new System.Drawing.Size(147, 13);
			this.lable28.Text = "Main Rebar Extension Length";
			// 
			// dbl_AllowLongTermDeflectOver
			// 
			this.dbl_AllowLongTermDeflectOver.AllowNegative = false;
			this.dbl_AllowLongTermDeflectOver.AllowZero = true;
			this.dbl_AllowLongTermDeflectOver.Label = "Allowable Long Term Deflect";
			this.dbl_AllowLongTermDeflectOver.Location = new System.Drawing.Point(328, 19);
			this.dbl_AllowLongTermDeflectOver.Name = "dbl_AllowLongTermDeflectOver";
			this.dbl_AllowLongTermDeflectOver.Size = new System.Drawing.Size(65, 20);
			this.dbl_AllowLongTermDeflectOver.TabIndex = 0;
			this.dbl_AllowLongTermDeflectOver.Leave += new System.EventHandler(this.dbl_AllowLongTermDeflectOver_Leave);
			// 
			// lable29
			// 
			this.lable29.AutoSize = true;
			this.lable29.Location = new System.Drawing.Point(6, 22);
			this.lable29.Name = "lable29";
			this.lable29.Size = new System.Drawing.Size(180, 13);
			this.lable29.Text = "Allowable Long Term Deflection (cm)";
			// 
			// rdo_ModelUse
			// 
			this.rdo_ModelUse.AllowNull = true;
			this.rdo_ModelUse.AutoSize = true;
			this.rdo_ModelUse.Location = new System.Drawing.Point(32, 13);
			this.rdo_ModelUse.Name = "rdo_ModelUse";
			this.rdo_ModelUse.Size = new System.Drawing.Size(84, 17);
			this.rdo_ModelUse.TabIndex = 6;
			this.rdo_ModelUse.TabStop = true;
			this.rdo_ModelUse.Text = "Model Mode";
			this.rdo_ModelUse.UseVisualStyleBackColor = true;
			// 
			// rdo_TableUse
			// 
			this.rdo_TableUse.AllowNull = true;
			this.rdo_TableUse.AutoSize = true;
			this.rdo_TableUse.Location = new System.Drawing.Point(164, 13);
			this.rdo_TableUse.Name = "rdo_TableUse";
			this.rdo_TableUse.Size = new System.Drawing.Size(82, 17);
			this.rdo_TableUse.TabIndex = 7;
			this.rdo_TableUse.TabStop = true;
			this.rdo_TableUse.Text = "Table Mode";
			this.rdo_TableUse.UseVisualStyleBackColor = true;
			// 
			// lbl_comment
			// 
			this.lbl_comment.AutoSize = true;
			this.lbl_comment.Location = new System.Drawing.Point(325, 293);
			this.lbl_comment.Name = "lbl_comment";
			this.lbl_comment.Size = new System.Drawing.Size(117, 13);
			this.lbl_comment.Text = "* Table Mode Variables";
			// 
			// Joist
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(750, 323);
			this.Controls.Add(this.lbl_comment);
			this.Controls.Add(this.rdo_TableUse);
			this.Controls.Add(this.rdo_ModelUse);
			this.Controls.Add(this.tabControlSetting);
			this.Controls.Add(this.buttonExpand);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.gpb_Model);
			this.Controls.Add(this.gpb_Table);
			this.Name = "Joist";
			this.Text = "Joists Schedule";
			this.gpb_Table.ResumeLayout(false);
			this.gpb_Table.PerformLayout();
			this.gpb_Model.ResumeLayout(false);
			this.tabControlSetting.ResumeLayout(false);
			this.tabPageMaterials.ResumeLayout(false);
			this.gpb_materialProperties.ResumeLayout(false);
			this.gpb_materialProperties.PerformLayout();
			this.tabPageJoistSpec.ResumeLayout(false);
			this.gpb_joistSpec.ResumeLayout(false);
			this.gpb_joistSpec.PerformLayout();
			this.tabPageLoads.ResumeLayout(false);
			this.gpb_AutomaticDeadParameters.ResumeLayout(false);
			this.gpb_AutomaticDeadParameters.PerformLayout();
			this.gpb_Loads.ResumeLayout(false);
			this.gpb_Loads.PerformLayout();
			this.tabPageBarsParameters.ResumeLayout(false);
			this.gpb_rebars.ResumeLayout(false);
			this.gpb_rebars.PerformLayout();
			this.tabPageDimensions.ResumeLayout(false);
			this.gpb_dimensions.ResumeLayout(false);
			this.gpb_dimensions.PerformLayout();
			this.tabPageOthers.ResumeLayout(false);
			this.gpb_drawList.ResumeLayout(false);
			this.gpb_drawList.PerformLayout();
			this.gpb_other.ResumeLayout(false);
			this.gpb_other.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
