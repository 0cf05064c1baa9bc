/*
 * Shows a beam's top or bottom longitudinal reinforcement envelope as a line diagram. Its input is
 * an association list passed to the constructor, plus per-entity data read through Document.Lisp.
 * DrawDiagram runs from OnRun and again whenever the top/bottom radio buttons or the elevation box
 * change. It first calls CreateDiagramData, which fills AllDiagramData and the SpecialX axis
 * markers only on its first run and reuses them afterwards. DrawDiagram then plots either every
 * series for the chosen face or, when DiagramData.Separate is set, only the series picked in the
 * elevations box, and adds a labelled rebar band.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using NorreLia.Application;
using NorreLia.Geometry;
using NorreLia.UserInterface.myDiagram;
using System.Drawing.Drawing2D;
using System.Drawing;
using Point = NorreLia.Geometry.Point;
using Color = System.Drawing.Color;
using Line = NorreLia.Application.Line;

namespace NorreLia.UserInterface
{
    public class DiagramReportForm2 : Form
    {
        /// <summary>
        /// Set only while DrawDiagram writes elevations.Text itself, so elevations_TextChanged
        /// skips the redraw that the write would trigger and DrawDiagram does not re-enter itself.
        /// </summary>
        bool internalChange = false; 
        /// <summary>
        /// Association list from the constructor; CreateDiagramData looks up AXESNAMES, HANDLES and
        /// the AS_MAIN/BAR_MAIN keys for both faces in it.
        /// </summary>
        List<object> diagramData;
        string objectId;
        string ReportType;
        /// <summary>
        /// Either "TOP" or "BOT", set by the radio buttons and compared case-insensitively against
        /// each DiagramData.Position.
        /// </summary>
        public string BarPosition = "TOP";
        /// <summary>
        /// Filled once by CreateDiagramData: first one top-face entry per handle, then one
        /// bottom-face entry per handle in the same order. Its emptiness check is what makes later
        /// redraws reuse it.
        /// </summary>
        List<DiagramData> AllDiagramData = new List<DiagramData>();
        /// <summary>
        /// Axis markers built with AllDiagramData; each carries an X along the same chained axis as
        /// the diagram points.
        /// </summary>
        List<SpecialX> SpecialX = new List<SpecialX>();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton radioBotBar;
        private System.Windows.Forms.RadioButton radioTopBar;
        private Diagram diagram1;
        private System.Windows.Forms.Button close;
        private System.Windows.Forms.ComboBox elevations;
        private System.Windows.Forms.Button btn_Help;

        public DiagramReportForm2(List<object> data ,string objId , string reportType)
        {
            InitializeComponent();
            diagramData = data;
            objectId = objId;
            ReportType = reportType;
        }
        /// <summary>
        /// Draws once the form runs; the radio and elevation handlers redraw afterwards.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();
            DrawDiagram();
        }


        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Only the face changes; the cached AllDiagramData is reused, so the redraw does not
        /// re-read entity data.
        /// </summary>
        private void radioTopBar_Click(object sender, EventArgs e)
        {
            BarPosition = "TOP";
            DrawDiagram();
        }

        private void radioBotBar_Click(object sender, EventArgs e)
        {
            BarPosition = "BOT";
            DrawDiagram();
        }

        /// <summary>
        /// Builds diagrams and axis markers only while AllDiagramData is empty. Any missing key
        /// throws, which stops the whole build.
        /// </summary>
        private void CreateDiagramData()
        {
            var lisp = Document.Lisp;
            if (AllDiagramData.Count == 0)
            {
                List<object> axesname = null;
                lisp.Assoc("AXESNAMES", diagramData, out axesname);
                List<object> handles = new List<object>();
                lisp.Assoc("HANDLES", diagramData, out handles);
                string pos = "TOP";
                List<double> as_mains = null;
                List<string> rebar = null;
                // Two passes: the first reads the top face, and pos becomes "BOT" at the end of
                // the loop body for the second.
                for (int i = 0; i < 2; i++)
                {
                    List<object> data;
                    if (pos == "TOP")
                    {
                        List<object> temp = null;
                        lisp.Assoc("AS_MAIN_UP", diagramData , out temp);
                        if (temp == null) throw new Exception("Lack of information : AS_MAIN_UP");
                        as_mains = temp.ConvertAll(p => Convert.ToDouble(p));

                        temp = null;
                        lisp.Assoc("BAR_MAIN_UP", diagramData ,out temp);
                        if (temp == null) throw new Exception("Lack of information : BAR_MAIN_UP");
                        rebar = temp.ConvertAll(p => (string)p);
                    }
                    else
                    {
                        List<object> temp = null;
                        lisp.Assoc("AS_MAIN_DN", diagramData , out temp);
                        if (temp == null) throw new Exception("AS_MAIN_DN کمبود اطلاعات");
                        as_mains = temp.ConvertAll(p => Convert.ToDouble(p));

                        temp = null;
                        lisp.Assoc("BAR_MAIN_DN", diagramData , out temp);
                        if (temp == null) throw new Exception("Lack of information : BAR_MAIN_DN");
                        rebar = temp.ConvertAll(p => (string)p);
                    }
                    // Assigned on the DiagramData type in both passes, so the bottom pass's bar
                    // count is the one DrawDiagram sees. More than one bottom bar label switches
                    // the display to one elevation at a time.
                    if (rebar.Count > 1)
                        DiagramData.Separate = true;
                    else
                        DiagramData.Separate = false;
                    data = null;
                    for (int j = 0; j < handles.Count; j++)
                    {
                        // Each handle entry is a list of segments. A segment holds an entity
                        // handle at [0] and a direction marker at [1], and all segments of one
                        // entry form one continuous diagram.
                        var segments = (List<object>)handles[j];
                        var diag = new DiagramData();
                        double lengthAccum = 0;
                        for (int k = 0; k < segments.Count; k++)
                        {
                            var segment = (List<object>)segments[k];
                            // The returned list holds the bottom-face data at [0] and the top-face
                            // data at [1].
                            data = lisp.GetEntityLData((string)segment[0], "SAZE_DIAGRAM_REPORT");
                            List<object> mainEntityData = null;
                            if (pos == "TOP")
                                mainEntityData = (List<object>)data[1];
                            else
                                mainEntityData = (List<object>)data[0];
                            List<double> ApplyDuctility = null;
                            var applyDuctilityTemp = new List<object>();

                            lisp.Assoc(pos + "-AS-Apply-ductility", mainEntityData, out applyDuctilityTemp);

                            // Ductility values arrive as strings and are parsed; a missing key
                            // throws instead of skipping the segment.
                            if (applyDuctilityTemp != null) ApplyDuctility = applyDuctilityTemp.ConvertAll(p => Convert.ToDouble((string)p));
                            else throw new Exception("Error! " + pos + "-AS-Apply-ductility not found");

                            List<double> station = null;
                            var stationTemp = new List<object>();
                            lisp.Assoc("station", mainEntityData, out stationTemp);

                            // Stations are divided by 100, like the length below, so both sit on
                            // the same scale.
                            if (stationTemp != null) station = stationTemp.ConvertAll(p => Convert.ToDouble(p) / 100);
                            else throw new Exception("Error! Station not found");

                            double len = (double)lisp.Assoc("length", mainEntityData) / 100.0;
                            // Pads both lists so the curve covers the whole segment by repeating
                            // the neighbouring value. For example, len 6 with stations 1, 4
                            // becomes 0, 1, 4, 6, with values v1, v1, v4, v4.
                            if (station[0] != 0)
                            {
                                station.Insert(0, 0);
                                ApplyDuctility.Insert(0, ApplyDuctility[0]);
                            }
                            if (station[station.Count - 1] != len )
                            {
                                station.Add( len );
                                ApplyDuctility.Add(ApplyDuctility[ApplyDuctility.Count-1]);
                            }

                            // Segments marked invalid (any case) run the other way. Stations are
                            // mirrored as len - s and both lists reversed so X stays ascending;
                            // for example, len 5 with stations 0, 1.2, 5 becomes 0, 3.8, 5, with
                            // the values reversed alongside.
                            if (((string)segment[1]).ToLower() == "invalid")
                            {
                                var newstation = new List<double>();
                                foreach (var s in station)
                                    newstation.Add(Math.Round(len - s, 2));
                                station = newstation;
                                station.Reverse();
                                ApplyDuctility.Reverse();
                            }
                            // lengthAccum shifts each segment past the ones before it, so in a 4 +
                            // 3 run the second segment starts at X = 4 and ends at X = 7.
                            for (int m = 0; m < station.Count; m++)
                                diag.Points.Add(new NorreLia.Geometric.Point(station[m]+lengthAccum, ApplyDuctility[m]));
                            
                            lengthAccum += len;
                        }
                        // The elevation comes from the Z of the first segment's start point,
                        // rounded to two decimals and kept as text. That text is also what the
                        // elevations box lists and matches on.
                        var line = Document.Database.Get((string)((List<object>)segments[0])[0]) as Line;
                        // Handles beyond the number of bar labels reuse the first label and area;
                        // for example, one label with three handles gives all three the same Phi
                        // and As.
                        if (j < rebar.Count())
                        {
                            diag.As = as_mains[j];
                            diag.Phi = rebar[j];
                        }
                        else
                        {
                            diag.As = as_mains[0];
                            diag.Phi = rebar[0];
                        }

                        diag.Position = pos;
                        diag.Elevation = Math.Round(line.StartPoint.Z,2).ToString();
                        AllDiagramData.Add(diag);
                    }
                    pos = "BOT";
                }
                // Each AXESNAMES entry holds a coordinate array at [0] and a name at [1]. The
                // first marker sits at X = 0 and each later one at the running plan distance (X
                // and Y only) between consecutive axis points, so (0,0), (3,4), (3,10) give X = 0,
                // 5, 11.
                SpecialX.Add(new SpecialX((string)((List<object>)axesname[0])[1]){X=0,Color = Color.Yellow, LineType = DashStyle.DashDot });
                double accumu = 0;
                for (int i = 1; i < axesname.Count(); i++)
                {
                    SpecialX.Add(new SpecialX((string)((List<object>)axesname[i])[1]));
                    SpecialX[SpecialX.Count-1].Color = Color.Yellow;
                    SpecialX[SpecialX.Count-1].LineType = DashStyle.DashDot;
                    var myPoint = (double[])((List<object>)axesname[i])[0];
                    var lastPoint = (double[])((List<object>)axesname[i- 1])[0];

                    accumu += new Point(myPoint[0], myPoint[1]).DistanceTo(new Point(lastPoint[0], lastPoint[1]));
                    SpecialX[SpecialX.Count-1].X = accumu;

                }
            }
        }

        /// <summary>
        /// Rebuilds the whole chart from the cached data on every call, using the current
        /// BarPosition and, in separate mode, the selected elevation.
        /// </summary>
        public void DrawDiagram()
        {
            CreateDiagramData();

            // Clearing first means each redraw starts with no series, so repeated clicks never
            // stack curves.
            diagram1.Clear();

            int R = 10, G = 240;
            string phi = "";
            double barArea = 0;
            // The fixed seed gives the same colour sequence on every redraw for the same series
            // order.
            var random = new Random(10);
            if (!DiagramData.Separate)
            {
                elevations.Visible = false;
                foreach (var diagram in AllDiagramData)
                {

                    if (diagram.Position.ToLower() == BarPosition.ToLower())
                    {
                        // After the loop, phi and barArea hold the last matching diagram's values,
                        // which the rebar band below uses.
                        phi = diagram.Phi;
                        barArea = diagram.As;
                        // R grows by 40 inside the call, so series get R = 50, 90, ... 250; the
                        // next one resets R to 10 and lowers G by 20 to 199, adding 256 when G
                        // goes below 0.
                        if (R + 10 > 255) { R = 10; G -= random.Next(20, 200); if (G < 0) G += 256; }
                        diagram1.CreateSeries("Elevation " + diagram.Elevation, Color.FromArgb(G,R += 40 ,40), DashStyle.Solid, 1f, DiagramType.LinearDiagram);

                        for (int i = 0; i < diagram.Points.Count; i++)
                        {
                            // A point gets the first axis marker whose X equals its own when both
                            // are rounded to two decimals; otherwise null is passed.
                            var special = SpecialX.Where(axe => Math.Round(diagram.Points[i].X , 2) == Math.Round(axe.X, 2)).ToList();
                            SpecialX spx = null;
                            if (special.Count!=0) spx = special[0];
                                diagram1.AddSeriesData(new Point(diagram.Points[i].X, 0), diagram.Points[i].Y, spx, "Elevation " + diagram.Elevation);
                        }
                    }
                }
            }
            else
            {
                // The box is filled only once, with distinct elevations in AllDiagramData order,
                // and the first one is selected while internalChange is set.
                if (elevations.Items.Count==0)
                {
                    foreach (var diag in AllDiagramData)
                    {
                        if (!elevations.Items.Contains(diag.Elevation))
                          elevations.Items.Add(diag.Elevation);
                    }
                    internalChange = true;
                    elevations.Text = elevations.Items[0].ToString();
                    internalChange = false;
                }
                // Takes the first diagram for the selected elevation and face; indexing [0] throws
                // if none matches.
                var myDiagram = AllDiagramData.Where(diag => diag.Elevation == elevations.Text && diag.Position.ToLower() == BarPosition.ToLower()).ToList()[0];

                

                diagram1.CreateSeries("Elevation " + myDiagram.Elevation, Color.Green, DashStyle.Solid, 1f, DiagramType.LinearDiagram);
                for (int i = 0; i < myDiagram.Points.Count; i++)
                {
                    var special = SpecialX.Where(axe => Math.Round(myDiagram.Points[i].X, 2) == Math.Round(axe.X, 2)).ToList();
                    SpecialX spx = null;
                    if (special.Count != 0) spx = special[0];
                    diagram1.AddSeriesData(new Point(myDiagram.Points[i].X, 0), myDiagram.Points[i].Y, spx, "Elevation " + myDiagram.Elevation);

                }
                phi = myDiagram.Phi;
                barArea = myDiagram.As;
            }
            // The band runs from 0 to the largest X of the first stored diagram, the first handle
            // of the top pass, whichever face is shown.
            diagram1.AddRebar(new Rebar() { Color = Color.Aquamarine , EndX = AllDiagramData[0].Points.Max(a => a.X), StartX = 0,  Label = phi , LineType = DashStyle.Solid ,LineWeight = 2, BarArea = barArea });
            diagram1.ZValue.DrawingBackColor = Color.Black;
            diagram1.ZValue.CrosshairColor = Color.WhiteSmoke;
            diagram1.ZValue.Ruler.Show = true;
            diagram1.ZValue.Ruler.Color = Color.White;
            diagram1.Refresh();
        }


        /// <summary>
        /// Redraws on user selection only; text set by DrawDiagram itself is ignored through
        /// internalChange.
        /// </summary>
        private void elevations_TextChanged(object sender, EventArgs e)
        {
            if (!internalChange) 
                DrawDiagram();
        }

        private void btn_Help_Click(object sender, EventArgs e)
        {
            QuarelixHelp.Show("Report.htm");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radioTopBar starts checked to match the initial BarPosition of "TOP". elevations is a
        /// DropDownList, so its text changes only by picking an item or from code.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioBotBar = new System.Windows.Forms.RadioButton();
            this.radioTopBar = new System.Windows.Forms.RadioButton();
            this.close = new System.Windows.Forms.Button();
            this.elevations = new System.Windows.Forms.ComboBox();
            this.diagram1 = new Diagram();
            this.btn_Help = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioBotBar
            // 
            this.radioBotBar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.radioBotBar.AutoSize = true;
            this.radioBotBar.Location = new System.Drawing.Point(12, 35);
            this.radioBotBar.Name = "radioBotBar";
            this.radioBotBar.Size = new System.Drawing.Size(88, 17);
            this.radioBotBar.TabIndex = 8;
            this.radioBotBar.Text = "Show Bottom";
            this.radioBotBar.UseVisualStyleBackColor = true;
            this.radioBotBar.Click += new System.EventHandler(this.radioBotBar_Click);
            // 
            // radioTopBar
            // 
            this.radioTopBar.AutoSize = true;
            this.radioTopBar.Checked = true;
            this.radioTopBar.Location = new System.Drawing.Point(12, 12);
            this.radioTopBar.Name = "radioTopBar";
            this.radioTopBar.Size = new System.Drawing.Size(74, 17);
            this.radioTopBar.TabIndex = 7;
            this.radioTopBar.TabStop = true;
            this.radioTopBar.Text = "Show Top";
            this.radioTopBar.UseVisualStyleBackColor = true;
            this.radioTopBar.Click += new System.EventHandler(this.radioTopBar_Click);
            // 
            // close
            // 
            this.close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.close.Location = new System.Drawing.Point(719, 284);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 10;
            this.close.Text = "Close";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // elevations
            // 
            this.elevations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.elevations.DisplayMember = "3";
            this.elevations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elevations.FormattingEnabled = true;
            this.elevations.Location = new System.Drawing.Point(613, 35);
            this.elevations.Name = "elevations";
            this.elevations.Size = new System.Drawing.Size(92, 21);
            this.elevations.TabIndex = 12;
            this.elevations.TextChanged += new System.EventHandler(this.elevations_TextChanged);
            // 
            // diagram1
            // 
            this.diagram1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.diagram1.Location = new System.Drawing.Point(0, 62);
            this.diagram1.Name = "diagram1";
            this.diagram1.Size = new System.Drawing.Size(883, 209);
            this.diagram1.TabIndex = 9;
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(800, 284);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(75, 23);
            this.btn_Help.TabIndex = 13;
            this.btn_Help.Text = "Help";
            this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // DiagramReportForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 319);
            this.Controls.Add(this.btn_Help);
            this.Controls.Add(this.elevations);
            this.Controls.Add(this.close);
            this.Controls.Add(this.diagram1);
            this.Controls.Add(this.radioBotBar);
            this.Controls.Add(this.radioTopBar);
            this.Name = "DiagramReportForm2";
            this.Text = "Beam Longitudinal Reinforcement Envelope";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
