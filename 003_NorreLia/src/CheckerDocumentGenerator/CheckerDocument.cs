/*
 * Builds a right-to-left Word report. The constructor creates the document through the shared
 * WordDocument singleton and prepares the heading, text and caption styles. Callers then append
 * headings, paragraphs, bullets, charts and tables to the body in the order they should appear,
 * and call Close at the end. Each table gets a caption numbered from the count of tables added
 * before it, and comes back as a CheckerTable that a CheckerParagraph can cite through a
 * cross-reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CheckerDocumentGenerator
{
    /// <summary>
    /// Wraps one open WordDocument. Every Append method writes at the end of the body, so the call
    /// order is the reading order of the output.
    /// </summary>
    public class CheckerDocument
    {
        WordDocument _wordDoc;
        Body _body;
        Heading _heading1;
        Heading _heading2;
        Heading _heading3;
        Heading _heading4;
        Heading _caption;
        /// <summary>
        /// Holds every table added so far. Its count sets the number in the next caption, so
        /// entries must only be added through AppendTable.
        /// </summary>
        List<CheckerTable> _tables;

        /// <summary>
        /// Static and reassigned by every constructor call, so all instances share the table built
        /// by the most recent one. It is a six-column, four-row sample that AppendTable can take as
        /// input.
        /// </summary>
        public static DataTable SAMPLE_DT;

        public CheckerDocument(string filename)
        {
            _tables = new List<CheckerTable>();

            // Create is called on the singleton instance, and the document it returns is kept for
            // body and style access.
            _wordDoc = Singleton<WordDocument>.GetInstance().Create(filename);

            _body = _wordDoc.Body;

            // The as cast yields null if the built-in style is not a Heading, and the UpdateStyle
            // call right after would then throw a NullReferenceException.
            _heading1 = _wordDoc.StylePart.GetStyle("Heading1") as Heading;
            _heading1.UpdateStyle(new HeadingStyle
            {
                FontName = "B Titr",
                FontSize = 16,
                FontColor = Color.Black,
                Bold = true
            });

            _heading2 = _wordDoc.StylePart.GetStyle("Heading2") as Heading;
            _heading2.UpdateStyle(new HeadingStyle
            {
                FontName = "B Titr",
                FontSize = 14,
                FontColor = Color.Black,
                Bold = true
            });

            _heading3 = _wordDoc.StylePart.GetStyle("Heading3") as Heading;
            _heading3.UpdateStyle(new HeadingStyle
            {
                FontName = "B Titr",
                FontSize = 12,
                FontColor = Color.Black,
                Bold = true
            });

            // The body-text style is built from scratch rather than looked up. It is not bold,
            // which sets it apart from the three title styles.
            _heading4 = new Heading("Text", "Text", new HeadingStyle
            {
                FontName = "B Mitra",
                FontSize = 12,
                FontColor = Color.Black
            });
            // The style is registered on the singleton's style part so that paragraphs can refer
            // to it through ParagraphStyle.Heading.
            Singleton<WordDocument>.GetInstance().StylePart.AppendStyle(_heading4);

            // The caption style is only fetched, not restyled. AppendTable uses it for every table
            // caption.
            _caption = _wordDoc.StylePart.GetStyle("Caption") as Heading;

            SAMPLE_DT = new DataTable("اشخاص حقيقی: در دفاتر مهندسي طراحي");
            SAMPLE_DT.Columns.Add("نوع صلاحیت و تخصص");
            SAMPLE_DT.Columns.Add("شماره مجوز دفتر مهندسی");
            SAMPLE_DT.Columns.Add("نام مسئول دفتر مهندسی");
            SAMPLE_DT.Columns.Add("شماره پروانه اشتغال مسئول دفتر مهندسی");
            SAMPLE_DT.Columns.Add("نام و نام خانوادگی طراح");
            SAMPLE_DT.Columns.Add("شماره پروانه اشتغال طراح");
            SAMPLE_DT.Rows.Add("معماری", "C3", "", "", "", "");
            SAMPLE_DT.Rows.Add("عمران", "", "", "", "", "");
            SAMPLE_DT.Rows.Add("تاسیسات برقی", "", "ب 4", "", "", "");
            SAMPLE_DT.Rows.Add("تاسیسات مکانیکی", "", "", "", "", "");
        }

        /// <summary>
        /// Ends the work on the wrapped document. Nothing in this class stops later Append calls
        /// after this.
        /// </summary>
        public void Close()
        {
            _wordDoc.Close();
        }

        /// <summary>
        /// Adds a new body paragraph that holds one pie chart. Each dictionary entry becomes a
        /// slice, with the key as its label and the string value as its size.
        /// </summary>
        public void AppendPieChart(string title, Dictionary<string, string> data)
        {
            var p = _body.AppendParagraph();

            // counter indexes the slice array, while counter2 picks the color and wraps so that
            // colors repeat in a cycle.
            int counter = 0;
            int counter2 = 0;
            ChartSubArea[] subAreas = new ChartSubArea[data.Count];
            foreach (var item in data)
            {
                subAreas[counter] = new ChartSubArea()
                {
                    Label = item.Key,
                    Color = (ChartColors)counter2 + 4,
                    Value = item.Value
                };
                counter++;
                counter2++;
                // counter2 runs 0,1,2,3,4,5 and then goes back to 0, so the enum offsets used are
                // 4 through 9. For eight entries, the seventh and eighth slices reuse the colors
                // of the first and second.
                if (counter2 > 5)
                {
                    counter2 = 0;
                }
            }

            var pieChart = new PieChart
                (
                    new ChartText(title, new ChartTextStyle
                    {
                        Bold = true,
                        FontColor = ChartColors.Indigo,
                        FontFamily = "Tahoma",
                        FontSize = 12,
                        HolizontalAlignment = ChartTextHorizontalAlignments.Center,
                        Italic = true,
                        SpaceProcessingMode = SpaceProcessingModes.Preserve
                    }),
                    new ChartStyle
                    {
                        RoundedCorners = true,
                        ShowValue = true,
                        ShowPercent = true,
                        LegendPosition = ChartLegendPositions.Bottom
                    },
                    subAreas
                );

            p.AppendChart(pieChart);
        }

        /// <summary>
        /// Builds the same kind of slices as AppendPieChart but wraps them in a Pie3DChart. Here
        /// the color offset is counter + 4 with no cycling, so the fifth entry gets offset 8.
        /// </summary>
        public void AppendPie3DChart(string title, Dictionary<string, string> data)
        {
            var p = _body.AppendParagraph();

            int counter = 0;
            ChartSubArea[] subAreas = new ChartSubArea[data.Count];
            foreach (var item in data)
            {
                subAreas[counter] = new ChartSubArea()
                {
                    Label = item.Key,
                    Color = (ChartColors)counter + 4,
                    Value = item.Value
                };
                counter++;
            }

            var pieChart = new Pie3DChart
                (
                    new ChartText(title, new ChartTextStyle
                    {
                        Bold = true,
                        FontColor = ChartColors.Indigo,
                        FontFamily = "Tahoma",
                        FontSize = 12,
                        HolizontalAlignment = ChartTextHorizontalAlignments.Center,
                        Italic = true,
                        SpaceProcessingMode = SpaceProcessingModes.Preserve
                    }),
                    new ChartStyle
                    {
                        RoundedCorners = true,
                        ShowValue = true,
                        ShowPercent = true,
                        LegendPosition = ChartLegendPositions.Bottom
                    },
                    subAreas
                );

            p.AppendChart(pieChart);
        }

        /// <summary>
        /// Draws one bar per dictionary entry inside a single unnamed category, with each key as a
        /// series name and a legend at the top.
        /// </summary>
        public void AppendBarChart(string title, Dictionary<string, string> data)
        {
            var p = _body.AppendParagraph();

            // One series slot per entry and a single category whose name is the empty string.
            // Every value goes into that one category.
            var series = new ChartSeries(data.Count, new string[] { "" });
            // Dictionary Keys and Values enumerate in matching order, so values[i] and keys[i]
            // below refer to the same entry.
            series.Categories[0].Values = data.Values.ToArray();
            var keys = data.Keys.ToArray();
            BarChart barChart;

            // Series i gets color offset i + 4, so with three entries the offsets are 4, 5 and 6.
            for (int i = 0; i < data.Count; i++)
            {
                series.Colors[i] = (ChartColors)i + 4;
                series.Series[i] = keys[i];
            }

            barChart = new BarChart
                (
                    new ChartText(title, new ChartTextStyle
                    {
                        Bold = true,
                        FontColor = ChartColors.Indigo,
                        FontFamily = "Tahoma",
                        FontSize = 12,
                        HolizontalAlignment = ChartTextHorizontalAlignments.Center,
                        Italic = true,
                        SpaceProcessingMode = SpaceProcessingModes.Preserve
                    }),
                    new ChartStyle
                    {
                        RoundedCorners = true,
                        ShowValue = true,
                        ShowPercent = true,
                        LegendPosition = ChartLegendPositions.Top
                    },
                    series
                );

            p.AppendChart(barChart);
        }

        /// <summary>
        /// Same series layout as AppendBarChart, rendered as a Bar3DChart.
        /// </summary>
        public void AppendBar3DChart(string title, Dictionary<string, string> data)
        {
            var p = _body.AppendParagraph();

            var series = new ChartSeries(data.Count, new string[] { "" });
            series.Categories[0].Values = data.Values.ToArray();
            var keys = data.Keys.ToArray();
            Bar3DChart barChart;

            for (int i = 0; i < data.Count; i++)
            {
                series.Colors[i] = (ChartColors)i + 4;
                series.Series[i] = keys[i];
            }

            barChart = new Bar3DChart
                (
                    new ChartText(title, new ChartTextStyle
                    {
                        Bold = true,
                        FontColor = ChartColors.Indigo,
                        FontFamily = "Tahoma",
                        FontSize = 12,
                        HolizontalAlignment = ChartTextHorizontalAlignments.Center,
                        Italic = true,
                        SpaceProcessingMode = SpaceProcessingModes.Preserve
                    }),
                    new ChartStyle
                    {
                        RoundedCorners = true,
                        ShowValue = true,
                        ShowPercent = true,
                        LegendPosition = ChartLegendPositions.Top
                    },
                    series
                );

            p.AppendChart(barChart);
        }

        /// <summary>
        /// Appends a paragraph in one of the four prepared styles. Any other enum value gives an
        /// unstyled paragraph. The returned wrapper lets callers add more text or cross-references
        /// to the same paragraph later.
        /// </summary>
        public CheckerParagraph AppendParagraph(HeadingStyles style, string text = null)
        {
            Paragraph p = null;
            // One spacing object is shared by all four styled cases. The default case does not use
            // it.
            var spacing = new SpacingBetweenLines(0, 0, 1, 1);
            switch (style)
            {
                case HeadingStyles.Heading1:
                    p = _body.AppendParagraph(new ParagraphStyle { Heading = _heading1, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                case HeadingStyles.Heading2:
                    p = _body.AppendParagraph(new ParagraphStyle { Heading = _heading2, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                case HeadingStyles.Heading3:
                    p = _body.AppendParagraph(new ParagraphStyle { Heading = _heading3, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                case HeadingStyles.Heading4:
                    p = _body.AppendParagraph(new ParagraphStyle { Heading = _heading4, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                default:
                    p = _body.AppendParagraph();
                    break;
            }

            // Null, empty or whitespace-only text creates an empty paragraph, which suits the case
            // where the caller fills it in afterwards through CheckerParagraph.
            if (!string.IsNullOrWhiteSpace(text))
                p.AppendText(new Text(text, new TextStyle { RightToLeft = true }));

            return new CheckerParagraph() { Paragraph = p };
        }

        /// <summary>
        /// Works like AppendParagraph but creates a list item at the given level and returns
        /// nothing, so the bullet cannot be extended after this call.
        /// </summary>
        public void AppendBullet(HeadingStyles style, string text, int level = 1)
        {
            Paragraph p = null;
            var spacing = new SpacingBetweenLines(0, 0, 1, 1);
            switch (style)
            {
                case HeadingStyles.Heading1:
                    p = _body.AppendBullet(level, new ParagraphStyle { Heading = _heading1, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                case HeadingStyles.Heading2:
                    p = _body.AppendBullet(level, new ParagraphStyle { Heading = _heading2, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                case HeadingStyles.Heading3:
                    p = _body.AppendBullet(level, new ParagraphStyle { Heading = _heading3, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                case HeadingStyles.Heading4:
                    p = _body.AppendBullet(level, new ParagraphStyle { Heading = _heading4, RightToLeft = true, SpacingBetweenLines = spacing });
                    break;
                default:
                    p = _body.AppendBullet(level);
                    break;
            }

            // Unlike AppendParagraph, the text is appended without any null or whitespace check.
            p.AppendText(new Text(text, new TextStyle { RightToLeft = true }));
        }

        /// <summary>
        /// Writes a DataTable as a bordered, centred, right-to-left table. The first row holds the
        /// column names and the following rows hold the data. A numbered caption is added after it
        /// and recorded in _tables. The heights are passed straight to the row styles.
        /// </summary>
        public CheckerTable AppendTable(DataTable dt, double titleRowHeight = 2.5, double headerRowHeight = 4.5, double rowHeight = 2.5)
        {
            int colCount = dt.Columns.Count;
            int rowCount = dt.Rows.Count;
            int rowCounter = 0;
            int colCounter = 0;

            // All six borders use the same single black line.
            var table = _body.AppendTable(rowCount, colCount, new TableStyle(new TableBorders(
                new Border(BorderStyles.Single, Color.Black),
                new Border(BorderStyles.Single, Color.Black),
                new Border(BorderStyles.Single, Color.Black),
                new Border(BorderStyles.Single, Color.Black),
                new Border(BorderStyles.Single, Color.Black),
                new Border(BorderStyles.Single, Color.Black)))
            {
                Justification = TableJustifications.Center,
                RightToLeft = true
            });

            // The header row uses headerRowHeight with AutoSize off, so a long column name does
            // not make it grow beyond that height.
            var row = table.AppendRow(new TableRowStyle { AutoSize = false, Height = headerRowHeight });
            colCounter = 0;
            for (; colCounter < colCount; colCounter++)
            {
                var cell = row.AppendCell(new Text(dt.Columns[colCounter].ColumnName, new TextStyle { RightToLeft = true }), new TableCellStyle
                {
                    FontSize = 20,
                    Margin = new TableCellMargin(0, 0, 0.5, 0),
                    RightToLeft = true                    
                });
            }

            rowCounter = 0;
            for (; rowCounter < rowCount; rowCounter++)
            {
                var dataRow = dt.Rows[rowCounter];
                var rowData = dataRow.ItemArray;

                // Each data row is appended in DataTable order with the fixed rowHeight.
                row = table.AppendRow(new TableRowStyle { AutoSize = false, Height = rowHeight });

                colCounter = 0;
                for (; colCounter < colCount; colCounter++)
                {
                    // A DBNull cell turns into an empty string here, and that string then counts
                    // as left-to-right.
                    var text = rowData[colCounter].ToString();
                    // Text direction is chosen per cell. "C3" is all ASCII and stays
                    // left-to-right, while "ب 4" holds a character above 255 and becomes
                    // right-to-left.
                    var right = ContainsUnicodeCharacter(text);
                    var cell = row.AppendCell(new Text(text, new TextStyle { RightToLeft = right }), new TableCellStyle
                    {
                        FontSize = 18,
                        Margin = new TableCellMargin(0.5, 0, 0.5, 0),
                        RightToLeft = right,
                        Width = 93.5,
                        AutoSize = true
                    });
                }
            }

            var checkerTable = new CheckerTable
            {
                Table = table
            };
            // The caption number is one-based and follows the count of earlier tables, so the
            // third table added gets number 3.
            var caption = _body.AppendCaption($"جدول {_tables.Count + 1}", new ParagraphStyle { Heading = _caption, RightToLeft = true, HorizontalAlignment = HorizontalAlignments.Center }, new TextStyle { SpaceProcessingMode = SpaceProcessingModes.Preserve, RightToLeft = true});

            checkerTable.SetCaption(caption);
            // The table is added only after its caption has been built, which keeps the next
            // table's number one higher.
            _tables.Add(checkerTable);

            return checkerTable;
        }

        /// <summary>
        /// Counts any character above code point 255 as non-Latin text. An empty string returns
        /// false.
        /// </summary>
        private BooleanValue ContainsUnicodeCharacter(string input)
        {
            return input.Any(c => c > 255);
        }
    }

    /// <summary>
    /// Handle returned by AppendTable. Its constructor is internal, so only this assembly can
    /// create one and attach the caption that Title and cross-references depend on.
    /// </summary>
    public class CheckerTable
    {
        internal CheckerTable()
        {

        }

        internal void SetCaption(Caption caption)
        {
            Caption = caption;
        }

        /// <summary>
        /// Reads the caption's text and throws if SetCaption was never called.
        /// </summary>
        public string Title
        {
            get
            {
                return Caption.Text.Value;
            }
        }

        internal Caption Caption { get; set; }
        internal Table Table { get; set; }
    }
    /// <summary>
    /// Handle to a body paragraph that stays open for more content after AppendParagraph returns
    /// it.
    /// </summary>
    public class CheckerParagraph
    {
        internal CheckerParagraph()
        {

        }

        internal Paragraph Paragraph { get; set; }

        /// <summary>
        /// Text is added as a new right-to-left run. Preserved spacing keeps leading and trailing
        /// spaces between runs.
        /// </summary>
        public void AppendText(string text)
        {
            Paragraph.AppendText(new Text(text, new TextStyle { RightToLeft = true, SpaceProcessingMode = SpaceProcessingModes.Preserve }));
        }

        /// <summary>
        /// Inserts a reference to the table's caption, using its title as the displayed text. The
        /// table must come from AppendTable so that Caption is set.
        /// </summary>
        public void AppendCrossReference(CheckerTable table)
        {
            Paragraph.AppendCrossReference(new CrossReference(table.Title, table.Caption, new TextStyle { RightToLeft = true, SpaceProcessingMode = SpaceProcessingModes.Preserve }));
        }
    }
}
