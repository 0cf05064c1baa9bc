/*
 * Builds and edits WordprocessingML documents through extension methods: creating an empty body,
 * appending typed child elements, styling paragraphs, runs, tables, rows and cells, sizing pages,
 * adding a footer, image parts, bookmarks and header removal. Nearly every builder goes through
 * Insert, which appends a new child after the existing ones, so the order of calls decides the
 * order of elements in the XML. Several methods depend on earlier ones: Footer needs the section
 * properties that PageSetup adds, and the row Header and Footer methods need the row properties
 * and height that the row Default adds. The static FontSize, FontName and Language values are
 * shared by every run that Run.Default formats.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace DocumentFormat.OpenXml.Wordprocessing
{
    public static partial class Extention
    {
        /// <summary>
        /// Run font size in half-points, as Word stores it, so 24 gives 12 pt text.
        /// </summary>
        static int FontSize = 24;

        /// <summary>
        /// Sets up a new package with a main part, a Document root and one empty Body, which
        /// PageSetup, Footer and Bookmark later rely on.
        /// </summary>
        public static void Initialize(this WordprocessingDocument source)
        {
            source.AddMainDocumentPart();
            var document = new Document();
            source.MainDocumentPart.Document = document;

            var body = document.Insert<Body>();
        }

        /// <summary>
        /// Writes a copy of the document into the given stream by passing it as the only source to
        /// DocumentBuilder, and returns the document opened over that stream.
        /// </summary>
        public static WordprocessingDocument Clone(this WordprocessingDocument source, Stream stream)
        {
            List<Source> sources = new List<Source>();
            sources.Add(new Source(source, true));
            WordprocessingDocument document = DocumentBuilder.BuildOpenDocument(sources, stream);
            return document;
        }

        /// <summary>
        /// Creates T through its parameterless constructor and inserts it at the position equal to
        /// the current child count, so the new element always ends up as the last child.
        /// </summary>
        public static T Insert<T>(this OpenXmlCompositeElement source, int index)
           where T : OpenXmlElement
        {
            T tChild = Activator.CreateInstance<T>();
            var items = source.Count();
            source.InsertAt<T>(tChild, items);

            return tChild;
        }

        public static T Insert<T>(this OpenXmlCompositeElement source)
            where T : OpenXmlElement
        {
            var items = source.Count();
            var reuslt = source.Insert<T>(items);
            return reuslt;
        }

        #region default
        private static string Language = "en-US";
        private static string FontName = "Times New Roman";

        /// <summary>
        /// Paragraph properties are added before the run, and because Insert appends, they come
        /// first only when the paragraph starts out empty.
        /// </summary>
        public static void Default(this Paragraph source, string text)
        {
            var paragraphProperties = source.Insert<ParagraphProperties>();
            paragraphProperties.Justification = new Justification() { Val = new EnumValue<JustificationValues>() { Value = JustificationValues.Both } };
            source.Insert<Run>().Default(text);
        }

        /// <summary>
        /// Creates paragraph properties when they are missing; Center sets both the vertical text
        /// alignment and centred horizontal justification, while other values set only the vertical
        /// alignment.
        /// </summary>
        public static void Align(this Paragraph source, VerticalTextAlignmentValues align)
        {
            if (source.ParagraphProperties == null) source.ParagraphProperties = new ParagraphProperties();
            source.ParagraphProperties.TextAlignment = new TextAlignment() { Val = new EnumValue<VerticalTextAlignmentValues>() { Value = align } };
            if (align == VerticalTextAlignmentValues.Center)
                source.ParagraphProperties.Justification = new Justification() { Val = new EnumValue<JustificationValues>() { Value = JustificationValues.Center } };
        }

        /// <summary>
        /// Builds the run as properties, then fonts, then text, all appended in that order; the
        /// size, language and font are applied to the complex-script settings only.
        /// </summary>
        public static void Default(this Run source, string text)
        {
            var props = source.Insert<RunProperties>();
            {
                props.ComplexScript = new ComplexScript() { Val = true };
                props.Languages = new Languages() { Bidi = new StringValue(Language) };
                props.FontSizeComplexScript = new FontSizeComplexScript() { Val = new StringValue(FontSize.ToString()) };
            } //properties

            {
                var font = props.Insert<RunFonts>();
                font.ComplexScript = new StringValue(FontName);
            }

            {
                var value = source.Insert<Text>();
                value.Text = text;
            }
        }

        /// <summary>
        /// Appends a new SectionProperties to the body and fills in its page size and margins, all
        /// measured in twentieths of a point (1440 per inch).
        /// </summary>
        public static void PageSetup(this Body source, PaperSize paperSize, PageOrientationValues oriantation)
        {
            SectionProperties sectionProperties = source.Insert<SectionProperties>();
            PageMargin pageMargin = sectionProperties.Insert<PageMargin>();
            PageSize pageSize = sectionProperties.Insert<PageSize>();
            pageSize.Orient = new EnumValue<PageOrientationValues> { Value = oriantation };

            // A5 gets half-inch margins (720); every other paper size gets the larger sheet size
            // and one-inch margins (1440).
            if (paperSize == PaperSize.A5)
            {
                pageSize.Width = (UInt32Value)8391U;
                pageSize.Height = (UInt32Value)11907U;

                Int32Value TickTopBootom = (Int32Value)720;
                pageMargin.Top = TickTopBootom;
                pageMargin.Bottom = TickTopBootom;
                UInt32Value TickLeftRight = (UInt32Value)720U;
                pageMargin.Right = TickLeftRight;
                pageMargin.Left = TickLeftRight;

                pageMargin.Header = (UInt32Value)354U;
                pageMargin.Footer = (UInt32Value)354U;
            }
            else
            {
                pageSize.Width = (UInt32Value)11907U;
                pageSize.Height = (UInt32Value)16839U;

                Int32Value TickTopBootom = (Int32Value)1440;
                pageMargin.Top = TickTopBootom;
                pageMargin.Bottom = TickTopBootom;
                UInt32Value TickLeftRight = (UInt32Value)1440U;
                pageMargin.Right = TickLeftRight;
                pageMargin.Left = TickLeftRight;

                pageMargin.Header = (UInt32Value)708U;
                pageMargin.Footer = (UInt32Value)708U;
            }

            // Sizes are set for portrait and then swapped for landscape, so an A5 page becomes
            // 11907 wide by 8391 high.
            if (pageSize.Orient == PageOrientationValues.Landscape)
            {
                UInt32Value temp = pageSize.Width;
                pageSize.Width = pageSize.Height;
                pageSize.Height = temp;
            }
        }

        /// <summary>
        /// Requires a SectionProperties child in the body, since First throws without one, and a
        /// body that sits directly under Document.
        /// </summary>
        public static void Footer(this Body source)
        {
            Document document = source.Parent as Document;
            MainDocumentPart mainDocumentPart = document.MainDocumentPart;
            SectionProperties sectionProperties = source.First(e => e is SectionProperties) as SectionProperties;
            FooterPart footerPart = mainDocumentPart.AddNewPart<FooterPart>();
            // The footer part's relationship id ties the new FooterReference to the part created
            // just above.
            string mainDocumentRelationshipId = mainDocumentPart.GetIdOfPart(footerPart);
            sectionProperties.Append(new FooterReference { Id = mainDocumentRelationshipId });
            footerPart.Footer = generateFooter();
            footerPart.Footer.Save();
        }
        #endregion

        #region Replace
        /// <summary>
        /// Matches only the first Text whose whole trimmed content is the placeholder, so "Name"
        /// matches "%Name%" or " %Name% ", but not a placeholder split across runs or embedded in
        /// longer text; the whole text, spaces included, is replaced.
        /// </summary>
        public static void Replace(this OpenXmlElement source, string find, string replace)
        {
            var text = source.Descendants<Text>().FirstOrDefault(p => p.Text.Trim() == "%" + find + "%");
            if (text != null) text.Text = replace;
        }

        /// <summary>
        /// Uses the same placeholder rule as Replace and returns the run holding the match, or null
        /// when there is no match or the text's parent is not a Run.
        /// </summary>
        public static Run GetRun(this OpenXmlElement source, string find)
        {
            var text = source.Descendants<Text>().FirstOrDefault(p => p.Text.Trim() == "%" + find + "%");
            return text == null ? null : text.Parent as Run;
        }

        #endregion

        #region Table

        /// <summary>
        /// Gives the table automatic width, left alignment and six single borders of size 4, which
        /// is eighths of a point, so half a point each.
        /// </summary>
        public static void Default(this Table source)
        {
            var tableProperties = source.Insert<TableProperties>();

            var tableLook = tableProperties.Insert<TableLook>();
            var tableWidth = tableProperties.Insert<TableWidth>();
            tableWidth.Type = TableWidthUnitValues.Auto;
            tableWidth.Width = "0";

            var tableJustification = tableProperties.Insert<TableJustification>();
            tableJustification.Val = TableRowAlignmentValues.Left;

            var tableBorders = tableProperties.Insert<TableBorders>();
            tableBorders.Insert<TopBorder>();
            tableBorders.Insert<LeftBorder>();
            tableBorders.Insert<RightBorder>();
            tableBorders.Insert<BottomBorder>();
            tableBorders.Insert<InsideVerticalBorder>();
            tableBorders.Insert<InsideHorizontalBorder>();

            // The cast is sound because only the six border elements inserted above are children
            // of tableBorders.
            foreach (var tElement in tableBorders)
            {
                var border = tElement as BorderType;
                border.Val = BorderValues.Single;
                border.Size = (UInt32Value)4U;
            }
        }

        /// <summary>
        /// Rows are kept from splitting across pages and get a height of 350 twentieths of a point;
        /// the row Header and Footer methods depend on both properties existing.
        /// </summary>
        public static void Default(this TableRow source)
        {
            var rowProperties = source.Insert<TableRowProperties>();
            rowProperties.Insert<CantSplit>();

            var height = rowProperties.Insert<TableRowHeight>();
            height.Val = 350;
        }

        /// <summary>
        /// Marks the row as a header row, which Word repeats at the top of each page, and raises
        /// the height from 350 to 450 when the row was set by Default.
        /// </summary>
        public static void Header(this TableRow source)
        {
            var p = source.TableRowProperties.Insert<TableHeader>();
            p.Val = OnOffOnlyValues.On;

            var h = source.TableRowProperties.OfType<TableRowHeight>().First();
            h.Val = h.Val + 100u;

            var tCells = source.ChildElements.OfType<TableCell>();
            foreach (var cell in tCells)
            {
                var paragraphs = cell.ChildElements.OfType<Paragraph>();
                foreach (var paragraph in paragraphs)
                {
                    var runs = paragraph.ChildElements.OfType<Run>();
                    foreach (var run in runs)
                    {
                        // Assumes every run has properties, which holds for runs built by
                        // Run.Default.
                        var runProperties = run.RunProperties;
                        runProperties.BoldComplexScript = new BoldComplexScript() { Val = true };
                    }
                }
            }
        }

        /// <summary>
        /// Raises the height by 50 (350 to 400 after Default) and makes the cell text
        /// complex-script bold, but does not mark the row as a header.
        /// </summary>
        public static void Footer(this TableRow source)
        {
            var h = source.TableRowProperties.OfType<TableRowHeight>().First();
            h.Val = h.Val + 50u;

            var tCells = source.ChildElements.OfType<TableCell>();
            foreach (var cell in tCells)
            {
                var paragraphs = cell.ChildElements.OfType<Paragraph>();
                foreach (var paragraph in paragraphs)
                {
                    var runs = paragraph.ChildElements.OfType<Run>();
                    foreach (var run in runs)
                    {
                        var runProperties = run.RunProperties;
                        runProperties.BoldComplexScript = new BoldComplexScript() { Val = true };
                    }
                }
            }
        }

        /// <summary>
        /// Vertically centres the cell and gives it 142-twip left and right padding, then adds a
        /// default paragraph whose justification is changed from Both to Center.
        /// </summary>
        public static void Default(this TableCell source, string text)
        {
            var property = source.Insert<TableCellProperties>();
            property.TableCellVerticalAlignment = new TableCellVerticalAlignment() { Val = (TableVerticalAlignmentValues.Center) };

            var margin = property.Insert<TableCellMargin>();
            margin.Insert<RightMargin>();
            margin.Insert<LeftMargin>();
            foreach (var tCell in margin)
            {
                var m = tCell as TableWidthType;
                m.Type = TableWidthUnitValues.Dxa;
                m.Width = "142";
            }

            var paragraph = source.Insert<Paragraph>();
            paragraph.Default(text);

            // Removes space after the paragraph and sets line to 240, which under the default auto
            // line rule means single spacing.
            paragraph.ParagraphProperties.Justification.Val = JustificationValues.Center;
            paragraph.ParagraphProperties.SpacingBetweenLines = new SpacingBetweenLines() { After = "0", Line = "240" };
        }

        /// <summary>
        /// Writes the value's ToString text, using an empty string for null; rColumn must not be
        /// null, since its DataType is read.
        /// </summary>
        public static void Default(this TableCell source, DataColumn rColumn, object value)
        {
            var txt = value == null ? string.Empty : value.ToString();
            source.Default(txt);

            var paragraph = source.ChildElements.OfType<Paragraph>().First();
            var run = paragraph.ChildElements.OfType<Run>().First();
            var text = run.ChildElements.OfType<Text>().First();

            object dType = null;
            if (rColumn.DataType != null)
            {
                dType = rColumn.DataType;
            }

            text.Text = txt;
        }

        /// <summary>
        /// Adds a paragraph with no space after it and passes the image name "Image" + id + ".jpg"
        /// together with the id, so id "3" gives "Image3.jpg".
        /// </summary>
        public static void DefaultImage(this TableCell source, string id, long width, long height)
        {
            var paragraph = source.Insert<Paragraph>();
            paragraph.Insert<ParagraphProperties>();
            paragraph.ParagraphProperties.SpacingBetweenLines = new SpacingBetweenLines() { After = "0" };
            paragraph.Image("Image" + id + ".jpg", id, width, height);
        }

        public static void DefaultImage(this Paragraph source, string id, long width, long height)
        {
            source.Image("Image" + id + ".jpg", id, width, height);
        }

        #endregion

        #region image
        /// <summary>
        /// Copies the bytes into a new array, rewinds the stream and loads a Bitmap only to read
        /// its pixel size and DPI, then writes the copied bytes into the part.
        /// </summary>
        static void GenerateImagePart(this OpenXmlPart part, byte[] data, ref long width, ref long height)
        {
            byte[] image;
            Bitmap map;
            using (MemoryStream stream = new MemoryStream(data))
            {
                image = new byte[stream.Length];
                stream.Read(image, 0, image.Length);
                stream.Position = 0;
                map = new Bitmap(stream);
            }

            // Converts pixels to EMUs at 914400 per inch, so 960 pixels at 96 DPI is 10 inches, or
            // 9144000.
            width = (long)((map.Width / map.HorizontalResolution) * 914400F);
            height = (long)((map.Height / map.VerticalResolution) * 914400F);

            using (BinaryWriter writer = new BinaryWriter(part.GetStream()))
            {
                writer.Write(image);
                writer.Flush();
            }
        }

        /// <summary>
        /// Registers the image under the given relationship id with content type image/jpeg and
        /// returns its size in EMUs from GenerateImagePart.
        /// </summary>
        public static void AddImage(this MainDocumentPart source, string id, byte[] data
            , out long width, out long height)
        {
            long imageGenerationWidth = 0;
            long imageGenerationHeight = 0;
            var imagePart = source.AddNewPart<ImagePart>("image/jpeg", id);
            imagePart.GenerateImagePart(data, ref imageGenerationWidth, ref imageGenerationHeight);

            width = imageGenerationWidth;
            height = imageGenerationHeight;
        }
        #endregion

        #region bookmark

        /// <summary>
        /// Finds the bookmark start by name and appends the values to the end of its parent
        /// element, not at the bookmark's position; no match does nothing, and SingleOrDefault
        /// throws when two bookmarks share the name.
        /// </summary>
        public static void Bookmark(this WordprocessingDocument source, string name, params OpenXmlElement[] values)
        {
            var part = source.MainDocumentPart;
            var body = part.Document.Body;
            var bookmarks = body.Descendants<BookmarkStart>();
            var items = bookmarks.Where(b => (string)b.Name == name);
            var bookmark = items.SingleOrDefault();
            if (bookmark != null)
            {
                var insertion = bookmark.Parent;
                insertion.Append(values);
            }
        }
        #endregion

        #region measure
        /// <summary>
        /// 37.795275591 is 96 / 2.54, pixels per centimetre at 96 DPI, and the cast truncates, so
        /// 2.5 cm gives 94.49 and then 94.
        /// </summary>
        public static int Cm2Px(this double source)
        {
            var excess = source * 37.795275591;
            return (int)excess;
        }

        /// <summary>
        /// 566.929 is about 1440 / 2.54, twentieths of a point per centimetre, so 2 cm gives 1133.
        /// </summary>
        public static uint Cm2Pg(this double source)
        {
            var excess = source * 566.929;
            return (uint)excess;
        }

        /// <summary>
        /// 28.346456693 is 72 / 2.54, points per centimetre, so 1 cm gives 28 after truncation.
        /// </summary>
        public static uint Cm2Pt(this double source)
        {
            var excess = source * 28.346456693;
            return (uint)excess;
        }
        #endregion measure

        /// <summary>
        /// Deletes every header part and also removes each HeaderReference, so no section points to
        /// a deleted part; the references are copied into a list first because removing elements
        /// while enumerating Descendants would break the enumeration.
        /// </summary>
        public static void RemoveHeaders(this MainDocumentPart source)
        {
            if (source.HeaderParts.Count() > 0)
            {
                source.DeleteParts(source.HeaderParts);
                Document document = source.Document;
                List<HeaderReference> references = document.Descendants<HeaderReference>().ToList();
                foreach (var rp in references)
                {
                    rp.Remove();
                }
                document.Save();
            }
        }
    }
}
