using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.UserInterface;
using NorreLia.UserInterface.Miscellaneous;
using NorreLia.UserInterface.Report;
using Xunit;

namespace NorreLia.Tests
{
    public class UserInterfaceTests
    {
        /// <summary>
        /// The product's settings as its Lisp side keeps them in the drawing: the lists and flags
        /// the option pages read when they get ready.
        /// </summary>
        private const string Settings = "{\"disable_axe_mode\":0,\"AcadLineTypes\":[\"CONTINUOUS\",\"DASHED\"],\"barscat\":[\"10\",\"12\",\"14\",\"16\",\"20\"],\"duchi\":true,\"tog_code\":\"ACI 318-19\"}";

        [Fact]
        public void FormShowOptionsOpensTheOptionsOnTheFirstPageOfTheNamedGroup()
        {
            NorreLia.Application.AutoCAD.Document.Database.NOD.Parameters["VALDANEX_Setting"] = Settings;
            string selected = null;
            // The dialog is modal; the timer reads its tree from inside the modal loop and closes it.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (var options in System.Windows.Forms.Application.OpenForms.OfType<frmOptions>().ToList())
                {
                    selected = options.Controls.OfType<System.Windows.Forms.TreeView>().Single().SelectedNode?.Name;
                    options.Close();
                }
            };
            timer.Start();
            // Lisp (Form_ShowOptions "beam")
            var result = new NorreLia.Commands.LispFunctions().sazeOptions(
                new ResultBuffer(new TypedValue((int)LispDataType.Text, "beam")));
            timer.Stop();

            Assert.Equal("beamdrafting", selected);
            Assert.Equal("Cancel", result);
        }

        [Fact]
        public void DevelopmentLengthPageFillsItsGridWithARowABar()
        {
            NorreLia.Application.AutoCAD.Document.Database.NOD.Parameters["VALDANEX_Setting"] = Settings.TrimEnd('}')
                + ",\"rebarDefinition\":[[\"10\",10.0,0.785],[\"12\",12.0,1.13],[\"14\",14.0,1.54],[\"16\",16.0,2.01],[\"20\",20.0,3.14]]"
                + ",\"mincover\":4,\"LdhFactor\":0.7,\"OvFy\":4000,\"Ovfc\":250,\"Coating\":\"1\",\"LdhLocationFactor\":\"1\""
                + ",\"LdhConfiningFactor\":\"1\",\"MinCoverCd\":4,\"AlphaCT\":1,\"GammaC\":1.5,\"GammaS\":1.15,\"hookedBarShapeFactor\":1}";
            string[] bars = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (var options in System.Windows.Forms.Application.OpenForms.OfType<frmOptions>().ToList())
                {
                    var page = Descendants(options).OfType<UCOverlap>().Single();
                    Descendants(page).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Calculate").PerformClick();
                    // The grid stand-in is a DataGridView (stubs/Telerik).
                    bars = Descendants(page).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[0].Value?.ToString()).ToArray();
                    options.Close();
                }
            };
            timer.Start();
            // Lisp (Form_ShowOptions "develipnigLength")
            new NorreLia.Commands.LispFunctions().sazeOptions(new ResultBuffer(new TypedValue((int)LispDataType.Text, "develipnigLength")));
            timer.Stop();

            Assert.Equal(new[] { "10", "12", "14", "16", "20" }, bars);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void FormShowStaircaseOpensWithTheStaircaseActionsOffWhileNoneIsSelected()
        {
            string[] disabled = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (var staircase in System.Windows.Forms.Application.OpenForms.OfType<NorreLia.UserInterface.Staircase.StaircaseMainForm>().ToList())
                {
                    disabled = staircase.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<ButtonBase>()
                        .Where(b => !b.Enabled).Select(b => b.Text).OrderBy(t => t).ToArray();
                    staircase.Close();
                }
            };
            timer.Start();
            // Lisp (form_ShowStaircase)
            int result = new NorreLia.Commands.LispFunctions().SazeStaircaseDialog(new ResultBuffer());
            timer.Stop();

            Assert.Equal(new[] { "Add Copy", "Delete", "Draw Section", "Layout", "Modify / Show" }, disabled);
            Assert.Equal((int)NorreLia.UserInterface.DialogResult.Cancel, result);
        }

        [Fact]
        public void ShowAdvFondationStripReinfListsTheCallersGroups()
        {
            object[] groups = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<AdvFondCustomReinforcement>().ToList())
                {
                    groups = dialog.cmb_FondSlabList.Items.Cast<object>().ToArray();
                    dialog.Close();
                }
            };
            timer.Start();
            // Lisp (showAdvFondationStripReinf '(("G1" "Slab 1") ("G2" "Slab 2 3")))
            var result = new NorreLia.Commands.LispFunctions().showAdvFondationStripReinf(new ResultBuffer(
                new TypedValue((int)LispDataType.ListBegin),
                new TypedValue((int)LispDataType.ListBegin), new TypedValue((int)LispDataType.Text, "G1"), new TypedValue((int)LispDataType.Text, "Slab 1"), new TypedValue((int)LispDataType.ListEnd),
                new TypedValue((int)LispDataType.ListBegin), new TypedValue((int)LispDataType.Text, "G2"), new TypedValue((int)LispDataType.Text, "Slab 2 3"), new TypedValue((int)LispDataType.ListEnd),
                new TypedValue((int)LispDataType.ListEnd)));
            timer.Stop();

            Assert.Equal(new object[] { "G1", "G2" }, groups);
            Assert.Equal("Cancel", result);
        }

        [Fact]
        public void RememberedLoginReadsBackTheUserAndPassword()
        {
            var login = new LoginClass { UserName = "engineer", Password = "p4ss word" };
            login.RememberMe();

            // A new session has no typed values, so it reads the remembered ones back.
            var next = new LoginClass();
            Assert.Equal("engineer", next.UserName);
            Assert.Equal("p4ss word", next.Password);
            login.ForgetMe();
            Assert.Equal("", new LoginClass().Password);
        }

        [Fact]
        public void ControlHandleDropsTheTypePrefixAndTakesTheContainersPrefix()
        {
            // The staircase pages save their values as "Design_...", "General_...", "Flight1_...".
            var page = new NorreLia.UserInterface.UserControl { Prefix = "Flight1" };
            var box = new System.Windows.Forms.TextBox { Name = "doubleBox_Span" };
            page.Controls.Add(box);
            var plain = new System.Windows.Forms.TextBox { Name = "Span" };
            new System.Windows.Forms.Panel().Controls.Add(plain);

            Assert.Equal("Flight1_Span", box.GetHandle());
            Assert.Equal("Span", plain.GetHandle());
        }

        [Fact]
        public void ReportTableCellSpanningRowsHidesTheCellsBelowIt()
        {
            // The report dialog's Smax table: the first column's cell spans every row.
            var table = new ReportTable(3, 3) { Size = new SizeF(1, 40) };
            table.Cells[0][0].RowSpan = 3;
            table.Cells[0][1].Add(new ReportParagraph("18-7-5-3"));

            var html = (HtmlTable)table.ToHtml();

            Assert.Equal(new[] { 3, 2, 2 }, new[] { html.Rows[0].Cells.Count, html.Rows[1].Cells.Count, html.Rows[2].Cells.Count });
            Assert.Equal("100%", html.Width);
        }
    }
}
