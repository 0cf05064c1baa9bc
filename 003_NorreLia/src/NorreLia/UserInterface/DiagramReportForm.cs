/*
 * Shows a beam's longitudinal reinforcement envelope as a line diagram above a formatted report
 * page, and lets the user switch between top and bottom bars. The caller passes a list whose
 * entries 0 and 1 hold bottom and top result association lists and whose entry 2 holds design
 * parameters, while the object id links the form to the beam's stored extended data for size,
 * cover, strengths and main bar area. OnRun and both radio buttons lead to DrawDiagram, which
 * reads the series for the current BarPosition, plots them with the main bar, and then calls
 * ShowReport to rebuild the page. ShowReport builds nested report tables with the minimum-steel
 * steps and the section properties, reading values through the Lisp association lookup.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NorreLia.UserInterface.myDiagram;
using NorreLia.UserInterface.Report;
using System.Drawing;
using System.Drawing.Drawing2D;
using NorreLia.Application;
using NorreLia.Geometry;
using NorreLia.UserInterface.ProcessReport;
using System.Linq;
using Color = System.Drawing.Color;
using HorizontalAlign = NorreLia.UserInterface.Report.HorizontalAlign;
using LineTypes = NorreLia.UserInterface.Report.LineTypes;
using TextAlign = NorreLia.UserInterface.Report.TextAlign;
using TextStyle = NorreLia.UserInterface.Report.TextStyle;

namespace NorreLia.UserInterface
{

    public class DiagramReportForm : Form
    {
        /// <summary>
        /// Expected to hold at least three entries: index 0 is the bottom-bar association list,
        /// index 1 the top-bar list, and index 2 the design-parameter list read by ShowReport.
        /// </summary>
        private List<object> diagramData = null;
        /// <summary>
        /// Key passed to Database.Get to reach the beam's extended data, such as its label, size,
        /// cover, strengths and main bar area.
        /// </summary>
        private string objectId = "";
        string ReportType="";

        System.Windows.Forms.Button close;
        System.Windows.Forms.RadioButton radioTopBar;
        System.Windows.Forms.RadioButton radioBotBar;
        /// <summary>
        /// Set to "TOP" or "BOT" by the radio handlers; it picks which entry of diagramData is
        /// plotted and prefixes every series key, e.g. "TOP-AS-RAW". Its default matches
        /// radioTopBar starting checked.
        /// </summary>
        public string BarPosition = "TOP";
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        ReportPage reportPage1;
        Diagram diagram1;
        private System.Windows.Forms.Button cancel;
        private Button btn_Help;

        /// <summary>
        /// Only stores the inputs and builds the controls; nothing is drawn until OnRun or a radio
        /// click calls DrawDiagram.
        /// </summary>
        public DiagramReportForm(List<object> data, string objId, string reportType)
        {
            diagramData = data;
            objectId = objId;
            ReportType = reportType;
            InitializeComponent();
            
        }
        /// <summary>
        /// Draws once after the base run step, so the first view shows the default top bars.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();
            this.DrawDiagram();
        }
        /// <summary>
        /// Closes and then disposes the form; close is also the AcceptButton, so pressing Enter
        /// ends up here.
        /// </summary>
        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        /// <summary>
        /// Same as close_Click; cancel is the CancelButton, so Escape also ends up here.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        /// <summary>
        /// Rebuilds both panes from diagramData for the current BarPosition. Raw areas and stations
        /// are required and hold doubles, while the ductility and torsion lists are optional and
        /// hold strings that are parsed. Stations and length are divided by 100 before plotting.
        /// </summary>
        public void DrawDiagram()
        {
            Lisp lisp = Document.Lisp;
            // Cleared first because ShowReport, called at the end, adds its table to the page
            // again on every redraw.
            reportPage1.ClearPage();
            List<object> ReinforcementResultLosts = new List<object>();
            // Entry 1 holds top bars and entry 0 bottom bars; any BarPosition other than "TOP"
            // falls to entry 0.
            if (BarPosition == "TOP")
                ReinforcementResultLosts = (List<object>)diagramData[1]; else
                ReinforcementResultLosts = (List<object>)diagramData[0];
            List<double> CompressionBars = null;
            List<object> CompressionArea = null;
            List<double> TensionBars = null;
            List<object> TensionArea = null;
            List<double> RawTensionBars = null;
            List<object> RawTensionArea = null;
            // The raw area list is mandatory; without it there is nothing to plot, so the method
            // throws before the diagram is touched.
            lisp.Assoc(BarPosition + "-AS-RAW", ReinforcementResultLosts, out RawTensionArea);
            if (RawTensionArea != null)
                RawTensionBars = RawTensionArea.ConvertAll((input) => (double)input);
            else
                throw new System.Exception("Error! " + BarPosition + "-AS-RAW not found");
            // Optional ductility areas; a missing key leaves TensionBars null, which later skips
            // both its padding and its series.
            lisp.Assoc(BarPosition + "-AS-Apply-ductility", ReinforcementResultLosts, out TensionArea);
            if (TensionArea != null)
                TensionBars = TensionArea.ConvertAll<double>((input) => Convert.ToDouble((string)input));
            else
                TensionBars = null;
            // Same handling for the torsion areas; null here drops the Torsion series.
            lisp.Assoc(BarPosition + "-AS-with-torsion", ReinforcementResultLosts, out CompressionArea);
            if (CompressionArea != null)
                CompressionBars = CompressionArea.ConvertAll<double>((input) => Convert.ToDouble((string)input));
            else
                CompressionBars = null;
            List<double> station = null;
            List<object> stationlist = null;
            lisp.Assoc("station", ReinforcementResultLosts, out stationlist);
            // Each station is divided by 100, e.g. 250 becomes 2.5, so stations share units with
            // EndPoint.
            if (stationlist != null)
                station = stationlist.ConvertAll<double>((input) => ((double)input) / 100);
            else throw new System.Exception("Error! station not found");
            // Beam length, scaled by 100 like the stations; it is the right edge of the curves and
            // the end of the main bar.
            double EndPoint = (double)lisp.Assoc("length", ReinforcementResultLosts) / 100;
            // If the first station is past 0, a point at 0 is inserted with a copy of each list's
            // first value, so the curves start at the left end as a flat step and all lists grow
            // together. Example: stations 0.5, 1.0 with raw 3, 4 become 0, 0.5, 1.0 with 3, 3, 4.
            if (station[0] != 0)
            {
                station.Insert(0, 0);
                RawTensionBars.Insert(0, RawTensionBars[0]);

                if (TensionBars != null)
                    TensionBars.Insert(0, TensionBars[0]);
                if (CompressionBars != null)
                    CompressionBars.Insert(0, CompressionBars[0]);
            }
            // Mirror step at the right end: a point at EndPoint repeats each list's last value.
            // The comparison is exact, so any last station not exactly equal to the length gets an
            // extra point.
            if (station[station.Count - 1] != EndPoint)
            {
                station.Add(EndPoint);
                RawTensionBars.Add(RawTensionBars[RawTensionBars.Count - 1]);
                if (TensionBars != null)
                    TensionBars.Add(TensionBars[TensionBars.Count - 1]);
                if (CompressionBars != null)
                    CompressionBars.Add(CompressionBars[CompressionBars.Count - 1]);
            }
            // Cleared before new series are created, since this method runs again on each radio
            // click.
            diagram1.Clear();
            // Series are created only for lists that were found, matching the null checks inside
            // the loop below.
            if (TensionBars != null)
                diagram1.CreateSeries("Ductility", Color.Green, DashStyle.Solid, 1.0f, DiagramType.LinearDiagram);
            if (CompressionBars != null)
                diagram1.CreateSeries("Torsion", Color.Green, DashStyle.Solid, 1.0f, DiagramType.LinearDiagram);
            diagram1.CreateSeries("Output", Color.Red, DashStyle.Solid, 1.0f, DiagramType.LinearDiagram);
            // The loop is bounded by the raw list's count and indexes station and the optional
            // lists with the same i, so each of them must have at least that many entries.
            for (int i = 0; i < RawTensionBars.Count; i++)
            {
                // The station is the x coordinate and the area is the plotted value for that
                // point.
                diagram1.AddSeriesData(new NorreLia.Geometry.Point(station[i], 0), RawTensionBars[i], null, "output");
                if (TensionBars != null)
                    diagram1.AddSeriesData(new NorreLia.Geometry.Point(station[i], 0), TensionBars[i], null, "Ductility");
                if (CompressionBars != null)
                    diagram1.AddSeriesData(new NorreLia.Geometry.Point(station[i], 0), CompressionBars[i], null, "Torsion");
            }
            // One bar drawn over the full length from 0 to EndPoint, labelled with the -Phi-main
            // entry and carrying the -As-main area, both read for the current BarPosition.
            diagram1.AddRebar(
                new Rebar
                {
                    Color = System.Drawing.Color.Aquamarine,
                    EndX = EndPoint,
                    StartX = 0,
                    Label = ((string)lisp.Assoc(BarPosition + "-Phi-main", ReinforcementResultLosts)),
                    LineType = DashStyle.Solid,
                    LineWeight = 2.0f,
                    BarArea = (double)lisp.Assoc(BarPosition + "-As-main", ReinforcementResultLosts)
                }
                );
            // Display settings: black background, yellow crosshair and a white ruler; Refresh then
            // repaints with the new series.
            diagram1.ZValue.DrawingBackColor = System.Drawing.Color.Black;
            diagram1.ZValue.CrosshairColor = System.Drawing.Color.Yellow;
            diagram1.ZValue.Ruler.Show = true;
            diagram1.ZValue.Ruler.Color = System.Drawing.Color.White;
            diagram1.Refresh();
            // Rebuilds the report page after the diagram; the page was cleared at the start of
            // this method.
            this.ShowReport();
        }
        /// <summary>
        /// Builds the text report: one outer single-cell table holding the heading, the beam and
        /// story line, the three-step minimum-steel table, the result and the section-properties
        /// table. Numbers come from diagramData[2] and from the beam's extended data; none depend
        /// on BarPosition, so switching bars rebuilds the same report.
        /// </summary>
        private void ShowReport()
        {
            Lisp lisp = Document.Lisp;
            // Outer table border: a 2-thick deep-sky-blue ridge on all four sides.
            NorreLia.UserInterface.Report.BorderStyle b1 = new NorreLia.UserInterface.Report.BorderStyle();
	        b1.Bottom = new LineProperties()
            {
                Color = Color.DeepSkyBlue,
                Thickness = 2,
                LineType = LineTypes.Ridge
            };
            b1.Top = new LineProperties()
            {
                Color = Color.DeepSkyBlue,
                Thickness = 2,
                LineType = LineTypes.Ridge
            };

            b1.Left = new LineProperties()
            {
                Color = Color.DeepSkyBlue,
                Thickness = 2,
                LineType = LineTypes.Ridge
            };

            b1.Right = new LineProperties()
            {
                Color = Color.DeepSkyBlue,
                Thickness = 2,
                LineType = LineTypes.Ridge
            };

	        // Cell border: a 1-thick steel-blue solid line on all sides, applied to every cell of
	        // both data tables.
	        NorreLia.UserInterface.Report.BorderStyle b2 = new NorreLia.UserInterface.Report.BorderStyle();
            b2.Bottom = new LineProperties()
            {
                Color = Color.SteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };
            b2.Top = new LineProperties()
            {
                Color = Color.SteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };
            b2.Left = new LineProperties()
            {
                Color = Color.SteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };
            b2.Right = new LineProperties()
            {
                Color = Color.SteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };

	        NorreLia.UserInterface.Report.BorderStyle b3 = new NorreLia.UserInterface.Report.BorderStyle();
            b3.Bottom = new LineProperties()
            {
                Color = Color.LightSteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };
            b3.Top = new LineProperties()
            {
                Color = Color.LightSteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };
            b3.Left = new LineProperties()
            {
                Color = Color.LightSteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };
            b3.Right = new LineProperties()
            {
                Color = Color.LightSteelBlue,
                Thickness = 1,
                LineType = LineTypes.Solid
            };

	        // Body text style; tStylH1 and tStylH3 below are the bold variants, tStylH3 being the
	        // one used for section headings.
	        TextStyle tStyl = new TextStyle()
            {
                Color = Color.MidnightBlue,
                FontName = "calibri",
                Size = FontSize.H3
            };
	        TextStyle tStylH1 = new TextStyle()
            {
                Color = Color.White,
                FontName = "calibri",
                Size = FontSize.H3,
                Bold = true
            };
	        TextStyle tStylH3 = new TextStyle()
            {
                Color = Color.Black,
                Bold = true,
                FontName = "calibri",
                Size = FontSize.H6
            };

	        // Section Properties
	        List<object> DesignParameters = new List<object>();
	        // Design parameters as an association list with the formule1, formule2, apply4/3 and
	        // applyductility entries read below.
	        DesignParameters = (List<object>)this.diagramData[2];
            string label = Database.Get(this.objectId).XData.Get<string>("QUARELIX_FR_ID");
            string dimensions = Database.Get(this.objectId).XData.Get<string>("QUARELIX_SIZE_BH");
            // Size is stored as a "BxH" string split on upper-case X; each part is multiplied by
            // 100 for display, e.g. "0.3X0.5" gives "30 x 50". Only the first two parts are used.
            string[] bh = dimensions.Split("X".ToCharArray());
	        dimensions = Convert.ToDouble(bh[0]) * 100 + " x " + Convert.ToDouble(bh[1]) * 100;

            // Cover multiplied by 100 to show in cm, e.g. 0.05 becomes 5.
            double bottomCover = Database.Get(this.objectId).XData.Get<double>("QUARELIX_COVER_BOTTOM") * 100;

            // Yield and concrete strengths are rounded to whole numbers for display.
            double fy = Math.Round(Database.Get(this.objectId).XData.Get<double>("QUARELIX_Fy"));
            double Fc = Math.Round(Database.Get(this.objectId).XData.Get<double>("QUARELIX_FC"));
	        // Five label/value rows (size, cover, d, Fy, F'c) in two columns; labels go in column
	        // 0 and values in column 1.
	        ReportTable sectionProperties = new ReportTable(5, 2);
	        sectionProperties.Size = new SizeF(1, 0.9f);

            sectionProperties.Align.HorizontalAlignment = HorizontalAlign.Center;
            sectionProperties.BorderStyle = b1;
            sectionProperties.ApplyProperty(0, 0, 5, 2, b2);
            // Steps through Cells two at a time from 0, shading with Lavender; with five rows that
            // is indexes 0, 2 and 4.
            for (int i = 0; i < sectionProperties.Cells.Length; i += 2)
                sectionProperties.ApplyProperty(i, 1, Color.Lavender);
            sectionProperties.Cells[0][0].Size = new SizeF(160, 1);
	        // bh
            sectionProperties.Cells[0][0].Add(new ReportParagraph("<b>Dimensions(B x H)</b>", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            sectionProperties.Cells[1][0].Add(new ReportParagraph("<b>Cover</b>", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            sectionProperties.Cells[2][0].Add(new ReportParagraph("<b>d</b>", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            sectionProperties.Cells[3][0].Add(new ReportParagraph("<b>F<sub>y</sub></b>", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            sectionProperties.Cells[4][0].Add(new ReportParagraph("<b>F'<sub>c</sub></b>", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });

            sectionProperties.Cells[0][1].Add(new ReportParagraph(dimensions, tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });

	        // When the stored cover is NaN the cover value cell stays empty.
	        if (!Double.IsNaN(bottomCover))
                sectionProperties.Cells[1][1].Add(new ReportParagraph(bottomCover.ToString() + "cm", tStyl)
                {
	                Align = TextAlign.Left,
	                Margins = new Margins()
	                {
		                Left = 5
	                }
                });
            // Effective depth d is the height in cm minus the bottom cover, e.g. H 0.5 and cover 5
            // give 45cm.
            sectionProperties.Cells[2][1].Add(new ReportParagraph((Convert.ToDouble(bh[1]) * 100 - bottomCover) + "cm", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            sectionProperties.Cells[3][1].Add(new ReportParagraph(fy + " kg/cm<sup>2</sup>", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            sectionProperties.Cells[4][1].Add(new ReportParagraph(Fc + " kg/cm<sup>2</sup>", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });

            // table of main bar calculation process;
            ReportTable table = new ReportTable(1, 1);
            // A single-cell table with white borders serves as a container; every later block is
            // added to its one cell, so the order of Add calls is the order on the page.
            table.Size = new SizeF(1, 1);
            table.BorderStyle.Bottom.Color = Color.White;
            table.BorderStyle.Left.Color = Color.White;
            table.BorderStyle.Right.Color = Color.White;
            table.BorderStyle.Top.Color = Color.White;
            table.Cells[0][0].Add(new ReportParagraph("Main Bar Calculation Process for:", tStylH3)
            {
                Align = TextAlign.Left
            });
            ReportParagraph par = new ReportParagraph();
            par.Add("Beam : ", tStyl);
            par.Add("<b>" + label + "</b>", tStyl);
            // The &nbsp; runs space out the beam, story and unit items on one line.
            par.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
            
            // The story item appears only when the object has a QUARELIX_FR_STORY value.
            if (Database.Get(objectId).XData.Get<string>("QUARELIX_FR_STORY") != null)
            {
                par.Add("Story: ", tStyl);
                par.Add("<b>" + Database.Get(objectId).XData.Get<string>("QUARELIX_FR_STORY") + "</b>", tStyl);
                par.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
            }
            par.Add("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
            par.Add("Unit: ", tStyl);
            par.Add("<b>kgf-cm</b>", tStyl);
            par.Align = TextAlign.Left;
            table.Cells[0][0].Add(par);
            table.Cells[0][0].Add(new ReportParagraph("<br>"));
            // Three steps, each with the formula on the left and its numeric evaluation on the
            // right.
            ReportTable table1 = new ReportTable(3, 2);
            table1.Size = new SizeF(1, 150);
            table1.Align.HorizontalAlignment = HorizontalAlign.Center;
            table1.BorderStyle = b1;
            table1.ApplyProperty(0, 0, 3, 2, b2);
            for (int i = 0; i < table1.Cells.Length; i += 2)
                table1.ApplyProperty(i, 1, Color.Lavender);
            table1.Cells[0][0].Size = new SizeF(0.5f, 1f);
	        // Step 1 takes the larger of the two formula results, e.g. formule1 3.2 and formule2
	        // 4.1 give 4.1.
	        double asMin = Math.Max((double)lisp.Assoc("formule1", DesignParameters), (double)lisp.Assoc("formule2", DesignParameters));
            // The step-1 formula is shown as an image resource rather than as text.
            table1.Cells[0][0].Add(new ReportParagraph(new ReportImage(Resource.asmin1, 3)
            {
            })
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            ReportParagraph par1 = new ReportParagraph();
            par1.Add("A<sub>s min</sub> = max{", tStyl);
            par1.Add(Math.Round((double)lisp.Assoc("formule1", DesignParameters), 3).ToString(), tStyl);
            par1.Add(" , ", tStyl);
            par1.Add(Math.Round((double)lisp.Assoc("formule2", DesignParameters), 3).ToString(), tStyl);
            par1.Add("} = " + Math.Round(asMin, 2).ToString(), tStyl);
            par1.Margins.Left = 15;
            par1.Align = TextAlign.Left;
            table1.Cells[0][1].Add(par1);
            List<object> FINAL_LIST = null;
            // apply4/3 holds the max and as4/3 entries used by step 2.
            lisp.Assoc("apply4/3", DesignParameters, out FINAL_LIST);
            List<object> Ductility_LIST = null;
            // applyductility holds the FACTOR, maxtop and maxbottom entries used by step 3.
            lisp.Assoc("applyductility", DesignParameters, out Ductility_LIST);

            table1.Cells[1][0].Add(new ReportParagraph("2:<I> A<sub>s min</sub></i> = min{A<sub>s min</sub> , 1.33A<sub>s(top)</sub> , 1.33A<sub>s(bot)</sub>}", tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            ReportParagraph par2 = new ReportParagraph();
            par2.Add("A<sub>s min</sub> = min{", tStyl);
            par2.Add(Math.Round(asMin, 2).ToString() + " , ", tStyl);
            par2.Add("1.33 x " + Math.Round((double)lisp.Assoc("max", FINAL_LIST), 2).ToString() + "}", tStyl);
            // The step-2 result shown is the stored as4/3 value, not a minimum computed here.
            par2.Add(" = " + Math.Round((double)lisp.Assoc("as4/3", FINAL_LIST), 2).ToString(), tStyl);
            par2.Margins.Left = 15;
            par2.Align = TextAlign.Left;
            table1.Cells[1][1].Add(par2);
            // asMin now carries the step-2 result into the step-3 line.
            asMin = (double)lisp.Assoc("as4/3", FINAL_LIST);

            // The final value comes from the beam's QUARELIX_AS_MAIN extended data, rounded to two
            // places, and is shown both as the step-3 result and under Results.
            double As_main=Math.Round(this.Document.Database.Get(this.objectId).XData.Get<double>("QUARELIX_AS_MAIN"),2);
            table1.Cells[2][0].Add(new ReportParagraph("3:<I> A<sub>s min</sub></I> = max{A<sub>s min</sub> , 1/" + Math.Round((double)lisp.Assoc("FACTOR", Ductility_LIST), 2).ToString() + " A<sub>s(top)</sub> , 1/" + Math.Round((double)lisp.Assoc("FACTOR", Ductility_LIST), 2).ToString() + " A<sub>s(bot)</sub>}",
            tStyl)
            {
                Align = TextAlign.Left,
                Margins = new Margins()
                {
                    Left = 5
                }
            });
            // Shows max{asMin, maxtop / FACTOR, maxbottom / FACTOR}; e.g. FACTOR 2 and maxtop 10
            // appear as 1/2*10. The value after "=" is As_main, not an evaluation of these terms.
            table1.Cells[2][1].Add(new ReportParagraph("A<sub>s min</sub> = max{" + Math.Round(asMin, 2).ToString()
                            + " , 1/" + Math.Round((double)lisp.Assoc("FACTOR", Ductility_LIST), 2).ToString()
                            + "*" + Math.Round((double)lisp.Assoc("maxtop", Ductility_LIST), 2).ToString()
                            + ", 1/" + Math.Round((double)lisp.Assoc("FACTOR", Ductility_LIST), 2).ToString()
                            + "*" + Math.Round((double)lisp.Assoc("maxbottom", Ductility_LIST), 2).ToString() + "} = " + Math.Round(As_main, 2).ToString(),
            tStyl)
                {
                    Align = TextAlign.Left,
                    Margins = new Margins()
                    {
                        Left = 15
                    }
                });
            // After the steps table come the Results heading and value, a break, then the Section
            // Properties heading and its table.
            table.Cells[0][0].Add(table1);
            table.Cells[0][0].Add(new ReportParagraph("Results:",tStylH3){
                Align = TextAlign.Left,
            });
            table.Cells[0][0].Add(new ReportParagraph("<I> A<sub>s min</sub></I>=" + As_main, tStyl)
            {
                Align = TextAlign.Left,
            });
            table.Cells[0][0].Add(new ReportParagraph("<br>"));
            table.Cells[0][0].Add(new ReportParagraph("Section Properties",tStylH3)
            {
                Align = TextAlign.Left,
            });
            table.Cells[0][0].Add(sectionProperties);
            table.Cells[0][0].Add(new ReportParagraph("<br>"));
            // The container is the page's only content for this call; ShowPage then renders it.
            reportPage1.Add(table);
            reportPage1.ShowPage();
        }
        /// <summary>
        /// Switching to top bars redraws the whole form for that side.
        /// </summary>
        private void radioTopBar_Click(object sender, EventArgs e)
        {
            this.BarPosition = "TOP";
            this.DrawDiagram();
        }
        /// <summary>
        /// Switching to bottom bars redraws the whole form for that side.
        /// </summary>
        private void radioBotBar_Click(object sender, EventArgs e)
        {
            this.BarPosition = "BOT";
            this.DrawDiagram();

        }
        /// <summary>
        /// Moves focus to the report page when the pointer rests on it, without needing a click.
        /// </summary>
        private void reportPage1_MouseHover(object sender, EventArgs e)
        {
            this.reportPage1.Focus();
        }

        /// <summary>
        /// Same focus move on every pointer movement over the page.
        /// </summary>
        private void reportPage1_MouseMove(object sender, MouseEventArgs e)
        {
            reportPage1.Focus();
        }


	   #region Windows Form Designer generated code
            /// <summary>
            /// Opens the Report.htm help topic.
            /// </summary>
            private void btn_Help_Click(object sender, EventArgs e)
            {
                QuarelixHelp.Show("Report.htm");
            }

            /// <summary>
            /// Layout: a horizontal split with the diagram in the upper panel and the report page
            /// in the lower one, two radio buttons above it, and Close, Cancel and Help buttons
            /// along the bottom right.
            /// </summary>
            private void InitializeComponent()
            {
                NorreLia.UserInterface.Report.Alignment alignment = new NorreLia.UserInterface.Report.Alignment();
	        this.close = new System.Windows.Forms.Button();
	        this.radioTopBar = new System.Windows.Forms.RadioButton();
	        this.radioBotBar = new System.Windows.Forms.RadioButton();
	        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
	        this.diagram1 = new NorreLia.UserInterface.Diagram();
	        this.reportPage1 = new ReportPage();
	        this.cancel = new System.Windows.Forms.Button();
            this.btn_Help = new Button();
	        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
	        this.splitContainer1.Panel1.SuspendLayout();
	        this.splitContainer1.Panel2.SuspendLayout();
	        this.splitContainer1.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // close
	        // 
	        this.close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	        this.close.Location = new System.Drawing.Point(505, 479);
	        this.close.Name = "close";
	        this.close.Size = new System.Drawing.Size(75, 23);
	        this.close.TabIndex = 1;
	        this.close.Text = "Close";
	        this.close.UseVisualStyleBackColor = true;
	        this.close.Click += new System.EventHandler(this.close_Click);
	        // 
	        // radioTopBar
	        // 
	        this.radioTopBar.AutoSize = true;
	        this.radioTopBar.Checked = true;
	        this.radioTopBar.Location = new System.Drawing.Point(12, 8);
	        this.radioTopBar.Name = "radioTopBar";
	        this.radioTopBar.Size = new System.Drawing.Size(74, 17);
	        this.radioTopBar.TabIndex = 5;
	        this.radioTopBar.TabStop = true;
	        this.radioTopBar.Text = "Show Top";
	        this.radioTopBar.UseVisualStyleBackColor = true;
	        this.radioTopBar.Click += new System.EventHandler(this.radioTopBar_Click);
	        // 
	        // radioBotBar
	        // 
	        this.radioBotBar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
	        this.radioBotBar.AutoSize = true;
	        this.radioBotBar.Location = new System.Drawing.Point(12, 31);
	        this.radioBotBar.Name = "radioBotBar";
	        this.radioBotBar.Size = new System.Drawing.Size(88, 17);
	        this.radioBotBar.TabIndex = 6;
	        this.radioBotBar.Text = "Show Bottom";
	        this.radioBotBar.UseVisualStyleBackColor = true;
	        this.radioBotBar.Click += new System.EventHandler(this.radioBotBar_Click);
	        // 
	        // splitContainer1
	        // 
	        this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	                    | System.Windows.Forms.AnchorStyles.Left) 
	                    | System.Windows.Forms.AnchorStyles.Right)));
	        this.splitContainer1.Location = new System.Drawing.Point(0, 56);
	        this.splitContainer1.Name = "splitContainer1";
	        this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
	        // 
	        // splitContainer1.Panel1
	        // 
	        this.splitContainer1.Panel1.Controls.Add(this.diagram1);
	        // 
	        // splitContainer1.Panel2
	        // 
	        this.splitContainer1.Panel2.Controls.Add(this.reportPage1);
	        this.splitContainer1.Size = new System.Drawing.Size(754, 417);
	        this.splitContainer1.SplitterDistance = 157;
	        this.splitContainer1.TabIndex = 9;
	        // 
	        // diagram1
	        // 
	        this.diagram1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	                    | System.Windows.Forms.AnchorStyles.Left) 
	                    | System.Windows.Forms.AnchorStyles.Right)));
	        this.diagram1.Location = new System.Drawing.Point(3, 0);
	        this.diagram1.Name = "diagram1";
	        this.diagram1.Size = new System.Drawing.Size(748, 159);
	        this.diagram1.TabIndex = 0;
	        // 
	        // reportPage1
	        // 
	        alignment.HorizontalAlignment = NorreLia.UserInterface.Report.HorizontalAlign.Left;
	        alignment.VerticalAlignment = NorreLia.UserInterface.Report.VerticalAlign.BaseLine;
	        this.reportPage1.Align = alignment;
	        this.reportPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	                    | System.Windows.Forms.AnchorStyles.Left) 
	                    | System.Windows.Forms.AnchorStyles.Right)));
	        this.reportPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.reportPage1.Location = new System.Drawing.Point(24, 2);
	        this.reportPage1.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
	        this.reportPage1.Name = "reportPage1";
	        this.reportPage1.Prefix = null;
	        this.reportPage1.Size = new System.Drawing.Size(718, 241);
	        this.reportPage1.TabIndex = 0;
	        this.reportPage1.MouseHover += new System.EventHandler(this.reportPage1_MouseHover);
	        this.reportPage1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.reportPage1_MouseMove);
	        // 
	        // cancel
	        // 
	        this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	        this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	        this.cancel.Location = new System.Drawing.Point(586, 479);
	        this.cancel.Name = "cancel";
	        this.cancel.Size = new System.Drawing.Size(75, 23);
	        this.cancel.TabIndex = 2;
	        this.cancel.Text = "Cancel";
	        this.cancel.UseVisualStyleBackColor = true;
	        this.cancel.Click += new System.EventHandler(this.cancel_Click);
	        // 
	        // btn_Help
	        // 
	        this.btn_Help.Location = new System.Drawing.Point(667, 479);
	        this.btn_Help.Name = "btn_Help";
	        this.btn_Help.Size = new System.Drawing.Size(75, 23);
	        this.btn_Help.TabIndex = 10;
	        this.btn_Help.Text = "Help";
	        this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
	        // 
	        // DiagramReportForm
	        // 
	        this.AcceptButton = this.close;
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.CancelButton = this.cancel;
	        this.ClientSize = new System.Drawing.Size(754, 516);
	        this.Controls.Add(this.btn_Help);
	        this.Controls.Add(this.splitContainer1);
	        this.Controls.Add(this.radioBotBar);
	        this.Controls.Add(this.radioTopBar);
	        this.Controls.Add(this.cancel);
	        this.Controls.Add(this.close);
	        this.Name = "DiagramReportForm";
	        this.ShowIcon = false;
	        this.Text = "Beam Longitudinal Reinforcement Envelope";
	        this.splitContainer1.Panel1.ResumeLayout(false);
	        this.splitContainer1.Panel2.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
	        this.splitContainer1.ResumeLayout(false);
	        this.ResumeLayout(false);
	        this.PerformLayout();
	
	        }

		#endregion

    }
}
