/*
 * Builds and shows a formatted stirrup-design calculation report for either a beam or a column,
 * using the association data passed to the constructor. OnRun picks the builder from the
 * report-type string. Each builder reads values with lisp.Assoc and lays them out in ReportTable
 * and ReportParagraph objects. It nests every table in one single-cell FinalTable, then adds that
 * table to reportPage1 and calls ShowPage. The column builder branches on design code, ductility,
 * stirrup position, lateral shape and calculation mode, and these choices decide which columns,
 * labels and formula images appear. InitializeComponent must run before OnRun, because both
 * builders write into reportPage1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Application;
using NorreLia.Geometry;
using NorreLia.Data;
using NorreLia.UserInterface.Report;
using NorreLia.Civil;
using NorreLia.UserInterface.ProcessReport;
using BorderStyle = NorreLia.UserInterface.Report.BorderStyle;
using Color = System.Drawing.Color;
using HorizontalAlign = NorreLia.UserInterface.Report.HorizontalAlign;
using LineTypes = NorreLia.UserInterface.Report.LineTypes;
using TextAlign = NorreLia.UserInterface.Report.TextAlign;
using TextStyle = NorreLia.UserInterface.Report.TextStyle;
using VerticalAlign = NorreLia.UserInterface.Report.VerticalAlign;
namespace NorreLia.UserInterface
 {
    /// <summary>
    /// Holds the input list and the report type given at construction. Nothing is read from the
    /// data or laid out until OnRun calls one of the two builders, so the same instance shows
    /// exactly one report.
    /// </summary>
    public class ProcessReportForm : Form
     {
        /// <summary>
        /// The association list received from the caller. The beam builder reads most keys at its
        /// top level. The column builder pulls sub-lists (properties, Settings, SHEAR2-2, SHEAR3-3)
        /// out of it with the out overload of Assoc, and reads final_* values directly. It is only
        /// read, never reassigned, after construction.
        /// </summary>
        private List<object> proccessData;
        private string objectId;
        /// <summary>
        /// Compared in OnRun against two exact, case-sensitive literals. Any other value, including
        /// a different letter case, leaves the report page empty.
        /// </summary>
        private string ReportType;
        /// <summary>
        /// Set to null in the constructor and not assigned in InitializeComponent, so Dispose(bool)
        /// skips it and only the base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// The control that receives the finished FinalTable. ShowPage renders what the builders
        /// added, and PrintPreview, called by the Print button, works from the same content.
        /// </summary>
        public ReportPage reportPage1;
        private System.Windows.Forms.Button btnPrint;
        private Button btn_Help;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;

        /// <summary>
        /// Only stores its arguments and builds the controls. No key is looked up until OnRun, so
        /// the list is read at that later time and reflects any changes the caller makes to it in
        /// between.
        /// </summary>
        public ProcessReportForm(List<object> data , string objId , string reportType)
         {
             this.components = null;
             this.proccessData= data;
             this.objectId = objId;
             this.ReportType = reportType;
             InitializeComponent();
        }
         
        public override void OnStart()
         {
            
             base.OnStart();
         }

        /// <summary>
        /// Calls the base first, then builds one report. The beam and column builders expect
        /// different key layouts in the same list, so the report-type string must match the shape
        /// of the data that was passed in.
        /// </summary>
        public override void OnRun()
         {
             base.OnRun();
            switch (ReportType)
            {
                case "STIRRUPS_PROCESS":
                    BeamStirrupsReport();
                    break;
                case "COLUMN_STIRRUPS_PROCESS":
                    ColumnStirrupsReport();
                    break;
                default:
                    break;
            }
         }
        #region UI
        /// <summary>
        /// Closes the form, then disposes it, so this instance cannot be shown again after the
        /// Close button is used.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
         {
             
             this.Close();
             this.Dispose();
         }

        /// <summary>
        /// Printing is handed to the report page control, which works from whatever the last
        /// builder added to it.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
         {
             this.reportPage1.PrintPreview();
         }
        private void btnCancel_Click(object sender, EventArgs e)
         {
             
             this.Close();
             this.Dispose();
         }
        #endregion UI

        #region Report
        #region ColumnReport
        /// <summary>
        /// Builds the column report in a fixed order: section properties, user settings, the Smax
        /// provisions (ties only), the per-frame shear output, then in Calculate mode the
        /// provisions images and the shear 2-2 and 3-3 tables, and finally a results block. A
        /// missing Settings or output entry throws an Exception with a message before anything is
        /// added to the page. Most string values are cast directly from Assoc results.
        /// </summary>
        public void ColumnStirrupsReport()
         {
             Lisp lisp = this.Document.Lisp;
             List<object> properties=null;

             // Section size, pattern, bars, cover, materials, lateral shape, stirrup position and
             // the shear output list are all read from this properties sub-list. Settings, final_*
             // values and the two shear lists are read from the top level instead.
             lisp.Assoc("properties", proccessData, out properties);


             // Shared by the Vs check inside the Smax block and by the output table. Each user
             // fills it again with the out overload of Assoc and checks it for null before use.
             List<object> AvsOutput=null;

             //Style
             #region Style
             BorderStyle Tableborderstyle = new BorderStyle();
             // Only the bottom edge of the outer table border gets a coloured, thicker line. The
             // other three edges get fresh default LineProperties. All tables in this report share
             // this one object, so changing it changes all of them.
             Tableborderstyle.Bottom = new LineProperties() { Color = Color.DeepSkyBlue, Thickness = 2, LineType = LineTypes.Ridge};
             Tableborderstyle.Top = new LineProperties();
             Tableborderstyle.Left = new LineProperties();
             Tableborderstyle.Right = new LineProperties();
             //
             BorderStyle HeaderCell = new BorderStyle();
             // Applied to every cell of the property, settings and output tables and to the data
             // rows of the shear tables, giving each row a thin SteelBlue bottom rule.
             HeaderCell.Bottom = new LineProperties() { Color = Color.SteelBlue, Thickness = 1, LineType = LineTypes.Solid};
             HeaderCell.Top = new LineProperties();
             HeaderCell.Left = new LineProperties();
             HeaderCell.Right = new LineProperties();
             //
             BorderStyle normalHeaderCell = new BorderStyle();
             // A lighter rule used only on the two header rows of the shear tables. Those rows are
             // also shaded SteelBlue, and their white bold HeaderRedCellTextStyle text is drawn on
             // that shading.
             normalHeaderCell.Bottom = new LineProperties() { Color = Color.LightSteelBlue, Thickness = 1, LineType = LineTypes.Solid };
             normalHeaderCell.Top = new LineProperties();
             normalHeaderCell.Left = new LineProperties();
             normalHeaderCell.Right = new LineProperties();
             //
             TextStyle HeaderCellTextStyle = new TextStyle() { Color = Color.MidnightBlue, FontName = "calibri", Size = FontSize.H3 };
             //
             TextStyle HeaderRedCellTextStyle = new TextStyle() { Color = Color.White, FontName = "calibri", Size = FontSize.H3 , Bold= true};
             //
             TextStyle HeaderRedTextStyle = new TextStyle() { Color = Color.Red, FontName = "calibri", Size = FontSize.H3 };
             //
             TextStyle HeaderGreenTextStyle = new TextStyle() { Color = Color.Green, FontName = "calibri", Size = FontSize.H3 };
             //
             TextStyle textChapter = new TextStyle() { Color = Color.Black,Bold= true, FontName = "calibri", Size = FontSize.H6 };
             #endregion

             // Eight rows by three columns: a label, the value read from the data, and a note on
             // where the value came from. The first ReportTable argument is the row count, as the
             // Cells[row][column] indexing below shows.
             ReportTable PropTable = new ReportTable(8, 3);
            PropTable.Size = new SizeF(1, .8f);
             PropTable.Align.HorizontalAlignment = HorizontalAlign.Center;
             PropTable.BorderStyle = Tableborderstyle;
             PropTable.ApplyProperty(0, 0, 8, 3, HeaderCell);
             // Cells.Length is the number of rows, so stepping by 2 shades rows 0, 2, 4 and 6
             // Lavender and leaves the odd rows plain, giving alternating bands. The same pattern
             // is repeated for each table below.
             for (int i = 0; i < PropTable.Cells.Length; i += 2)
                 PropTable.ApplyProperty(i, 1, Color.Lavender);
             PropTable.Cells[0][0].Size = new SizeF(160, 1);
             PropTable.Cells[0][0].Add(new ReportParagraph("<b>Dimension</b>", HeaderCellTextStyle));
             PropTable.Cells[1][0].Add(new ReportParagraph("<b>Rebar<sub>L</sub></b>", HeaderCellTextStyle));
             PropTable.Cells[2][0].Add(new ReportParagraph("<b>X bar</b>", HeaderCellTextStyle));
             PropTable.Cells[3][0].Add(new ReportParagraph("<b>Y bar</b>", HeaderCellTextStyle));
             PropTable.Cells[4][0].Add(new ReportParagraph("<b>Cover</b>", HeaderCellTextStyle));
             PropTable.Cells[5][0].Add(new ReportParagraph("<b>Stirrups Shape", HeaderCellTextStyle));
             PropTable.Cells[6][0].Add(new ReportParagraph("<b>f'<sub>c</sub>", HeaderCellTextStyle));
             PropTable.Cells[7][0].Add(new ReportParagraph("<b>f<sub>ys</sub>", HeaderCellTextStyle));


             // Both start at 0 and are assigned in either branch before the Vs check reads them.
             // Dimensions from the data are multiplied by 100 for display in centimetres, e.g. 0.4
             // becomes 40.
             double secDim1 = 0, secDim2 = 0;
             string secDim = "";
             // A "CC" pattern shows a single dimension and uses it for both secDim1 and secDim2.
             // Any other pattern shows dim1 x dim2 and sets secDim1 and secDim2. Both are needed
             // for dw in the Vs check below.
             if (((string)lisp.Assoc("pattern", properties)).ToUpper() == "CC")
                 secDim = (secDim1 = secDim2 = lisp.Assoc("sec_dim1", properties).ToDouble() * 100).ToString();
             else
             {
                 // Any pattern other than CC is shown as two sides. For example, sec_dim1 0.3 and
                 // sec_dim2 0.5 give 30 and 50, shown as "30x50".
                 secDim1 = lisp.Assoc("sec_dim1", properties).ToDouble() * 100;
                 secDim2 = lisp.Assoc("sec_dim2", properties).ToDouble() * 100;
                 secDim = secDim1.ToString() + "x" + secDim2.ToString();
             }
             PropTable.Cells[0][1].Add(new ReportParagraph(secDim, HeaderCellTextStyle));
             // Phi_L is cast to string and prefixed with the &Oslash entity, so the report draws a
             // diameter symbol before the bar size.
             PropTable.Cells[1][1].Add(new ReportParagraph("&Oslash" + (string)lisp.Assoc("Phi_L", properties), HeaderCellTextStyle));
             PropTable.Cells[2][1].Add(new ReportParagraph(lisp.Assoc("x_bar", properties).ToDouble().ToString(), HeaderCellTextStyle));
             // Only the RR pattern shows a separate Y bar value. Other patterns show a dash,
             // left-aligned with a 5-unit left margin.
             if (((string)lisp.Assoc("pattern", properties)).ToUpper() == "RR")
                 PropTable.Cells[3][1].Add(new ReportParagraph(lisp.Assoc("y_bar", properties).ToDouble().ToString(), HeaderCellTextStyle));
             else
                 PropTable.Cells[3][1].Add(new ReportParagraph("-", HeaderCellTextStyle) { Align = TextAlign.Left, Margins = new Margins() { Left = 5 } });
             // Kept in a variable, not only printed, because dw in the Vs check subtracts it from
             // the smaller section side. A stored 0.04 becomes 4 cm.
             double cover = lisp.Assoc("Cover", properties).ToDouble() * 100;
             PropTable.Cells[4][1].Add(new ReportParagraph(cover.ToString() + " cm", HeaderCellTextStyle));
             PropTable.Cells[5][1].Add(new ReportParagraph(((string)lisp.Assoc("lateralshape", properties)).ToString(), HeaderCellTextStyle));

             // get f'c and fy from source program
             double Fc = lisp.Assoc("Fc", properties).ToDouble();
             // Fc and Fy are used unscaled, both for display in kg/cm² and as the Fy and Fc inputs
             // of the Vs check.
             double Fy = lisp.Assoc("Fys", properties).ToDouble();

             PropTable.Cells[6][1].Add(new ReportParagraph(Fc.ToString() + " kg/cm<sup>2</sup>", HeaderCellTextStyle));
             PropTable.Cells[7][1].Add(new ReportParagraph(Fy.ToString() + " kg/cm<sup>2</sup>", HeaderCellTextStyle));

             PropTable.Cells[0][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             PropTable.Cells[1][2].Add(new ReportParagraph("Longitudinal Rebar Size", HeaderCellTextStyle));
             PropTable.Cells[2][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             PropTable.Cells[3][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             // Only the cover row takes its provenance text from the data (CoverMode). The other
             // rows use fixed descriptions.
             PropTable.Cells[4][2].Add(new ReportParagraph( (string)lisp.Assoc("CoverMode", properties), HeaderCellTextStyle));
             PropTable.Cells[5][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             PropTable.Cells[6][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             PropTable.Cells[7][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));

             
             //UserSettings Table
             ReportTable UserSettingsTable;
             
             List<object> userSettings = null;
             // Settings is a separate sub-list of the top-level data. Mode, code and ductility are
             // read from it, so the report stops here with an Exception when it is absent.
             lisp.Assoc("Settings", proccessData, out userSettings);
             if (userSettings == null)
                 throw new Exception("Error! userSettings not found");

             //Setting Data
             string RoundOff="";
             // CUSTOM, compared case-insensitively, selects a short table of the user's fixed
             // values. Every other value takes the eight-row Calculate layout.
             if (((string)lisp.Assoc("Stirrups_Mode", userSettings)).ToUpper() == "CUSTOM")
             {
                 // A lateral shape of TIES (any case) shows the L0, middle and minimum L0
                 // distances. Any other shape is laid out as a spiral, with only the bar and Smax
                 // rows.
                 if (((string)lisp.Assoc("lateralshape", properties)).ToUpper() == "TIES") //tie Rectangle  
                 {
                     UserSettingsTable = new ReportTable(5, 2);
                     UserSettingsTable.Size = new SizeF(1, .8f);
                     UserSettingsTable.Align.HorizontalAlignment = HorizontalAlign.Center;
                     UserSettingsTable.BorderStyle = Tableborderstyle;
                     UserSettingsTable.ApplyProperty(0, 0, 5, 2, HeaderCell);
                     for (int i = 0; i < UserSettingsTable.Cells.Length; i += 2)
                         UserSettingsTable.ApplyProperty(i, 1, Color.Lavender);
                     UserSettingsTable.Cells[0][0].Size = new SizeF(250, 1);
                     UserSettingsTable.Cells[0][0].Add(new ReportParagraph("<b>Stirrups Calculation Mode</b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[1][0].Add(new ReportParagraph("<b>Rebar</b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[2][0].Add(new ReportParagraph("<b>L<sub>0</sub> Distance</b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[3][0].Add(new ReportParagraph("<b>Middle Distance</b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[4][0].Add(new ReportParagraph("<b>Minimum L<sub>0</sub></b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[0][1].Add(new ReportParagraph("Custom", HeaderCellTextStyle));
                     // final_phi is read from the top level of the data, not from the settings
                     // list. It is the same value the results block prints after "Use:".
                     UserSettingsTable.Cells[1][1].Add(new ReportParagraph((string)lisp.Assoc("final_phi", proccessData), HeaderCellTextStyle));
                     // These distances are printed as stored with " cm" appended. This differs
                     // from final_dist in the spiral branch, which is scaled by 100.
                     UserSettingsTable.Cells[2][1].Add(new ReportParagraph((string)lisp.Assoc("distance_l0", userSettings) + " cm", HeaderCellTextStyle));
                     UserSettingsTable.Cells[3][1].Add(new ReportParagraph((string)lisp.Assoc("distance_middle", userSettings) + " cm", HeaderCellTextStyle));
                     UserSettingsTable.Cells[4][1].Add(new ReportParagraph((string)lisp.Assoc("min_l0", userSettings) + " cm", HeaderCellTextStyle));
                 }
                 else //Spiral
                 {
                     UserSettingsTable = new ReportTable(3, 2);
                     UserSettingsTable.Size = new SizeF(1, .8f);
                     UserSettingsTable.Align.HorizontalAlignment = HorizontalAlign.Center;
                     UserSettingsTable.BorderStyle = Tableborderstyle;
                     UserSettingsTable.ApplyProperty(0, 0, 3, 2, HeaderCell);
                     for (int i = 0; i < UserSettingsTable.Cells.Length; i += 2)
                         UserSettingsTable.ApplyProperty(i, 1, Color.Lavender);
                     UserSettingsTable.Cells[0][0].Size = new SizeF(250, 1);
                     UserSettingsTable.Cells[0][0].Add(new ReportParagraph("<b>Stirrups Calculation Mode</b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[1][0].Add(new ReportParagraph("<b>Rebar</b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[2][0].Add(new ReportParagraph("<b>S<sub>max</sub></b>", HeaderCellTextStyle));
                     UserSettingsTable.Cells[0][1].Add(new ReportParagraph("Custom", HeaderCellTextStyle));
                     UserSettingsTable.Cells[1][1].Add(new ReportParagraph((string)lisp.Assoc("final_phi", proccessData), HeaderCellTextStyle));
                     // final_dist is scaled by 100 before printing. For example, 0.1 becomes 10
                     // cm.
                     UserSettingsTable.Cells[2][1].Add(new ReportParagraph((lisp.Assoc("final_dist", proccessData).ToDouble() * 100).ToString() + " cm", HeaderCellTextStyle));
                 }
             }
             else //Calculate
             {
                 // The Calculate layout has eight rows: mode, code, ductility, Smin, round-off,
                 // selected rebars, shear priority and minimum L0.
                 UserSettingsTable = new ReportTable(8, 2);
                 UserSettingsTable.Size = new SizeF(1, .8f);
                 UserSettingsTable.Align.HorizontalAlignment = HorizontalAlign.Center;
                 UserSettingsTable.BorderStyle = Tableborderstyle;
                 UserSettingsTable.ApplyProperty(0, 0, 8, 2, HeaderCell);
                 for (int i = 0; i < UserSettingsTable.Cells.Length; i += 2)
                     UserSettingsTable.ApplyProperty(i, 1, Color.Lavender);
                 UserSettingsTable.Cells[0][0].Size = new SizeF(250, 1);
                 UserSettingsTable.Cells[0][0].Add(new ReportParagraph("<b>Stirrups Calculation Mode</b>", HeaderCellTextStyle));
                 UserSettingsTable.Cells[1][0].Add(new ReportParagraph("<b>Code", HeaderCellTextStyle));
                 UserSettingsTable.Cells[2][0].Add(new ReportParagraph("<b>Ductility", HeaderCellTextStyle));
                 UserSettingsTable.Cells[3][0].Add(new ReportParagraph("<b>S<sub>min</sub>", HeaderCellTextStyle));
                 UserSettingsTable.Cells[4][0].Add(new ReportParagraph("<b>Distance Round off", HeaderCellTextStyle));
                 UserSettingsTable.Cells[5][0].Add(new ReportParagraph("<b>Selected Rebars", HeaderCellTextStyle));
                 UserSettingsTable.Cells[6][0].Add(new ReportParagraph("<b>Priority of <b>Shear</b> calculation", HeaderCellTextStyle));
                 UserSettingsTable.Cells[7][0].Add(new ReportParagraph("<b>Minimum L<sub>0</sub></b>", HeaderCellTextStyle));
                 // The mode cell names the running product through the string value of the
                 // ProductName enum, so this text follows whichever product value is set.
                 UserSettingsTable.Cells[0][1].Add(new ReportParagraph("Calculated With " + Valdanex.ProductName.GetStringValue(), HeaderCellTextStyle));
                 UserSettingsTable.Cells[1][1].Add(new ReportParagraph((string)lisp.Assoc("code", userSettings), HeaderCellTextStyle));
                 UserSettingsTable.Cells[2][1].Add(new ReportParagraph((string)lisp.Assoc("ductility", userSettings), HeaderCellTextStyle));
                 UserSettingsTable.Cells[3][1].Add(new ReportParagraph((string)lisp.Assoc("Smin", userSettings) + " cm", HeaderCellTextStyle));
                 UserSettingsTable.Cells[4][1].Add(new ReportParagraph(RoundOff = (string)lisp.Assoc("RoundOff", userSettings), HeaderCellTextStyle));
                 UserSettingsTable.Cells[5][1].Add(new ReportParagraph((string)lisp.Assoc("Selectedphi", userSettings), HeaderCellTextStyle));
                 UserSettingsTable.Cells[6][1].Add(new ReportParagraph((string)lisp.Assoc("ShearPriority", userSettings), HeaderCellTextStyle));
                 // min_l0 is optional in Calculate mode. When Assoc returns null, a dash is
                 // printed instead of a value.
                 if(lisp.Assoc("min_l0", userSettings)!=null)
                    UserSettingsTable.Cells[7][1].Add(new ReportParagraph((string)lisp.Assoc("min_l0", userSettings) + " cm", HeaderCellTextStyle));
                 else
                     UserSettingsTable.Cells[7][1].Add(new ReportParagraph("-", HeaderCellTextStyle));

             }

             //Code Ductility notes
             string zone1 = "";
             string codeIs = "";
             string Ductilityis = "";
             string Condition = "";
             bool apply2800 = false;
             // Code and ductility are upper-cased once here. Every later check compares them with
             // upper-case literals, or with the upper-cased full name of a Codes value.
             codeIs = ((string)lisp.Assoc("code", userSettings)).ToUpper();
             Ductilityis = ((string)lisp.Assoc("ductility", userSettings)).ToUpper();
             // Read only for one product value and only when the key exists. The stored string
             // must be exactly "1" to switch it on. It only matters in the intermediate-ductility
             // L0 branches of the ABA and both Subject9 codes, where it adds an extra Smax row.
             if (Valdanex.ProductName == Products.VALDANEX && lisp.Assoc("apply2800", userSettings) != null)
                 apply2800 = ((string)lisp.Assoc("apply2800", userSettings) == "1") ? true : false;
             // Stays null unless the lateral shape is TIES. The provisions block checks for null
             // before adding it.
             ReportTable SmaxTable = null;
             // The chain maps code, ductility and position to strings. zone1 is a resource-key
             // prefix that all later code-specific choices test. sectionNo labels the first Smax
             // row and completes the image key zone1 + sectionNo. A non-empty zone2 or
             // extraCondition adds a row. Any ductility other than HIGH takes the intermediate
             // values, and any position other than L0 takes the middle values.
             if (((string)lisp.Assoc("lateralshape", properties)).ToUpper() == "TIES")
             {
                 string sectionNo = "";
                 string zone2 = "";
                 string extraCondition = "";
                 // Stirrups_positon is compared case-sensitively, with "L0" here and with "Middle"
                 // in the Vs check, unlike the code and ductility strings, which are upper-cased.
                 Condition = (string)lisp.Assoc("Stirrups_positon", properties);
                 // If no code matches, zone1, sectionNo and zone2 stay empty. The Smax table then
                 // has two rows, and its image lookup uses an empty key.
                 if (codeIs == Codes.ABA.GetFullName().ToUpper())
                 {
                     zone1 = "ABA_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "20_5_2_3_4";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "20_5_2_3_11";
                             zone2 = "12_6_4_1";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {
                         sectionNo = "20_4_2_2_4";
                         zone2 = "12_6_4_1";
                         // apply2800 can add the extra "2800" row only here and in the matching
                         // intermediate L0 branches of the two Subject9 codes. That row later
                         // shows a fixed 15 cm.
                         extraCondition = apply2800 ? "2800" : "";
                     }
                     else
                     {
                         sectionNo = "8_4_3_4";
                         zone2 = "12_6_4_1";
                         extraCondition = "";
                     }
                 }
                 else if (codeIs == Codes.Subject9.GetFullName().ToUpper())
                 {
                     zone1 = "_9th_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "9_23_4_2_3_4";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "9_23_4_2_3_11";
                             zone2 = "9_15_6_4_1";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {

                         sectionNo = "9_23_3_2_2_4";
                         zone2 = "9_15_6_4_1";
                         extraCondition = apply2800? "2800":"";
                     }
                     else
                     {
                         sectionNo = "9_15_12_4";
                         zone2 = "9_15_6_4_1";
                         extraCondition = "";
                     }

                 }
                 else if (codeIs == Codes.Subject9_99.GetFullName().ToUpper())
                 {
                     // This prefix and ACI19_ are tested together with StartsWith in many later
                     // places. Together they switch on the Vs check, the zone2 image, the Pu
                     // column, the D* column and several formula images.
                     zone1 = "_9th99_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "9_20_6_3_3_3";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "9_20_6_3_3_6";
                             zone2 = "9_21_6_2_1";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {
                         sectionNo = "9_20_5_3_3_3";
                         // In both intermediate branches of this code, and of ACI19, zone2 stays
                         // empty. Their Smax table therefore has no zone2 row; only apply2800 can
                         // add an extra row here.
                         zone2 = "";
                         extraCondition = apply2800 ? "2800" : "";
                     }
                     else
                     {
                         sectionNo = "9_20_5_3_3_4";
                         zone2 = "";
                         extraCondition = "";
                     }
                 }
                 else if (codeIs == Codes.ACI95.GetFullName().ToUpper())
                 {
                     zone1 = "ACI95_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "21_4_4_2";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "21_4_4_6";
                             zone2 = "11_5_4_1";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {
                         sectionNo = "21_8_5_1";
                         zone2 = "11_5_4_1";
                         extraCondition = "";
                     }
                     else
                     {
                         sectionNo = "7_10_5_2";
                         zone2 = "11_5_4_1";
                         extraCondition = "";
                     }
                 }
                 else if (codeIs == Codes.ACI02.GetFullName().ToUpper())
                 {
                     zone1 = "ACI02_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "21_4_4_2";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "21_4_4_6";
                             zone2 = "11_5_4_1";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {
                         sectionNo = "21_12_5_2";
                         zone2 = "11_5_4_1";
                         extraCondition = "";
                     }
                     else
                     {
                         sectionNo = "7_10_5_2";
                         zone2 = "11_5_4_1";
                         extraCondition = "";
                     }
                 }

                 else if (codeIs == Codes.ACI05.GetFullName().ToUpper())
                 {
                     zone1 = "ACI05_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "21_4_4_2";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "21_4_4_6";
                             zone2 = "11_5_5_1";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {
                         sectionNo = "21_12_5_2";
                         zone2 = "11_5_5_1";
                         extraCondition = "";
                     }
                     else
                     {
                         sectionNo = "7_10_5_2";
                         zone2 = "11_5_5_1";
                         extraCondition = "";
                     }
                 }
                 else if (codeIs == Codes.ACI08.GetFullName().ToUpper())
                 {
                     zone1 = "ACI08_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "21_6_4_3";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "21_6_4_5";
                             zone2 = "11_4_5_1";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {
                         sectionNo = "21_3_5_2";
                         zone2 = "11_4_5_1";
                         extraCondition = "";
                     }
                     else
                     {
                         sectionNo = "7_10_5_2";
                         zone2 = "11_4_5_1";
                         extraCondition = "";
                     }
                 }
                 else if (codeIs == Codes.ACI19.GetFullName().ToUpper())
                 {
                     zone1 = "ACI19_";
                     if (Ductilityis == "HIGH") //high
                         if (Condition == "L0")
                         {
                             sectionNo = "18_7_5_3";
                             zone2 = "";
                             extraCondition = "";
                         }
                         else
                         {
                             sectionNo = "18_7_5_5";
                             // The trailing letter is kept both in the displayed label (25-7-2-1b)
                             // and in the image key ACI19_25_7_2_1b.
                             zone2 = "25_7_2_1b";
                             extraCondition = "";
                         }
                     else //Intermediate
                         if (Condition == "L0")
                     {
                         sectionNo = "18_4_3_3";
                         zone2 = "";
                         extraCondition = "";
                     }
                     else
                     {
                         sectionNo = "18_4_3_5";
                         zone2 = "";
                         extraCondition = "";
                     }
                 }
                 

                 // Smax table
                 int colCount = 2;
                 // Although named as columns, colCount is the row count of SmaxTable: 2, plus one
                 // for a zone2 row, plus one for an extra condition. For example, ABA intermediate
                 // L0 with apply2800 gives 2 + 1 + 1 = 4 rows, and ACI19 high L0 gives 2.
                 if (zone2 != "")
                     colCount++;
                 if (extraCondition != "")
                     colCount++;
                 SmaxTable = new ReportTable(colCount, 3);
                 SmaxTable.Size = new SizeF(1, 40 );
                 SmaxTable.Align.HorizontalAlignment = HorizontalAlign.Center;
                 SmaxTable.BorderStyle = Tableborderstyle;
                 SmaxTable.ApplyProperty(0, 0, colCount, 3, HeaderCell);
                 SmaxTable.Cells[0][0].BackGroundColor = Color.Lavender;
                 // The Smax label cell spans every row, so later rows fill only columns 1 and 2.
                 SmaxTable.Cells[0][0].RowSpan = colCount;
                 SmaxTable.Cells[0][0].Add(new ReportParagraph("S<sub>max</sub>", HeaderCellTextStyle));
                 // Underscores become dashes for display, e.g. 20_5_2_3_4 is shown as 20-5-2-3-4.
                 // The underscore form is still used in the resource key.
                 SmaxTable.Cells[0][1].Add(new ReportParagraph(sectionNo.Replace("_","-"), HeaderCellTextStyle));
                 // Sets IgnoreCase on the shared resource manager so that built keys match stored
                 // resource names in any letter case. The setting stays on for every later lookup
                 // through that manager.
                 Resource.ResourceManager.IgnoreCase = true;
                 // The image key is prefix plus section, e.g. ABA with high ductility at L0 looks
                 // up ABA_20_5_2_3_4. The result is cast to Image before being wrapped.
                 SmaxTable.Cells[0][2].Add(new ReportParagraph( new ReportImage((Image)Resource.ResourceManager.GetObject(zone1 + sectionNo))));


                 // Runs only for ACI19 or _9th99 tie columns in the Middle zone with INTERMEDIATE
                 // ductility. It adds a formula image and one text line that compares Vs·Fy·dw
                 // against 1.1·√f'c·b·dw, where b is the smaller section side.
                 if ( (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99")) && Condition =="Middle" && Ductilityis =="INTERMEDIATE" )
                 {
                     SmaxTable.Cells[0][2].Add(new ReportParagraph( new ReportImage(Resource.ColVsOutput)));
                     lisp.Assoc("output", properties, out AvsOutput);
                     if (AvsOutput == null)
                         throw new Exception("Error! shearOutput not found");

                     // Items 1 and 2 of each output row are the shear 2-2 and 3-3 values. Vs is
                     // the larger of the two column maxima, rounded to 3 places. For example, rows
                     // (F1, 0.05, 0.08) and (F2, 0.07, 0.02) give 0.08.
                     double Maxs1 = AvsOutput.Max(p => ((List<object>)p)[1].ToDouble());
                     double Maxs2 = AvsOutput.Max(p => ((List<object>)p)[2].ToDouble());
                     double Vs = Math.Round(Math.Max(Maxs1, Maxs2),3);
                     // dw is the smaller section side minus the cover, both in cm. For a circular
                     // section ("CC") secDim1 and secDim2 both hold the diameter.
                     double dw = Math.Min(secDim1, secDim2) - cover;
                     ReportParagraph pr = new ReportParagraph();
                     // Worked case: Vs 0.1, Fy 4000, a 40x50 section with 4 cm cover, and Fc 250.
                     // dw is 36, VsRes = 0.1*4000*36 = 14400, and VsLimit = round(1.1*√250*40*36)
                     // = 25045. The line then reads "Vs=0.1*4000*36=14400 <= 25045".
                     double VsRes = Math.Round(Vs * Fy * dw, 0);
                     double VsLimit = Math.Round(1.1 * Math.Sqrt(Fc) * Math.Min(secDim1, secDim2) * dw,0);
                     // Equal values count as within the limit and print "<=". Only a strictly
                     // larger VsRes prints ">".
                     string res = VsRes <= VsLimit ? "<=" : ">";
                     pr. Add(string.Format("Vs={0}*{1}*{2}={3} {4} {5}", Vs, Fy, dw, VsRes, res, VsLimit), HeaderCellTextStyle); 
                     SmaxTable.Cells[0][2].Add(pr);
                 }

                 // fs is the next free row below the section row and advances once per added row.
                 // zone2 therefore always lands in row 1, and the extra condition in row 1 or row
                 // 2.
                 int fs = 1;
                 if (zone2 != "")
                 {
                     SmaxTable.Cells[fs][1].Add(new ReportParagraph(zone2.Replace("_", "-"), HeaderCellTextStyle));
                     // Only ACI19 and _9th99 show an image for zone2, keyed as prefix plus zone2,
                     // e.g. ACI19_25_7_2_1b. The other codes print the text d/2.
                     if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                     {
                          SmaxTable.Cells[fs][2].Add(new ReportParagraph(new ReportImage((Image)Resource.ResourceManager.GetObject(zone1 + zone2))));
                     }
                     else
                         SmaxTable.Cells[fs][2].Add(new ReportParagraph("d/2", HeaderCellTextStyle));
                     fs++;
                 }
                 if (extraCondition != "")
                 {
                     SmaxTable.Cells[fs][1].Add(new ReportParagraph(extraCondition.Replace("_", "-"), HeaderCellTextStyle));
                     // The extra-condition row always shows a fixed 15 cm, whatever the section.
                     SmaxTable.Cells[fs][2].Add(new ReportParagraph("15 cm", HeaderCellTextStyle));
                     fs++;
                 }

            }
             else if (((string)lisp.Assoc("lateralshape", properties)).ToUpper() == "SPIRAL") // Spiral
             {
                 // Spiral columns only set zone1, which later selects the spiral formula images
                 // and the shear-table headers. No Smax table is built, so SmaxTable stays null. A
                 // lateral shape that is neither TIES nor SPIRAL leaves zone1 empty.
                 if (codeIs == Codes.ABA.GetFullName().ToUpper())
                 {
                     zone1 = "ABA_";
                 }
                 else if (codeIs == Codes.Subject9.GetFullName().ToUpper())
                 {
                     zone1 = "_9th_";
                 }
                 else if (codeIs == Codes.Subject9_99.GetFullName().ToUpper())
                 {
                     zone1 = "_9th99_";
                 }
                 else if (codeIs == Codes.ACI95.GetFullName().ToUpper())
                 {
                     zone1 = "ACI95_";
                 }
                 else if (codeIs == Codes.ACI02.GetFullName().ToUpper())
                 {
                     zone1 = "ACI02_";
                 }
                 else if (codeIs == Codes.ACI05.GetFullName().ToUpper())
                 {
                     zone1 = "ACI05_";
                 }
                 else if (codeIs == Codes.ACI08.GetFullName().ToUpper())
                 {
                     zone1 = "ACI08_";
                 }
                 else if (codeIs == Codes.ACI19.GetFullName().ToUpper())
                 {
                     zone1 = "ACI19_";
                 }

             }
             //Shear 2-2 Table
             ReportTable requiredShear2Table = null;

             //Shear 3-3 Table
             ReportTable requiredShear3Table = null;

             // Lists every frame's shear 2-2 and 3-3 values (and Pu in one case) and is shown in
             // both Custom and Calculate modes.
             ReportTable ColOutputTable = null;

             // output is read again here for every column type and mode. A missing entry therefore
             // stops the report with an Exception even when the Vs check did not run.
             lisp.Assoc("output", properties, out AvsOutput);
             if (AvsOutput == null)
                 throw new Exception("Error! shearOutput not found");
                   
                 bool showPu = false;
                 int columnCount = 3;
                 // The Pu column is shown only for HIGH ductility under ACI19 or _9th99. A spiral
                 // column with one of these codes also qualifies, because its zone1 is set in the
                 // spiral branch.
                 if (Ductilityis == "HIGH" && (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99")))
                 {
                     columnCount = 4;
                     showPu = true;
                 }
                     

                 // One header row plus one row per output entry. An empty output list gives a
                 // table with only the header row.
                 ColOutputTable = new ReportTable(AvsOutput.Count + 1, columnCount);
                 ColOutputTable.Size = new SizeF(1, .8f);
                 ColOutputTable.Align.HorizontalAlignment = HorizontalAlign.Center;
                 ColOutputTable.BorderStyle = Tableborderstyle;
                 ColOutputTable.ApplyProperty(0, 0, AvsOutput.Count + 1, columnCount, HeaderCell);
                 for (int i = 0; i < ColOutputTable.Cells.Length; i += 2)
                     ColOutputTable.ApplyProperty(i, 1, Color.Lavender);

                 ColOutputTable.Cells[0][0].Add(new ReportParagraph("<b>Frame ID</b>", HeaderCellTextStyle) { Align = TextAlign.Center });
                 ColOutputTable.Cells[0][1].Add(new ReportParagraph("<b>Shear 2-2</b>", HeaderCellTextStyle));
                 ColOutputTable.Cells[0][2].Add(new ReportParagraph("<b>Shear 3-3</b>", HeaderCellTextStyle));
                 if (showPu)
                     ColOutputTable.Cells[0][3].Add(new ReportParagraph("<b>Pu</b>(kg)", HeaderCellTextStyle));
                if (showPu)
                    for (int i = 0; i < AvsOutput.Count; i++)
                    {
                        // Item 0 is the frame id, printed with ToString. The shear values are
                        // rounded to 3 places, e.g. 0.12345 shows as 0.123.
                        ColOutputTable.Cells[1 + i][0].Add(new ReportParagraph(((List<object>)AvsOutput[i])[0].ToString(), HeaderCellTextStyle));
                        ColOutputTable.Cells[1 + i][1].Add(new ReportParagraph(Math.Round(((List<object>)AvsOutput[i])[1].ToDouble(), 3).ToString(), HeaderCellTextStyle));
                        ColOutputTable.Cells[1 + i][2].Add(new ReportParagraph(Math.Round(((List<object>)AvsOutput[i])[2].ToDouble(), 3).ToString(), HeaderCellTextStyle));
                        // A row with fewer than four items leaves its Pu cell empty. Pu is rounded
                        // to a whole number first, so the outer rounding to 3 places has no
                        // effect: 12345.678 shows as 12346.
                        if (showPu && ((List<object>)AvsOutput[i]).Count() >= 4)
                            ColOutputTable.Cells[1 + i][3].Add(new ReportParagraph(Math.Round(Math.Round(((List<object>)AvsOutput[i])[3].ToDouble(), 0), 3).ToString(), HeaderCellTextStyle));
                    }
                else
                    for (int i = 0; i < AvsOutput.Count; i++)
                    {
                        ColOutputTable.Cells[1 + i][0].Add(new ReportParagraph(((List<object>)AvsOutput[i])[0].ToString(), HeaderCellTextStyle));
                        ColOutputTable.Cells[1 + i][1].Add(new ReportParagraph(Math.Round(((List<object>)AvsOutput[i])[1].ToDouble(), 3).ToString(), HeaderCellTextStyle));
                        ColOutputTable.Cells[1 + i][2].Add(new ReportParagraph(Math.Round(((List<object>)AvsOutput[i])[2].ToDouble(), 3).ToString(), HeaderCellTextStyle));
                    }
                
                // These end up holding the dist value of the last row of the 2-2 and 3-3 tables,
                // which the results block prints in its "S = Minimum(...)" line. They stay 0
                // outside Calculate mode, where that line is not printed.
                double distance = 0, distance2 = 0;

                // Compared as exact upper-case CALCULATE, so this block runs only in Calculate
                // mode. Outside it, both shear tables stay null and are never added to the page.
                if (((string)lisp.Assoc("Stirrups_Mode", userSettings)).ToUpper() == "CALCULATE")
                {
                    //Shear 2-2
                    List<object> AvData = null;
                    // The first row decides the layout of every row. If it has avs_formul1, the
                    // table has 11 columns (12 for ACI19/_9th99) with hc and Ach. Otherwise, if it
                    // has hc, the table has 10 columns with hc, dc and Ac. Otherwise it has 7
                    // columns. An empty list throws at AvData[0].
                    lisp.Assoc("SHEAR2-2", proccessData, out AvData);
                    // n is the column count. n-1 is also the index of the Results column, which
                    // spans both header rows.
                    int n = 0;
                    
                    if (lisp.Assoc("avs_formul1", (List<object>)AvData[0]) != null)
                    {
                        n = 11;
                        if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                            n = 12;
                    }
                    else  if (lisp.Assoc("hc", (List<object>)AvData[0]) != null )
                    {
                        n = 10;
                    }
                    else
                        n = 7;
                    // Two header rows sit above one row per entry, so data row i is written to
                    // Cells[i + 2].
                    requiredShear2Table = new ReportTable(AvData.Count + 2, n);
                    requiredShear2Table.Size = new SizeF(1, .9f);
                    requiredShear2Table.Align.HorizontalAlignment = HorizontalAlign.Center;
                    requiredShear2Table.BorderStyle = Tableborderstyle;
                    // The two header rows get the lighter rule and SteelBlue shading. Data rows
                    // get HeaderCell, and every second data row, starting with the first, is
                    // shaded Lavender.
                    requiredShear2Table.ApplyProperty(0, 0, 2, requiredShear2Table.Cells[0].Length, normalHeaderCell);
                    requiredShear2Table.ApplyProperty(2, 0, requiredShear2Table.Cells.Length - 2, requiredShear2Table.Cells[0].Length, HeaderCell);
                    requiredShear2Table.ApplyProperty(0, 1, Color.SteelBlue);
                    requiredShear2Table.ApplyProperty(1, 1, Color.SteelBlue);
                    for (int i = 2; i < requiredShear2Table.Cells.Length; i += 2)
                        requiredShear2Table.ApplyProperty(i, 1, Color.Lavender);
                    // "Current" spans the four columns Rebar, S, Leg and Av/S.
                    requiredShear2Table.Cells[0][0].ColumnSpan = 4;
                    requiredShear2Table.Cells[0][n-1].RowSpan = 2;
                    requiredShear2Table.Cells[0][0].Add(new ReportParagraph("<b>Current", HeaderRedCellTextStyle));
                    requiredShear2Table.Cells[1][0].Add(new ReportParagraph("<b>Rebar", HeaderRedCellTextStyle));
                    requiredShear2Table.Cells[1][1].Add(new ReportParagraph("<b>S", HeaderRedCellTextStyle));
                    requiredShear2Table.Cells[1][2].Add(new ReportParagraph("<b>Leg", HeaderRedCellTextStyle));
                    requiredShear2Table.Cells[1][3].Add(new ReportParagraph("<b>A<sub>v</sub>/S</b><br>(a)", HeaderRedCellTextStyle));
                    // In this layout, hc and Ach span both header rows. "Rquired" spans columns 6
                    // to 9, or 6 to 10 when the D* column is present. The widths set here add up
                    // to 0.92 (4×0.08 + 2×0.07 + 4×0.09 + 0.1).
                    if (lisp.Assoc("avs_formul1", (List<object>)AvData[0]) != null)
                    {
                        for (int i = 0; i < 4; i++)
                            requiredShear2Table.Cells[1][i].Size = new SizeF(0.08f, 1);
                        for (int i = 4; i < 6; i++)
                            requiredShear2Table.Cells[0][i].Size = new SizeF(0.07f, 1);
                        for (int i = 6; i < 10; i++)
                            requiredShear2Table.Cells[1][i].Size = new SizeF(0.09f, 1);
                        requiredShear2Table.Cells[0][10].Size = new SizeF(0.1f, 1);
                        if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                            requiredShear2Table.Cells[0][6].ColumnSpan = 5;
                        else
                            requiredShear2Table.Cells[0][6].ColumnSpan = 4;
                        requiredShear2Table.Cells[0][4].RowSpan = 2;
                        requiredShear2Table.Cells[0][5].RowSpan = 2;
                        requiredShear2Table.Cells[0][6].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
                        requiredShear2Table.Cells[0][4].Add(new ReportParagraph("<b>h<sub>c</sub></b>", HeaderRedCellTextStyle));
                        requiredShear2Table.Cells[0][5].Add(new ReportParagraph("<b>A<sub>ch</sub></b>", HeaderRedCellTextStyle));
                        // The code column header depends on zone1. _9th_ shows the 0.06·√f'c·b/Fy
                        // expression, ACI08 and the ACI19/_9th99 family show Max(E*,F*), and all
                        // others show 3.5b/fy. E* and F* match the images added for high ductility
                        // at L0.
                        if (zone1 == "_9th_")
                            requiredShear2Table.Cells[1][6].Add(new ReportParagraph("<b>0.06xf'<sub>c</sub><sup>½</sup>xb/F<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                        else if (zone1 == "ACI08_" || zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                            requiredShear2Table.Cells[1][6].Add(new ReportParagraph("<b>Max(E*,F*)</b><br>(b)", HeaderRedCellTextStyle));
                        else
                            requiredShear2Table.Cells[1][6].Add(new ReportParagraph("<b>3.5b/f<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                        requiredShear2Table.Cells[1][7].Add(new ReportParagraph("<b>Output</b><br>(c)", HeaderRedCellTextStyle));
                        requiredShear2Table.Cells[1][8].Add(new ReportParagraph("<b>B<sup>*</sup></b><br>(d)", HeaderRedCellTextStyle));
                        requiredShear2Table.Cells[1][9].Add(new ReportParagraph("<b>C<sup>*</sup></b><br>(e)", HeaderRedCellTextStyle));
                        if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                        {
                            requiredShear2Table.Cells[1][10].Add(new ReportParagraph("<b>D<sup>*</sup></b><br>(e)", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[0][11].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
                        }
                        else
                        {
                            requiredShear2Table.Cells[0][10].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
                        }


                    }
                    else
                    {
                        // In the hc layout, hc, dc and Ac each span both header rows, and
                        // "Rquired" spans the A* and Output columns. The widths add up to 0.9
                        // (4×0.09 + 3×0.08 + 2×0.1 + 0.1).
                        if (lisp.Assoc("hc", (List<object>)AvData[0]) != null)
                        {
                            for (int i = 0; i < 4; i++)
                                requiredShear2Table.Cells[1][i].Size = new SizeF(0.09f, 1);
                            for (int i = 4; i < 7; i++)
                                requiredShear2Table.Cells[0][i].Size = new SizeF(0.08f, 1);
                            for (int i = 7; i < 9; i++)
                                requiredShear2Table.Cells[1][i].Size = new SizeF(0.1f, 1);
                            requiredShear2Table.Cells[0][9].Size = new SizeF(0.1f, 1);
                            requiredShear2Table.Cells[0][7].ColumnSpan = 2;
                            requiredShear2Table.Cells[0][4].RowSpan = 2;
                            requiredShear2Table.Cells[0][5].RowSpan = 2;
                            requiredShear2Table.Cells[0][6].RowSpan = 2;
                            requiredShear2Table.Cells[0][7].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[0][4].Add(new ReportParagraph("<b>h<sub>c</sub></b>", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[0][5].Add(new ReportParagraph("<b>d<sub>c</sub></b>", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[0][6].Add(new ReportParagraph("<b>A<sub>c</sub></b>", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[1][7].Add(new ReportParagraph("<b>A<sup>*</sup></b><br>(b)", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[1][8].Add(new ReportParagraph("<b>Output</b><br>(c)", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[0][9].Add(new ReportParagraph("<b>Result", HeaderRedCellTextStyle));
                        }
                        else
                        {
                            for (int i = 0; i < n; i++)
                                requiredShear2Table.Cells[1][i].Size = new SizeF(0.14f, 1);
                            requiredShear2Table.Cells[0][4].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[0][4].ColumnSpan = 2;
                            if (zone1 == "_9th_")
                                requiredShear2Table.Cells[1][4].Add(new ReportParagraph("<b>0.06xf'<sub>c</sub><sup>½</sup>xb/F<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                            else if (zone1 == "ACI08_" || zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                                requiredShear2Table.Cells[1][4].Add(new ReportParagraph("<b>Max(A*,B*)</b><br>(b)", HeaderRedCellTextStyle));
                            else
                                requiredShear2Table.Cells[1][4].Add(new ReportParagraph("<b>3.5b/f<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[1][5].Add(new ReportParagraph("<b>Output</b><br>(c)", HeaderRedCellTextStyle));
                            requiredShear2Table.Cells[0][6].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
                        }
                    }
                    // Each row reads its own values, with the avs_* numbers rounded to 3 places.
                    // The layout test inside the loop still checks AvData[0], so every row follows
                    // the first row's layout.
                    for (int i = 0; i < AvData.Count; i++)
                    {
                        List<object> data = (List<object>)AvData[i];
                        double Avs_duc = Math.Round(lisp.Assoc("avs_duc", data).ToDouble(), 3);
                        double Avs_cod = Math.Round(lisp.Assoc("avs_cod", data).ToDouble(), 3);
                        double Avs_req = Math.Round(lisp.Assoc("avs_req", data).ToDouble(), 3);

                        requiredShear2Table.Cells[i + 2][0].Add(new ReportParagraph((string)lisp.Assoc("phi", data), HeaderCellTextStyle));
                        // distance is overwritten on every pass, so after the loop it holds the
                        // last row's dist, rounded to 3 places.
                        requiredShear2Table.Cells[i + 2][1].Add(new ReportParagraph(Convert.ToString(distance = Math.Round(lisp.Assoc("dist", data).ToDouble(), 3)), HeaderCellTextStyle));
                        // The Leg column shows the stored legs value plus 2, e.g. a stored 1
                        // prints as 3.
                        requiredShear2Table.Cells[i + 2][2].Add(new ReportParagraph(Convert.ToString(lisp.Assoc("legs", data).ToDouble() + 2), HeaderCellTextStyle));
                        requiredShear2Table.Cells[i + 2][3].Add(new ReportParagraph(Convert.ToString(Avs_duc), HeaderCellTextStyle));
                        if (lisp.Assoc("avs_formul1", (List<object>)AvData[0]) != null)
                        {
                            double Avs_1 = Math.Round(lisp.Assoc("avs_formul1", data).ToDouble(), 3);
                            double Avs_2 = Math.Round(lisp.Assoc("avs_formul2", data).ToDouble(), 3);
                            double Avs_3 = Math.Round(lisp.Assoc("avs_formul3", data).ToDouble(), 3);

                            requiredShear2Table.Cells[i + 2][4].Add(new ReportParagraph(Math.Round(lisp.Assoc("hc", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                            requiredShear2Table.Cells[i + 2][5].Add(new ReportParagraph(Math.Round(lisp.Assoc("ach", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                            requiredShear2Table.Cells[i + 2][6].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                            requiredShear2Table.Cells[i + 2][7].Add(new ReportParagraph(Convert.ToString(Avs_req), HeaderCellTextStyle));
                            requiredShear2Table.Cells[i + 2][8].Add(new ReportParagraph(Convert.ToString(Avs_1), HeaderCellTextStyle));
                            requiredShear2Table.Cells[i + 2][9].Add(new ReportParagraph(Convert.ToString(Avs_2), HeaderCellTextStyle));
                            // When the D* column (avs_formul3) is shown, shift moves Results one
                            // column to the right. Avs_3 is read for every code but printed only
                            // for ACI19/_9th99.
                            int shift = 0;
                            if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                            {
                                requiredShear2Table.Cells[i + 2][10].Add(new ReportParagraph(Convert.ToString(Avs_3), HeaderCellTextStyle));
                                shift++;
                            }
                                
                            // RESULT is compared case-insensitively with OK. It is printed as
                            // stored, green for OK and red otherwise.
                            if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                                requiredShear2Table.Cells[i + 2][10 + shift].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                            else
                                requiredShear2Table.Cells[i + 2][10 + shift].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));

                        }
                        else
                        {
                            if (lisp.Assoc("hc", (List<object>)AvData[0]) != null)
                            {
                                requiredShear2Table.Cells[i + 2][4].Add(new ReportParagraph(Math.Round(lisp.Assoc("hc", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                                requiredShear2Table.Cells[i + 2][5].Add(new ReportParagraph(Math.Round(lisp.Assoc("dc", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                                requiredShear2Table.Cells[i + 2][6].Add(new ReportParagraph(Math.Round(lisp.Assoc("ac", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                                requiredShear2Table.Cells[i + 2][7].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                                requiredShear2Table.Cells[i + 2][8].Add(new ReportParagraph(Convert.ToString(Avs_req), HeaderCellTextStyle));
                                if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                                    requiredShear2Table.Cells[i + 2][9].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                                else
                                    requiredShear2Table.Cells[i + 2][9].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));
                            }
                            else
                            {
                                requiredShear2Table.Cells[i + 2][4].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                                requiredShear2Table.Cells[i + 2][5].Add(new ReportParagraph(Convert.ToString(Avs_req), HeaderCellTextStyle));
                                if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                                    requiredShear2Table.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                                else
                                    requiredShear2Table.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));
                            }
                        }
                    }

                    //Shear 3-3
                    lisp.Assoc("SHEAR3-3", proccessData, out AvData);
                    // Built the same way as the 2-2 table, from SHEAR3-3. Its column count n comes
                    // from the 2-2 first row, while its layout branches test its own first row, so
                    // the two lists need the same shape.
                    requiredShear3Table = new ReportTable(AvData.Count + 2, n);
                    requiredShear3Table.Size = new SizeF(1, .9f);
                    requiredShear3Table.Align.HorizontalAlignment = HorizontalAlign.Center;
                    requiredShear3Table.BorderStyle = Tableborderstyle;
                    requiredShear3Table.ApplyProperty(0, 0, 2, requiredShear3Table.Cells[0].Length, normalHeaderCell);
                    requiredShear3Table.ApplyProperty(2, 0, requiredShear3Table.Cells.Length - 2, requiredShear3Table.Cells[0].Length, HeaderCell);
                    requiredShear3Table.ApplyProperty(0, 1, Color.SteelBlue);
                    requiredShear3Table.ApplyProperty(1, 1, Color.SteelBlue);
                    for (int i = 2; i < requiredShear3Table.Cells.Length; i += 2)
                        requiredShear3Table.ApplyProperty(i, 1, Color.Lavender);
                    requiredShear3Table.Cells[0][0].ColumnSpan = 4;
                    requiredShear3Table.Cells[0][n-1].RowSpan = 2;
                    requiredShear3Table.Cells[0][0].Add(new ReportParagraph("<b>Current", HeaderRedCellTextStyle));
                    requiredShear3Table.Cells[1][0].Add(new ReportParagraph("<b>Rebar", HeaderRedCellTextStyle));
                    requiredShear3Table.Cells[1][1].Add(new ReportParagraph("<b>S", HeaderRedCellTextStyle));
                    requiredShear3Table.Cells[1][2].Add(new ReportParagraph("<b>Leg", HeaderRedCellTextStyle));
                    requiredShear3Table.Cells[1][3].Add(new ReportParagraph("<b>A<sub>v</sub>/S</b><br>(a)", HeaderRedCellTextStyle));
                    if (lisp.Assoc("avs_formul1", (List<object>)AvData[0]) != null)
                    {
                        for (int i = 0; i < 4; i++)
                            requiredShear3Table.Cells[1][i].Size = new SizeF(0.08f, 1);
                        for (int i = 4; i < 6; i++)
                            requiredShear3Table.Cells[0][i].Size = new SizeF(0.07f, 1);
                        for (int i = 6; i < 10; i++)
                            requiredShear3Table.Cells[1][i].Size = new SizeF(0.09f, 1);
                        requiredShear3Table.Cells[0][10].Size = new SizeF(0.1f, 1);
                        if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                            requiredShear3Table.Cells[0][6].ColumnSpan = 5;
                        else
                            requiredShear3Table.Cells[0][6].ColumnSpan = 4;
                        requiredShear3Table.Cells[0][4].RowSpan = 2;
                        requiredShear3Table.Cells[0][5].RowSpan = 2;
                        requiredShear3Table.Cells[0][6].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
                        requiredShear3Table.Cells[0][4].Add(new ReportParagraph("<b>h<sub>c</sub></b>", HeaderRedCellTextStyle));
                        requiredShear3Table.Cells[0][5].Add(new ReportParagraph("<b>A<sub>ch</sub></b>", HeaderRedCellTextStyle));
                        if (zone1 == "_9th_")
                            requiredShear3Table.Cells[1][6].Add(new ReportParagraph("<b>0.06xf'<sub>c</sub><sup>½</sup>xb/F<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                        else if (zone1 == "ACI08_" || zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                            requiredShear3Table.Cells[1][6].Add(new ReportParagraph("<b>Max(E*,F*)</b><br>(b)", HeaderRedCellTextStyle));
                        else
                            requiredShear3Table.Cells[1][6].Add(new ReportParagraph("<b>3.5b/f<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                        requiredShear3Table.Cells[1][7].Add(new ReportParagraph("<b>Output</b><br>(c)", HeaderRedCellTextStyle));
                        requiredShear3Table.Cells[1][8].Add(new ReportParagraph("<b>B<sup>*</sup></b><br>(d)", HeaderRedCellTextStyle));
                        requiredShear3Table.Cells[1][9].Add(new ReportParagraph("<b>C<sup>*</sup></b><br>(e)", HeaderRedCellTextStyle));
                        if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                        {
                            requiredShear3Table.Cells[1][10].Add(new ReportParagraph("<b>D<sup>*</sup></b><br>(e)", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[0][11].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
                        }
                        else
                        {
                            requiredShear3Table.Cells[0][10].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
                        }
                    }
                    else
                    {
                        if (lisp.Assoc("hc", (List<object>)AvData[0]) != null)
                        {
                            for (int i = 0; i < 4; i++)
                                requiredShear3Table.Cells[1][i].Size = new SizeF(0.09f, 1);
                            for (int i = 4; i < 7; i++)
                                requiredShear3Table.Cells[0][i].Size = new SizeF(0.08f, 1);
                            for (int i = 7; i < 9; i++)
                                requiredShear3Table.Cells[1][i].Size = new SizeF(0.1f, 1);
                            requiredShear3Table.Cells[0][9].Size = new SizeF(0.1f, 1);
                            requiredShear3Table.Cells[0][7].ColumnSpan = 2;
                            requiredShear3Table.Cells[0][4].RowSpan = 2;
                            requiredShear3Table.Cells[0][5].RowSpan = 2;
                            requiredShear3Table.Cells[0][6].RowSpan = 2;
                            requiredShear3Table.Cells[0][7].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[0][4].Add(new ReportParagraph("<b>h<sub>c</sub></b>", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[0][5].Add(new ReportParagraph("<b>d<sub>c</sub></b>", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[0][6].Add(new ReportParagraph("<b>A<sub>c</sub></b>", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[1][7].Add(new ReportParagraph("<b>A<sup>*</sup></b><br>(b)", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[1][8].Add(new ReportParagraph("<b>Output</b><br>(c)", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[0][9].Add(new ReportParagraph("<b>Result", HeaderRedCellTextStyle));
                        }
                        else
                        {
                            for (int i = 0; i < n; i++)
                                requiredShear3Table.Cells[1][i].Size = new SizeF(0.14f, 1);
                            requiredShear3Table.Cells[0][4].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[0][4].ColumnSpan = 2;
                            if (zone1 == "_9th_")
                                requiredShear3Table.Cells[1][4].Add(new ReportParagraph("<b>0.06xf'<sub>c</sub><sup>½</sup>xb/F<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                            else if (zone1 == "ACI08_" || zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                                requiredShear3Table.Cells[1][4].Add(new ReportParagraph("<b>Max(A*,B*)</b><br>(b)", HeaderRedCellTextStyle));
                            else
                                requiredShear3Table.Cells[1][4].Add(new ReportParagraph("<b>3.5b/f<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[1][5].Add(new ReportParagraph("<b>Output</b><br>(c)", HeaderRedCellTextStyle));
                            requiredShear3Table.Cells[0][6].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
                        }
                    }
                    for (int i = 0; i < AvData.Count; i++)
                    {
                        List<object> data = (List<object>)AvData[i];
                        double Avs_duc = Math.Round(lisp.Assoc("avs_duc", data).ToDouble(), 3);
                        double Avs_cod = Math.Round(lisp.Assoc("avs_cod", data).ToDouble(), 3);
                        double Avs_req = Math.Round(lisp.Assoc("avs_req", data).ToDouble(), 3);

                        requiredShear3Table.Cells[i + 2][0].Add(new ReportParagraph((string)lisp.Assoc("phi", data), HeaderCellTextStyle));
                        // distance2 ends up holding the last 3-3 row's dist, which the results
                        // block prints next to distance.
                        requiredShear3Table.Cells[i + 2][1].Add(new ReportParagraph(Convert.ToString(distance2 = Math.Round(lisp.Assoc("dist", data).ToDouble(), 3)), HeaderCellTextStyle));
                        requiredShear3Table.Cells[i + 2][2].Add(new ReportParagraph(Convert.ToString(lisp.Assoc("legs", data).ToDouble() + 2), HeaderCellTextStyle));
                        requiredShear3Table.Cells[i + 2][3].Add(new ReportParagraph(Convert.ToString(Avs_duc), HeaderCellTextStyle));
                        if (lisp.Assoc("avs_formul1", (List<object>)AvData[0]) != null)
                        {
                            double Avs_1 = Math.Round(lisp.Assoc("avs_formul1", data).ToDouble(), 3);
                            double Avs_2 = Math.Round(lisp.Assoc("avs_formul2", data).ToDouble(), 3);
                            double Avs_3 = Math.Round(lisp.Assoc("avs_formul3", data).ToDouble(), 3);

                            requiredShear3Table.Cells[i + 2][4].Add(new ReportParagraph(Math.Round(lisp.Assoc("hc", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                            requiredShear3Table.Cells[i + 2][5].Add(new ReportParagraph(Math.Round(lisp.Assoc("ach", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                            requiredShear3Table.Cells[i + 2][6].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                            requiredShear3Table.Cells[i + 2][7].Add(new ReportParagraph(Convert.ToString(Avs_req), HeaderCellTextStyle));
                            requiredShear3Table.Cells[i + 2][8].Add(new ReportParagraph(Convert.ToString(Avs_1), HeaderCellTextStyle));
                            requiredShear3Table.Cells[i + 2][9].Add(new ReportParagraph(Convert.ToString(Avs_2), HeaderCellTextStyle));
                            int shift = 0;
                            if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                            {
                                requiredShear3Table.Cells[i + 2][10].Add(new ReportParagraph(Convert.ToString(Avs_3), HeaderCellTextStyle));
                                shift++;
                            }
                                
                            if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                                requiredShear3Table.Cells[i + 2][10 + shift].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                            else
                                requiredShear3Table.Cells[i + 2][10 + shift].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));
                        }
                        else
                        {
                            if (lisp.Assoc("hc", (List<object>)AvData[0]) != null)
                            {
                                requiredShear3Table.Cells[i + 2][4].Add(new ReportParagraph(Math.Round(lisp.Assoc("hc", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                                requiredShear3Table.Cells[i + 2][5].Add(new ReportParagraph(Math.Round(lisp.Assoc("dc", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                                requiredShear3Table.Cells[i + 2][6].Add(new ReportParagraph(Math.Round(lisp.Assoc("ac", data).ToDouble(), 3).ToString(), HeaderCellTextStyle));
                                requiredShear3Table.Cells[i + 2][7].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                                requiredShear3Table.Cells[i + 2][8].Add(new ReportParagraph(Convert.ToString(Avs_req), HeaderCellTextStyle));
                                if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                                    requiredShear3Table.Cells[i + 2][9].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                                else
                                    requiredShear3Table.Cells[i + 2][9].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));
                            }
                            else
                            {
                                requiredShear3Table.Cells[i + 2][4].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                                requiredShear3Table.Cells[i + 2][5].Add(new ReportParagraph(Convert.ToString(Avs_req), HeaderCellTextStyle));
                                if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                                    requiredShear3Table.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                                else
                                    requiredShear3Table.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));
                            }
                        }
                    }
                }
             //Final Report
            ReportTable FinalTable = new ReportTable(1, 1);
            FinalTable.Size = new SizeF(700f, 1f);
             // FinalTable has one cell that holds every section in order. Its four border colours
             // are set to white, so only the nested tables show visible rules.
             FinalTable.BorderStyle.Bottom.Color = Color.White;
             FinalTable.BorderStyle.Left.Color = Color.White;
             FinalTable.BorderStyle.Right.Color = Color.White;
             FinalTable.BorderStyle.Top.Color = Color.White;

             FinalTable.Cells[0][0].Add(new ReportParagraph("Stirrups Calculation Process for:", textChapter) { Align= TextAlign.Left});

            // Column type, optional Story and section name are shown with a fixed kgf-cm unit, on
            // one line separated by runs of &nbsp;. Story is skipped when Assoc returns null. The
            // Assoc results are joined to strings through string concatenation.
            ReportParagraph header = new ReportParagraph();
            header.Add("Column: ", HeaderCellTextStyle);
            header.Add("<b>" + lisp.Assoc("column_type", properties) + "</b>", HeaderCellTextStyle);
            header.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
            if (lisp.Assoc("Story", properties) != null)
            {
                header.Add("Story: ", HeaderCellTextStyle);
                header.Add("<b>" + lisp.Assoc("Story", properties) + "</b>", HeaderCellTextStyle);
                header.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
            }
            header.Add("Section Name: ", HeaderCellTextStyle);
            header.Add("<b>" + lisp.Assoc("SectionName", properties) + "</b>", HeaderCellTextStyle);
            header.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
             header.Add("Unit: ", HeaderCellTextStyle);
             header.Add("<b>kgf-cm</b>", HeaderCellTextStyle);
             header.Align = TextAlign.Left;
             FinalTable.Cells[0][0].Add(header);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             // Sections are added in reading order: properties, settings and output, then the
             // Calculate-only provisions and shear tables, and finally the results.
             FinalTable.Cells[0][0].Add(new ReportParagraph("Section Properties", textChapter) { Align= TextAlign.Left});
             FinalTable.Cells[0][0].Add(PropTable);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             FinalTable.Cells[0][0].Add(new ReportParagraph("User Settings", textChapter) { Align = TextAlign.Left });
            FinalTable.Cells[0][0].Add(UserSettingsTable);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             FinalTable.Cells[0][0].Add(new ReportParagraph("Output", textChapter) { Align = TextAlign.Left });
             FinalTable.Cells[0][0].Add(ColOutputTable);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
            // if user choose calculate 
             if (((string)lisp.Assoc("Stirrups_Mode", userSettings)).ToUpper() == "CALCULATE")
             {
                // The provisions, both shear tables and the condition image are added only in
                // Calculate mode. In Custom mode the report goes straight from the output table to
                // the results.
                FinalTable.Cells[0][0].Add(new ReportParagraph("Code and Ductility Provisions", textChapter) { Align = TextAlign.Left });
                //Stirrups Zone
                if (SmaxTable != null)
                    FinalTable.Cells[0][0].Add(SmaxTable);

                // Spiral images depend on zone1. _9th_ has its own high and intermediate images,
                // ACI19_ and _9th99_ share a second high image, and all other codes use the
                // generic ones. Intermediate ductility has no separate image for ACI19/_9th99.
                if (((string)lisp.Assoc("lateralshape", properties)).ToUpper() == "SPIRAL")
                {
                    if (Ductilityis =="HIGH")
                    {
                        if (zone1 == "_9th_")
                            FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource._9th_ColSpiralFormulHigh)) { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left });
                        else if (zone1 == "_9th99_" || zone1 =="ACI19_")
                        {
                            FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ColSpiralFormulHigh2)) { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left });
                        }
                        else
                             FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ColSpiralFormulHigh)) { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left });
                    }
                    else
                    {
                        if (zone1 == "_9th_")
                            FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource._9th_ColSpiralFormulInter)) { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left });
                        else
                            FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ColSpiralFormulInter)) { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left });
                    }
                    FinalTable.Cells[0][0].Add(new ReportParagraph("Where: <br>", HeaderCellTextStyle) { Align = TextAlign.Left });
                    FinalTable.Cells[0][0].Add(new ReportParagraph("D<sub>c</sub>: dimension of column core measured out-to-out of confining reinforcement", HeaderCellTextStyle) { Align = TextAlign.Left });
                    FinalTable.Cells[0][0].Add(new ReportParagraph("h<sub>c</sub>: dimension of column core measured center-to-center of confining reinforcement", HeaderCellTextStyle) { Align = TextAlign.Left });
                }
                else //Cross Tie
                {
                    // Condition and Ductilityis come from the tie block above. High ductility at
                    // exactly L0 shows two formula images, and ACI19/_9th99 add a third formula
                    // with a Pu check image beside it.
                    if (Ductilityis == "HIGH" && Condition == "L0")
                    {
                        FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ColHighFormul1)) { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left });
                        FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ColHighFormul2)) { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left });
                        if (zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                        {
                            ReportParagraph pr = new ReportParagraph() { Margins = new Margins() { Top = 5 }, Align = TextAlign.Left };
                            pr.Add(new ReportImage(Resource.ColHighFormul3));
                            pr.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
                            pr.Add(new ReportImage(Resource.colCheckPu));
                            FinalTable.Cells[0][0].Add(pr);
                        }
                        if (zone1 == "ACI08_" || zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                        {
                            {
                                // The text opens <sup>, closes it, then opens <sub>. The closing
                                // </sub> added after the image completes that run, so the E* label
                                // and its image share one paragraph.
                                ReportParagraph pr = new ReportParagraph("<sup> E* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                                pr.Add(new ReportImage(Resource.AvCode_ACI08));
                                pr.Add("</sub>");
                                FinalTable.Cells[0][0].Add(pr);

                            }
                            {
                                ReportParagraph pr = new ReportParagraph("<sup> F* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                                pr.Add(new ReportImage(Resource.AvCode));
                                pr.Add("</sub>");
                                FinalTable.Cells[0][0].Add(pr);
                            }
                        }
                    }
                    // Here the position is upper-cased before comparison, so any letter case of
                    // "middle" matches. The Vs check, by contrast, needs exactly "Middle".
                    if (((string)lisp.Assoc("Ductility", userSettings)).ToUpper() == "HIGH" && ((string)lisp.Assoc("Stirrups_positon", properties)).ToUpper() == "MIDDLE")
                    {
                        if (zone1 == "ACI08_" || zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                        {
                            {
                                ReportParagraph pr = new ReportParagraph("<sup> A* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                                pr.Add(new ReportImage(Resource.AvCode_ACI08));
                                pr.Add("</sub>");
                                FinalTable.Cells[0][0].Add(pr);

                            }
                            {
                                ReportParagraph pr = new ReportParagraph("<sup> B* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                                pr.Add(new ReportImage(Resource.AvCode));
                                pr.Add("</sub>");
                                FinalTable.Cells[0][0].Add(pr);
                            }
                        }
                    }
                    if (((string)lisp.Assoc("Ductility", userSettings)).ToUpper() == "INTERMEDIATE")
                    {
                        if (zone1 == "_9th_")
                            FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.AvAtCode_9th)) { Margins = new Margins() { Top = 5 } });
                        else if (zone1 == "ACI08_" || zone1.StartsWith("ACI19") || zone1.StartsWith("_9th99"))
                        {
                            //Add Max code
                            {
                                ReportParagraph pr = new ReportParagraph("<sup> A* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                                pr.Add(new ReportImage(Resource.AvCode_ACI08));
                                pr.Add("</sub>");
                                FinalTable.Cells[0][0].Add(pr);

                            }
                            {
                                ReportParagraph pr = new ReportParagraph("<sup> B* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                                pr.Add(new ReportImage(Resource.AvCode));
                                pr.Add("</sub>");
                                FinalTable.Cells[0][0].Add(pr);
                            }
                        }
                        else
                            FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.AvAtCode)) { Margins = new Margins() { Top = 5 } });
                    }
                }

             // Both shear tables are built before this point whenever this Calculate-only block
             // runs, so the variables added here have been assigned.
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             FinalTable.Cells[0][0].Add(new ReportParagraph("Shear2-2 Calculation Process", textChapter) { Align = TextAlign.Left });
             FinalTable.Cells[0][0].Add(requiredShear2Table);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             FinalTable.Cells[0][0].Add(new ReportParagraph("Shear3-3 Calculation Process", textChapter) { Align = TextAlign.Left });
             FinalTable.Cells[0][0].Add(requiredShear3Table);

             FinalTable.Cells[0][0].Add(new ReportParagraph("Where:", HeaderCellTextStyle) { Align = TextAlign.Left });

            // High ductility with a position of exactly L0 gets one condition image. Every other
            // combination gets the other.
            if (((string)lisp.Assoc("Ductility", userSettings)).ToUpper() == "HIGH" && (string)lisp.Assoc("Stirrups_positon", properties) == "L0")
                FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ColHighCond)) { Align= TextAlign.Left});
            else
                FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ColInterCond)) { Align = TextAlign.Left } );
            FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             }
             FinalTable.Cells[0][0].Add(new ReportParagraph("<u>Results:</u>", textChapter) { Align = TextAlign.Left });
            // A final_phi of "?" marks a column with no design and prints "Not Design" in red. Any
            // other value prints the result lines.
            if ((string)lisp.Assoc("final_phi", proccessData) != "?")
            {
                // Compared as exact "TIES", case-sensitive, unlike the upper-cased checks above.
                // Any other value takes the spiral result lines.
                if ((string)lisp.Assoc("lateralshape", properties) == "TIES") //tie Rectangle 
                {
                    double zone = 0;
                    // final_zone is optional, and the zone prints as 0 when it is missing.
                    // Otherwise it is scaled by 100 and rounded to 2 places, e.g. 0.6 becomes 60.
                    if(lisp.Assoc("final_zone", proccessData)!=null)
                        zone = Math.Round(lisp.Assoc("final_zone", proccessData).ToDouble()*100, 2);
                    string phi = (string)lisp.Assoc("final_phi", proccessData);
                    double s = lisp.Assoc("final_dist", proccessData).ToDouble()*100;
                    // n is read from final_n, not computed. The "zone/s + 1" line only shows the
                    // inputs next to it, e.g. "60/10 + 1 = 7" when final_n is 7.
                    int n =lisp.Assoc("final_n", proccessData).ToInt(); 
                    FinalTable.Cells[0][0].Add(new ReportParagraph("Stirrup Zone length = " + zone.ToString() + " cm", HeaderCellTextStyle) { Align = TextAlign.Left });
                    FinalTable.Cells[0][0].Add(new ReportParagraph("Use: &Oslash" + phi, HeaderCellTextStyle) { Align = TextAlign.Left });
                    // In Calculate mode, the line shows the last 2-2 and 3-3 distances next to the
                    // final spacing. The minimum itself is not computed here; s comes from
                    // final_dist.
                    if (((string)lisp.Assoc("Stirrups_Mode", userSettings)).ToUpper() == "CALCULATE")
                        FinalTable.Cells[0][0].Add(new ReportParagraph("S = Minimum(" + distance + "," + distance2 + ") = " + s.ToString(), HeaderCellTextStyle) { Align = TextAlign.Left });
                    else
                        FinalTable.Cells[0][0].Add(new ReportParagraph("S = " + s.ToString(), HeaderCellTextStyle) { Align = TextAlign.Left });
                    FinalTable.Cells[0][0].Add(new ReportParagraph("n = " + zone.ToString() + "/" + s.ToString() + " + 1 = "+n.ToString(), HeaderCellTextStyle) { Align = TextAlign.Left });
                    // The summary joins bar, spacing and count, e.g. phi "12", s 10 and n 7 give
                    // "Ø12@10cm n=7" in green.
                    FinalTable.Cells[0][0].Add(new ReportParagraph("=><b> &Oslash" + phi + "@" + s.ToString() + "cm n="+n.ToString()+"</b>", HeaderGreenTextStyle) { Align = TextAlign.Left });
                }
                else //Spiral
                {
                    
                     string phi = (string)lisp.Assoc("final_phi", proccessData);
                    double s = lisp.Assoc("final_dist", proccessData).ToDouble()*100;
                    FinalTable.Cells[0][0].Add(new ReportParagraph("Use: &Oslash" + phi, HeaderCellTextStyle) { Align = TextAlign.Left });
                    if (((string)lisp.Assoc("Stirrups_Mode", userSettings)).ToUpper() == "CALCULATE")
                        FinalTable.Cells[0][0].Add(new ReportParagraph("S = Minimum(" + distance + ", " + distance2 + ") = " + s.ToString(), HeaderCellTextStyle) { Align = TextAlign.Left });
                    else
                        FinalTable.Cells[0][0].Add(new ReportParagraph("S = "+s.ToString(), HeaderCellTextStyle) { Align = TextAlign.Left});
                    // The spiral summary has no count and writes "By" between bar and pitch, e.g.
                    // "Ø10By7cm" for phi "10" and s 7.
                    FinalTable.Cells[0][0].Add(new ReportParagraph( "=><b> &Oslash" + phi + "By" + s.ToString() + "cm</b>", HeaderGreenTextStyle) { Align = TextAlign.Left });
                }
            }
            else
                FinalTable.Cells[0][0].Add(new ReportParagraph("Not Design", HeaderRedTextStyle) { Align = TextAlign.Left });

            // Adding the table and then calling ShowPage is the final step. An exception anywhere
            // above leaves the page without this report.
            this.reportPage1.Add(FinalTable);
             this.reportPage1.ShowPage();
         }
        #endregion Column Report
        #region BeamReport
        /// <summary>
        /// Builds the beam report: properties, user settings, code provisions with a position
        /// image, an optional torsion table, the shear table and a results block. Values sit at the
        /// top level of the data, settings are in the UserSettings sub-list, and row lists are
        /// under TORSION and SHEAR. The results use the phi, s_duc and n_sanj values of the last
        /// SHEAR row.
        /// </summary>
        public void BeamStirrupsReport()
         {
             Lisp lisp = this.Document.Lisp;
             
             //Style
             #region Style
             BorderStyle Tableborderstyle = new BorderStyle();
             Tableborderstyle.Bottom = new LineProperties() { Color = Color.DeepSkyBlue, Thickness = 2, LineType = LineTypes.Ridge };
             Tableborderstyle.Top = new LineProperties();
             Tableborderstyle.Left = new LineProperties();
             Tableborderstyle.Right = new LineProperties();
             //
             BorderStyle HeaderCell = new BorderStyle();
             HeaderCell.Bottom = new LineProperties() { Color = Color.SteelBlue, Thickness = 1, LineType = LineTypes.Solid };
             HeaderCell.Top = new LineProperties();
             HeaderCell.Left = new LineProperties();
             HeaderCell.Right = new LineProperties();
             //
             BorderStyle normalHeaderCell = new BorderStyle();
             normalHeaderCell.Bottom = new LineProperties() { Color = Color.LightSteelBlue, Thickness = 1, LineType = LineTypes.Solid };
             normalHeaderCell.Top = new LineProperties();
             normalHeaderCell.Left = new LineProperties();
             normalHeaderCell.Right = new LineProperties();
             //
             TextStyle HeaderCellTextStyle = new TextStyle() { Color = Color.MidnightBlue, FontName = "calibri", Size = FontSize.H3 };
             //
             TextStyle HeaderRedCellTextStyle = new TextStyle() { Color = Color.White, FontName = "calibri", Size = FontSize.H3, Bold = true };
             //
             TextStyle HeaderRedTextStyle = new TextStyle() { Color = Color.Red, FontName = "calibri", Size = FontSize.H3 };
             //
             TextStyle HeaderGreenTextStyle = new TextStyle() { Color = Color.Green, FontName = "calibri", Size = FontSize.H3 };
             //
             TextStyle textChapter = new TextStyle() { Color = Color.Black,Bold=true, FontName = "calibri", Size = FontSize.H6 };
             #endregion
             //Properties Table
             ReportTable PropTable2 = new ReportTable(7, 3);
             // h is reused. It first holds the beam height in cm, and is later overwritten with
             // the stirrup zone length for the results block.
             double h = 0;
            PropTable2.Size = new SizeF(1, .8f);
             PropTable2.Align.HorizontalAlignment = HorizontalAlign.Center;
             PropTable2.BorderStyle = Tableborderstyle;
             PropTable2.ApplyProperty(0, 0, 7, 3, HeaderCell);
             for (int i = 0; i < PropTable2.Cells.Length; i += 2)
                 PropTable2.ApplyProperty(i, 1, Color.Lavender);
             PropTable2.Cells[0][0].Size = new SizeF(160, 1);
             PropTable2.Cells[0][0].Add(new ReportParagraph("<b>b</b> (Beam Width)", HeaderCellTextStyle) { Align = TextAlign.Left, Margins = new Margins() { Left = 5 }  });
             PropTable2.Cells[1][0].Add(new ReportParagraph("<b>h</b> (Beam Height)", HeaderCellTextStyle));
             PropTable2.Cells[2][0].Add(new ReportParagraph("<b>Cover</b>", HeaderCellTextStyle));
             PropTable2.Cells[3][0].Add(new ReportParagraph("<b>d</b>", HeaderCellTextStyle));
             PropTable2.Cells[4][0].Add(new ReportParagraph("<b>Main Rebar</b>", HeaderCellTextStyle));
             PropTable2.Cells[5][0].Add(new ReportParagraph("<b>f<sub>ys</sub>", HeaderCellTextStyle));
             PropTable2.Cells[6][0].Add(new ReportParagraph("<b>f'<sub>c</sub>", HeaderCellTextStyle));


             // b, h, Cover and d are multiplied by 100 and shown in cm, while Fys and Fc are shown
             // unscaled in kg/cm².
             PropTable2.Cells[0][1].Add(new ReportParagraph((lisp.Assoc("b", proccessData).ToDouble() * 100).ToString() + " cm", HeaderCellTextStyle));
             PropTable2.Cells[1][1].Add(new ReportParagraph((h = lisp.Assoc("h", proccessData).ToDouble() * 100).ToString() + " cm", HeaderCellTextStyle));
             PropTable2.Cells[2][1].Add(new ReportParagraph((lisp.Assoc("Cover", proccessData).ToDouble() * 100).ToString() + " cm", HeaderCellTextStyle));
             PropTable2.Cells[3][1].Add(new ReportParagraph((lisp.Assoc("d", proccessData).ToDouble() * 100).ToString() + " cm", HeaderCellTextStyle));
             // Each "~" in MainBar becomes the &Oslash entity, so "4~16" shows as 4, a diameter
             // symbol, and 16.
             PropTable2.Cells[4][1].Add(new ReportParagraph(((string)lisp.Assoc("MainBar", proccessData)).Replace("~", "&Oslash"), HeaderCellTextStyle));
             PropTable2.Cells[5][1].Add(new ReportParagraph(lisp.Assoc("Fys", proccessData).ToDouble().ToString() + " kg/cm<sup>2</sup>", HeaderCellTextStyle));
             PropTable2.Cells[6][1].Add(new ReportParagraph(lisp.Assoc("Fc", proccessData).ToDouble().ToString() + " kg/cm<sup>2</sup>", HeaderCellTextStyle));

             PropTable2.Cells[0][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             PropTable2.Cells[1][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             PropTable2.Cells[2][2].Add(new ReportParagraph( (string)lisp.Assoc("CoverMode", proccessData), HeaderCellTextStyle));
             // The d row only labels its source as h-Cover. The value itself is read from the
             // data, not computed here.
             PropTable2.Cells[3][2].Add(new ReportParagraph("h-Cover", HeaderCellTextStyle));
             PropTable2.Cells[4][2].Add(new ReportParagraph("User Defined", HeaderCellTextStyle));
             PropTable2.Cells[5][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));
             PropTable2.Cells[6][2].Add(new ReportParagraph("Reading From Source Program", HeaderCellTextStyle));


             //UserSettings Table
             ReportTable UserSettingsTable = new ReportTable(10, 2);
             // Ten rows of label and value. The label pass and the value pass use the same m
             // sequence, so each value lands in the row that the same step of the label pass used.
             UserSettingsTable.Size = new SizeF(1, .8f);
             UserSettingsTable.Align.HorizontalAlignment = HorizontalAlign.Center;
             UserSettingsTable.BorderStyle = Tableborderstyle;
             UserSettingsTable.ApplyProperty(0, 0, 10, 2, HeaderCell);
             for (int i = 0; i < UserSettingsTable.Cells.Length; i += 2)
                 UserSettingsTable.ApplyProperty(i, 1, Color.Lavender);
             UserSettingsTable.Cells[0][0].Size = new SizeF(250, 1);
             int m = 0; // index of row
             UserSettingsTable.Cells[m][0].Add(new ReportParagraph("<b>Stirrups Calculation Mode", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Code", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Ductility", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>S<sub>min</sub>", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Distance Round off", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Selected Rebars", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Max. no. of Crossties (if need)", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Priority of <b>Shear</b> Calculation", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Apply Torsion", HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][0].Add(new ReportParagraph("<b>Priority of <b>Torsion</b> Calculation", HeaderCellTextStyle));

             List<object> userSettings = null;
             lisp.Assoc("UserSettings", proccessData, out userSettings);
             if (userSettings == null)
                 throw new Exception("Error! UserSettings not found");


             //Setting Data
             m = 0;
             // Stirrups_Mode is optional for beams. When it is absent, or holds any value other
             // than CUSTOM, the "calculated with" text is printed.
             if (lisp.Assoc("Stirrups_Mode", userSettings) != null)
                 if (((string)lisp.Assoc("Stirrups_Mode", userSettings)).ToUpper() == "CUSTOM")
                     UserSettingsTable.Cells[m][1].Add(new ReportParagraph("Custom", HeaderCellTextStyle));
                 else 
                     UserSettingsTable.Cells[m][1].Add(new ReportParagraph("Calculated With " + Valdanex.ProductName.GetStringValue(), HeaderCellTextStyle));
             else
                 UserSettingsTable.Cells[m][1].Add(new ReportParagraph("Calculated With " + Valdanex.ProductName.GetStringValue(), HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("code", userSettings), HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("ductility", userSettings), HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("Smin", userSettings) + " cm", HeaderCellTextStyle));
             string RoundOff = (string)lisp.Assoc("RoundOff", userSettings);
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph(RoundOff, HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("Selectedphi", userSettings), HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("maxnumofcrossties", userSettings), HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("ShearPriority", userSettings), HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("TorsionCalculation", userSettings), HeaderCellTextStyle));
             UserSettingsTable.Cells[m++][1].Add(new ReportParagraph((string)lisp.Assoc("TorsionPriority", userSettings), HeaderCellTextStyle));
             //get and fix Code


             //Code Ductility notes
             string zone1 = (string)lisp.Assoc("code", userSettings);
             // Only one exact full code name, compared upper-cased, is shortened to _9th_. Every
             // other code name stays as stored and is later compared with the literal "ACI 318-08"
             // to choose labels and images.
             if (zone1.ToUpper() == "SUBJECT 9 (IRANIAN CONSTRUCTION NATIONAL CODE)")
                 zone1 = "_9th_";
             List<object> AvT = null;
             // TORSION is read, and its row count sizes the table, even when torsion is off, so
             // the entry is needed in both cases. The table is filled and added only when
             // TorsionCalculation is YES.
             lisp.Assoc("TORSION", proccessData, out AvT);
             ReportTable AvsTTable = new ReportTable(AvT.Count + 2, 7);
             double AvsT_req = 0;
             if (((string)lisp.Assoc("TorsionCalculation", userSettings)).ToUpper() == "YES")
             {
                 AvsTTable.Size = new SizeF(1, .9f);
                 AvsTTable.Align.HorizontalAlignment = HorizontalAlign.Center;
                 AvsTTable.BorderStyle = Tableborderstyle;
                 AvsTTable.ApplyProperty(0, 0, 2, AvsTTable.Cells[0].Length, normalHeaderCell);
                 AvsTTable.ApplyProperty(2, 0, AvsTTable.Cells.Length - 2, AvsTTable.Cells[0].Length, HeaderCell);
                 AvsTTable.ApplyProperty(0, 1, Color.SteelBlue);
                 AvsTTable.ApplyProperty(1, 1, Color.SteelBlue);
                 for (int i = 2; i < AvsTTable.Cells.Length; i += 2)
                     AvsTTable.ApplyProperty(i, 1, Color.Lavender);
                 AvsTTable.Cells[0][0].ColumnSpan = 4;
                 AvsTTable.Cells[0][4].ColumnSpan = 3;
                 for (int i = 0; i < 4; i++)
                     AvsTTable.Cells[1][i].Size = new SizeF(.12f, 1);
                 AvsTTable.Cells[0][0].Size = new SizeF(.4f, 1);
                 AvsTTable.Cells[0][0].Add(new ReportParagraph("<b>Current", HeaderRedCellTextStyle) { Align = TextAlign.Center });
                 AvsTTable.Cells[0][4].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
                 AvsTTable.Cells[1][0].Add(new ReportParagraph("<b>Rebar", HeaderRedCellTextStyle));
                 AvsTTable.Cells[1][1].Add(new ReportParagraph("<b>S", HeaderRedCellTextStyle));
                 AvsTTable.Cells[1][2].Add(new ReportParagraph("<b>Leg", HeaderRedCellTextStyle));
                 AvsTTable.Cells[1][3].Add(new ReportParagraph("<b>A<sub>t</sub>/S</b><br>(a)", HeaderRedCellTextStyle));
                 if (zone1 == "_9th_")
                     AvsTTable.Cells[1][4].Add(new ReportParagraph("<b>0.06xf'<sub>c</sub><sup>½</sup>xb/F<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                 else if (zone1 == "ACI 318-08")
                     AvsTTable.Cells[1][4].Add(new ReportParagraph("<b>Max(A*,B*)</b><br>(b)", HeaderRedCellTextStyle));
                 else
                     AvsTTable.Cells[1][4].Add(new ReportParagraph("<b>3.5b/f<sub>y</sub></b><br>(b)", HeaderRedCellTextStyle));
                 AvsTTable.Cells[1][5].Add(new ReportParagraph("<b>Output</b><br>(c)", HeaderRedCellTextStyle));
                 AvsTTable.Cells[1][6].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
                 for (int i = 0; i < AvT.Count; i++)
                 {
                     List<object> data = (List<object>)AvT[i];
                     double Avs_duc = Math.Round(lisp.Assoc("avs_duc", data).ToDouble(), 3);
                     double Avs_cod = Math.Round(lisp.Assoc("avs_cod", data).ToDouble(), 3);
                     // avs_req is halved without rounding and printed with " * 2", so a stored
                     // 0.25 shows as "0.125 * 2".
                     AvsT_req = lisp.Assoc("avs_req", data).ToDouble() / 2;

                     AvsTTable.Cells[i + 2][0].Add(new ReportParagraph((string)lisp.Assoc("phi", data), HeaderCellTextStyle));
                     // s_duc is printed through the object's ToString, unrounded. The Leg column
                     // is always a fixed "2".
                     AvsTTable.Cells[i + 2][1].Add(new ReportParagraph(lisp.Assoc("s_duc", data).ToString(), HeaderCellTextStyle));
                     AvsTTable.Cells[i + 2][2].Add(new ReportParagraph("2", HeaderCellTextStyle));
                     AvsTTable.Cells[i + 2][3].Add(new ReportParagraph(Convert.ToString(Avs_duc), HeaderCellTextStyle));
                     AvsTTable.Cells[i + 2][4].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                     AvsTTable.Cells[i + 2][5].Add(new ReportParagraph(Convert.ToString(AvsT_req) + " * 2", HeaderCellTextStyle));
                     if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                         AvsTTable.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                     else
                         AvsTTable.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));
                 }
             }

             //Avs Table
             List<object> Av = null;
             

             // SHEAR must be present. Its row count sizes the table: two header rows plus one per
             // row.
             lisp.Assoc("SHEAR", proccessData, out Av);
             ReportTable AvsTable = new ReportTable(Av.Count + 2, 7);
             AvsTable.Size = new SizeF(1, .9f);
             AvsTable.Align.HorizontalAlignment = HorizontalAlign.Center;
             AvsTable.BorderStyle = Tableborderstyle;
             AvsTable.ApplyProperty(0, 0, 2, AvsTable.Cells[0].Length, normalHeaderCell);
             AvsTable.ApplyProperty(2, 0, AvsTable.Cells.Length - 2, AvsTable.Cells[0].Length, HeaderCell);
             AvsTable.ApplyProperty(0, 1, Color.SteelBlue);
             AvsTable.ApplyProperty(1, 1, Color.SteelBlue);
             for (int i = 2; i < AvsTable.Cells.Length; i += 2)
                 AvsTable.ApplyProperty(i, 1, Color.Lavender);
             AvsTable.Cells[0][0].ColumnSpan = 4;
             AvsTable.Cells[0][4].ColumnSpan = 3;
             for (int i = 0; i < 4; i++)
                 AvsTable.Cells[1][i].Size = new SizeF(.12f, 1);
             AvsTable.Cells[0][0].Size = new SizeF(.4f, 1);
             AvsTable.Cells[0][0].Add(new ReportParagraph("<b>Current", HeaderRedCellTextStyle) { Align = TextAlign.Center });
             AvsTable.Cells[0][4].Add(new ReportParagraph("<b>Rquired", HeaderRedCellTextStyle));
             AvsTable.Cells[1][0].Add(new ReportParagraph("<b>Rebar", HeaderRedCellTextStyle));
             AvsTable.Cells[1][1].Add(new ReportParagraph("<b>S", HeaderRedCellTextStyle));
             AvsTable.Cells[1][2].Add(new ReportParagraph("<b>Leg", HeaderRedCellTextStyle));
             // The shear columns are tagged with primed letters (a'), (b'), (c'), unlike the
             // torsion table's (a) to (c).
             AvsTable.Cells[1][3].Add(new ReportParagraph("<b>A<sub>v</sub>/S</b><br>(a')", HeaderRedCellTextStyle));
             if (zone1 == "_9th_")
                 AvsTable.Cells[1][4].Add(new ReportParagraph("<b>0.06xf'<sub>c</sub><sup>½</sup>xb/F<sub>y</sub></b><br>(b')", HeaderRedCellTextStyle));
             else if (zone1 == "ACI 318-08")
                 AvsTable.Cells[1][4].Add(new ReportParagraph("<b>Max(A*,B*)</b><br>(b)", HeaderRedCellTextStyle));
             else
                 AvsTable.Cells[1][4].Add(new ReportParagraph("<b>3.5b/f<sub>y</sub></b><br>(b')", HeaderRedCellTextStyle));
             AvsTable.Cells[1][5].Add(new ReportParagraph("<b>Output</b><br>(c')", HeaderRedCellTextStyle));
             AvsTable.Cells[1][6].Add(new ReportParagraph("<b>Results", HeaderRedCellTextStyle));
             // Overwritten on every row, so after the loop these hold the last row's spacing,
             // crosstie count and bar, which the results block prints.
             double avs_duc = 0;
             double n_sanj = 0;
             string phi = "";
             for (int i = 0; i < Av.Count; i++)
             {
                 List<object> data = (List<object>)Av[i];
                 double Avs_duc = Math.Round(lisp.Assoc("avs_duc", data).ToDouble(), 3);
                 double Avs_cod = Math.Round(lisp.Assoc("avs_cod", data).ToDouble(), 3);
                 double Avs_req = Math.Round(lisp.Assoc("avs_req", data).ToDouble(), 3);

                 // Read through ToInt and stored as a double. The Leg column shows n_sanj + 2,
                 // e.g. 1 crosstie shows 3 legs.
                 n_sanj = lisp.Assoc("n_sanj", data).ToInt();
                 phi = (string)lisp.Assoc("phi", data);
                 avs_duc = lisp.Assoc("s_duc", data).ToDouble();

                 AvsTable.Cells[i + 2][0].Add(new ReportParagraph((string)lisp.Assoc("phi", data), HeaderCellTextStyle));
                 AvsTable.Cells[i + 2][1].Add(new ReportParagraph(Convert.ToString(avs_duc), HeaderCellTextStyle));
                 AvsTable.Cells[i + 2][2].Add(new ReportParagraph(Convert.ToString(n_sanj + 2), HeaderCellTextStyle));
                 AvsTable.Cells[i + 2][3].Add(new ReportParagraph(Convert.ToString(Avs_duc), HeaderCellTextStyle));
                 AvsTable.Cells[i + 2][4].Add(new ReportParagraph(Convert.ToString(Avs_cod), HeaderCellTextStyle));
                 AvsTable.Cells[i + 2][5].Add(new ReportParagraph(Convert.ToString(Avs_req), HeaderCellTextStyle));
                 if (((string)lisp.Assoc("RESULT", data)).ToUpper() == "OK")
                     AvsTable.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderGreenTextStyle));
                 else
                     AvsTable.Cells[i + 2][6].Add(new ReportParagraph((string)lisp.Assoc("RESULT", data), HeaderRedTextStyle));
             }
             // Appended to the final line only when the last row has crossties. For example,
             // n_sanj 1 adds " and 1 Crosstie(s)" with the number in bold.
             string cr = "";
             if (n_sanj > 0)
                 cr = " <i>and</i> <b>" + Convert.ToString(n_sanj) + "</b> Crosstie(s)";
             else
                 cr = "";
             //Final Report
             ReportTable FinalTable = new ReportTable(1, 1);
            FinalTable.Size = new SizeF(700f, 1f);
             FinalTable.BorderStyle.Bottom.Color = Color.White;
             FinalTable.BorderStyle.Left.Color = Color.White;
             FinalTable.BorderStyle.Right.Color = Color.White;
             FinalTable.BorderStyle.Top.Color = Color.White;
             FinalTable.Cells[0][0].Add(new ReportParagraph("Stirrups Calculation Process for:", textChapter) { Align = TextAlign.Left  });

            ReportParagraph header = new ReportParagraph();
            header.Add("Beam: ", HeaderCellTextStyle);
            header.Add("<b>" + lisp.Assoc("beam_type", proccessData) + "</b>", HeaderCellTextStyle);
             header.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
             if (lisp.Assoc("Story", proccessData) != null)
             {
                 header.Add("Story: ", HeaderCellTextStyle);
                 header.Add("<b>" + lisp.Assoc("Story", proccessData) + "</b>", HeaderCellTextStyle);
                 header.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
             }
             header.Add("ID: ", HeaderCellTextStyle);
             header.Add("<b>" + lisp.Assoc("ID", proccessData) + "</b>", HeaderCellTextStyle);
             header.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
             header.Add("Position: ", HeaderCellTextStyle);
             header.Add("<b>" + lisp.Assoc("positon", proccessData) + "</b>", HeaderCellTextStyle);
             header.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
             header.Add("Unit: ", HeaderCellTextStyle);
             header.Add("<b>kgf-cm</b>", HeaderCellTextStyle);
             header.Align = TextAlign.Left;
             FinalTable.Cells[0][0].Add(header);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             FinalTable.Cells[0][0].Add(new ReportParagraph("Section Properties", textChapter) { Align=TextAlign.Left});
             FinalTable.Cells[0][0].Add(PropTable2);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             FinalTable.Cells[0][0].Add(new ReportParagraph("User Settings", textChapter));
             FinalTable.Cells[0][0].Add(UserSettingsTable);
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             FinalTable.Cells[0][0].Add(new ReportParagraph("Code and Ductility Provisions", textChapter));
             //image
             if (zone1 == "_9th_")
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.AvAtCode_9th)) { Margins = new Margins() { Top = 5 } });
             else if (zone1 == "ACI 318-08")
             {
                 //Add Max code
                 {
                     ReportParagraph pr = new ReportParagraph("<sup> A* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                     pr.Add(new ReportImage(Resource.AvAtCode_ACI08));
                     pr.Add("</sub>");
                     FinalTable.Cells[0][0].Add(pr);
                 }
                 {
                     ReportParagraph pr = new ReportParagraph("<sup> B* : </sup><sub>", HeaderCellTextStyle) { Margins = new Margins() { Top = 5 } };
                     pr.Add(new ReportImage(Resource.AvAtCode));
                     pr.Add("</sub>");
                     FinalTable.Cells[0][0].Add(pr);
                 }
             }
             else
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.AvAtCode)) { Margins = new Margins() { Top = 5 } });

             // Position is lower-cased before comparison. middle and overlap have their own
             // spacing images, and any other value gets the s2h image.
             if (((string)lisp.Assoc("positon", proccessData)).ToLower() == "middle")
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.sMid)));
             else if (((string)lisp.Assoc("positon", proccessData)).ToLower() == "overlap")
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.sOverlap)));
             else
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.s2h)));

             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));

             // The torsion table and its condition image appear only when TorsionCalculation is
             // YES (any case). In that case the shear section also uses the combined shear-torsion
             // condition image.
             if (((string)lisp.Assoc("TorsionCalculation", userSettings)).ToUpper() == "YES")
             {
                 FinalTable.Cells[0][0].Add(new ReportParagraph("Torsion Stirrups Calculation", textChapter));
                 FinalTable.Cells[0][0].Add(AvsTTable);
                 FinalTable.Cells[0][0].Add(new ReportParagraph("Where:", HeaderCellTextStyle) { Align= TextAlign.Left });
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.Torsion_condition)) { Align=TextAlign.Left});
                 FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
             }
             FinalTable.Cells[0][0].Add(new ReportParagraph("Shear Stirrups Calculation", textChapter));
             FinalTable.Cells[0][0].Add(AvsTable);
             FinalTable.Cells[0][0].Add(new ReportParagraph("Where:", HeaderCellTextStyle) { Align = TextAlign.Left });

             // Conditons images

             if (((string)lisp.Assoc("TorsionCalculation", userSettings)).ToUpper() == "YES")
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.ShearTorsionCondition)));
             else
                 FinalTable.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.Shear_Condition)));
             FinalTable.Cells[0][0].Add(new ReportParagraph("<br>"));
            FinalTable.Cells[0][0].Add(new ReportParagraph("<u>Results:</u>", textChapter));
            // For beams, the presence of final_zone decides between the result lines and "Not
            // Design". The column report decides on final_phi instead.
            if (lisp.Assoc("final_zone", proccessData) != null)
            {
                h = Math.Round(lisp.Assoc("final_zone", proccessData).ToDouble() * 100, 2);
                FinalTable.Cells[0][0].Add(new ReportParagraph("Stirrup zone length = " + h.ToString() + " cm", HeaderCellTextStyle));
                FinalTable.Cells[0][0].Add(new ReportParagraph("Use: " + phi, HeaderCellTextStyle) { Align = TextAlign.Left });
                // S is the last row's s_duc rounded down to a multiple of RoundOff, e.g. 17.3 with
                // RoundOff 2.5 gives 15. It is computed twice: once for this line, and again in
                // the next line, where it is assigned back to avs_duc.
                FinalTable.Cells[0][0].Add(new ReportParagraph("S = " + RoundDown(avs_duc,Convert.ToDouble(RoundOff)), HeaderCellTextStyle));
                // n_sanj is overwritten here with final_n, so the final line shows the stored
                // count. cr was already built from the last row's crosstie count.
                FinalTable.Cells[0][0].Add(new ReportParagraph("n = " + h.ToString() + "/" + (avs_duc = RoundDown(avs_duc,Convert.ToDouble(RoundOff))).ToString() + " + 1 = " + (n_sanj = lisp.Assoc("final_n", proccessData).ToInt()).ToString(), HeaderCellTextStyle));
                FinalTable.Cells[0][0].Add(new ReportParagraph("=><b> &Oslash" + phi + "@" + avs_duc.ToString() + "cm n=" + n_sanj.ToString() + "</b>" + cr, HeaderGreenTextStyle) { Align = TextAlign.Left });
            }
            else
            {
                FinalTable.Cells[0][0].Add(new ReportParagraph("Not Design", HeaderRedTextStyle));
            }
            this.reportPage1.Add(FinalTable);
             this.reportPage1.ShowPage();
         }
        #endregion beam report
        /// <summary>
        /// Rounds toward negative infinity to a multiple of roundoff. For example, 17.3 and 2.5
        /// give 15, and -1 and 2.5 give -2.5. A roundoff of 0 gives NaN.
        /// </summary>
        private double RoundDown(double Input,double roundoff)
         {
             return Math.Floor(Input / roundoff) * roundoff;
         }


         #region BarCalc
         private double BarArea(string rebar)
         {
             rebar = exmtext(rebar);
             rebar = rebar.Replace("f", " ");
             rebar = rebar.Replace("F", " ");
             rebar = rebar.Replace("~", " ");
             rebar = rebar.Replace("%", " ");
             rebar = rebar.Replace("C", " ");
             rebar = rebar.Replace("c", " ");
             rebar = rebar.Replace("+", " ");
             string[] barArray = rebar.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
             double output = 0;
             if (barArray.Length >= 2)
                 for (int i = 0; i < barArray.Length; i += 2)
                     output += Convert.ToDouble(barArray[i]) * Math.Pow(Convert.ToDouble(barArray[i + 1]) / 10.0, 2) * Math.PI * 0.25;
             return output;
         }
         /// <summary>
         /// Removes backslash formatting codes from rebar text. \O, \L, \~ and braces become
         /// spaces, and \P becomes "+", which BarArea then splits on. For each of \T, \Q, \W, \F,
         /// \A, \H and \S, only the first occurrence is cut, from its backslash through the first
         /// ";" in the text. For example, "{\Fx;4~16}" leaves "4~16" padded with spaces.
         /// </summary>
         private string exmtext(string text)
         {
             text = text.Replace(@"\O", " ");
             text = text.Replace(@"\o", " ");
             text = text.Replace(@"\P", "+");
             text = text.Replace(@"\p", "+");
             text = text.Replace(@"\L", " ");
             text = text.Replace(@"\l", " ");
             text = text.Replace(@"\~", " ");
             text = text.Replace(@"{", " ");
             text = text.Replace(@"}", " ");
             int ind = -1;
             int ind2 = 0;
             if ((ind = text.IndexOf(@"\T")) >= 0)
            {
                 ind2 = text.IndexOf(";");
                 text = text.Remove(ind, ind2 - ind + 1);
             }
             if ((ind = text.IndexOf(@"\Q")) >= 0)
             {
                 ind2 = text.IndexOf(";");
                 text = text.Remove(ind, ind2 - ind + 1);
             }
             if ((ind = text.IndexOf(@"\W")) >= 0)
             {
                 ind2 = text.IndexOf(";");
                 text = text.Remove(ind, ind2 - ind + 1);
             }
             if ((ind = text.IndexOf(@"\F")) >= 0)
             {
                 ind2 = text.IndexOf(";");
                 text = text.Remove(ind, ind2 - ind + 1);
             }
             if ((ind = text.IndexOf(@"\A")) >= 0)
             {
                 ind2 = text.IndexOf(";");
                 text = text.Remove(ind, ind2 - ind + 1);
             }
             if ((ind = text.IndexOf(@"\H")) >= 0)
             {
                 ind2 = text.IndexOf(";");
                 text = text.Remove(ind, ind2 - ind + 1);
             }
             if ((ind = text.IndexOf(@"\S")) >= 0)
             {
                 ind2 = text.IndexOf(";");
                 text = text.Remove(ind, ind2 - ind + 1);
             }
             return text;
         }
         #endregion BarCalc
        #endregion Report

        /// <summary>
        /// Opens the Report.htm topic through QuarelixHelp. The Help button is wired to this
        /// handler in InitializeComponent.
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
           
            QuarelixHelp.Show("Report.htm");
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the four controls. The report page is anchored on all sides so it
        /// resizes with the form, Print is anchored bottom-left and Close bottom-right. Close is
        /// also the AcceptButton, so Enter closes the form. The preview dialog's icon is loaded
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            Alignment alignment1 = new Alignment();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessReportForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.reportPage1 = new ReportPage();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btn_Help = new Button();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Location = new System.Drawing.Point(676, 456);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // reportPage1
            // 
            alignment1.HorizontalAlignment = HorizontalAlign.Left;
            alignment1.VerticalAlignment = VerticalAlign.BaseLine;
            this.reportPage1.Align = alignment1;
            this.reportPage1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.reportPage1.Location = new System.Drawing.Point(12, 12);
            this.reportPage1.Name = "reportPage1";
            this.reportPage1.Prefix = null;
            this.reportPage1.Size = new System.Drawing.Size(820, 438);
            this.reportPage1.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnPrint.Location = new System.Drawing.Point(12, 456);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(757, 456);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(75, 23);
            this.btn_Help.TabIndex = 11;
            this.btn_Help.Text = "Help";
            this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = (System.Drawing.Icon)resources.GetObject("printPreviewDialog1.Icon");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // ProcessReportForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(844, 491);
            this.Controls.Add(this.btn_Help);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.reportPage1);
            this.Controls.Add(this.btnClose);
            this.Name = "ProcessReportForm";
            this.ShowIcon = false;
            this.Text = "Calculation Process Report";
            this.ResumeLayout(false);
        }
        #endregion Designer

     }
}
