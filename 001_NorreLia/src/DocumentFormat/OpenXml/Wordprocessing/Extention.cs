/*
 * Extension methods that build a Word document with the Open XML SDK. They create the main part
 * and body, append typed elements, and give paragraphs, runs, tables, rows and cells a fixed
 * complex-script formatting. Most builders go through Insert<T>, so the order of calls sets the
 * order of children, which the WordprocessingML schema constrains. Several methods need earlier
 * ones: row Header and Footer need the height from Default(TableRow), cell text needs the
 * justification made by Default(Paragraph), and Body.Footer needs the section properties from
 * PageSetup. AddImage stores picture bytes under a relationship id and returns their size in EMUs
 * for DefaultImage.
 */
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace DocumentFormat.OpenXml.Wordprocessing
{
    public static partial class Extention
    {
        /// <summary>
        /// Complex-script font sizes are in half-points, so 24 gives 12-point text.
        /// </summary>
        const int FontSize = 24;

        #region MainDocumentPart

        /// <summary>
        /// Creates the main part, attaches a new Document to it, and appends an empty Body, so
        /// later code can reach MainDocumentPart.Document.Body.
        /// </summary>
        public static void Initialize(this WordprocessingDocument source)
        {
            var document = default(Document);
            if (1 == 1)
            {
                document = new Document();
            }

            source.AddMainDocumentPart().Document = document;

            var body = document.Insert<Body>();
        }

        #endregion

        #region WordprocessingDocument

        /// <summary>
        /// Wraps the source in a single Source entry and lets DocumentBuilder build a new document
        /// into the given stream, which is returned.
        /// </summary>
        public static WordprocessingDocument Clone(this WordprocessingDocument source, Stream stream)
        {
            var sources = default(List<Source>);
            if (1 == 1)
            {
                sources = new List<Source>();
                sources.Add(new Source(source, true));
            }

            var target = DocumentBuilder.BuildOpenDocument(sources, stream);

            return target;
        }

        #endregion

        #region OpenXmlCompositeElement

        /// <summary>
        /// Creates the element with its parameterless constructor and inserts it at the index among
        /// the source's children, returning it so callers can fill it in.
        /// </summary>
        public static T Insert<T>(this OpenXmlCompositeElement source, Int32 index) where T : OpenXmlElement
        {
            var newChild = Activator.CreateInstance<T>();

            source.InsertAt(newChild, index);

            return newChild;
        }

        public static T Insert<T>(this OpenXmlCompositeElement source) where T : OpenXmlElement
        {
            // Count() enumerates the current children, so the new element is appended as the last
            // child.
            var index = source.Count();
            var newChild = Insert<T>(source, index);

            return newChild;
        }

        #endregion
        

        #region Body

        static String BidiLanguage
        {
            get
            {
                return "fa-IR";
            }
        }

        static String ComplexScriptFont
        {
            get
            {
                return "Times New Roman";
            }
        }

        #endregion

        #region Paragraph

        /// <summary>
        /// ParagraphProperties is inserted before the run because the schema requires it as the
        /// paragraph's first child.
        /// </summary>
        public static void Default(this Paragraph source, String text)
        {
            if (1 == 1)
            {
                var paragraphProperties = source.Insert<ParagraphProperties>();

                paragraphProperties.Justification = new Justification { Val = JustificationValues.Both };
            }

            var run = source.Insert<Run>();

            run.Default(text);
        }

        /// <summary>
        /// The vertical text alignment is always set, creating paragraph properties if absent; only
        /// Center also centres the text horizontally.
        /// </summary>
        public static void Align(this Paragraph source, VerticalTextAlignmentValues align)
        {
            var isNullProperties = source.ParagraphProperties == null;

            if (isNullProperties == true)
            {
                source.ParagraphProperties = new ParagraphProperties();
            }

            source.ParagraphProperties.TextAlignment = new TextAlignment { Val = align };

            if (align != VerticalTextAlignmentValues.Center)
            {
                return;
            }

            source.ParagraphProperties.Justification = new Justification { Val = JustificationValues.Center };
        }

        #endregion

        #region Run

        /// <summary>
        /// Builds run properties with complex-script flag, bidi language and size, then a font
        /// entry, then appends the Text holding the given string.
        /// </summary>
        public static void Default(this Run source, String text)
        {
            var runProperties = default(RunProperties);

            if (1 == 1)
            {
                runProperties = source.Insert<RunProperties>();


                runProperties.ComplexScript = new ComplexScript { Val = (OnOffValue)true };

                runProperties.Languages = new Languages { Bidi = (StringValue)BidiLanguage };

                runProperties.FontSizeComplexScript = new FontSizeComplexScript { Val = (StringValue)FontSize.ToString() };
            }

            if (1 == 1)
            {
                // RunFonts goes in at index 0 because the schema puts it first in run properties,
                // and the typed properties set above already occupy positions.
                var runFonts = runProperties.Insert<RunFonts>(0);

                runFonts.ComplexScript = (StringValue)ComplexScriptFont;
            }

            var runText = source.Insert<Text>();

            runText.Text = text;
        }

        #endregion


        #region Section

        /// <summary>
        /// SectionProperties is appended as the body's current last child, and PageSize is inserted
        /// before PageMargin to match the schema order.
        /// </summary>
        public static void PageSetup(this Body source, PaperSize paperSize, PageOrientationValues oriantation)
        {
            var sectionProperties = source.Insert<SectionProperties>();

            var pageSize = sectionProperties.Insert<PageSize>();
            var pageMargin = sectionProperties.Insert<PageMargin>();

            pageSize.Orient = new EnumValue<PageOrientationValues> { Value = oriantation };

            var isA5 = paperSize == PaperSize.A5;

            // Sizes and margins are in twentieths of a point, so 720 is half an inch and 1440 one
            // inch; any paper size other than A5 takes the second set.
            if (isA5 == true)
            {
                pageSize.Width = 8391U;
                pageSize.Height = 11907U;

                pageMargin.Top = 720;
                pageMargin.Bottom = 720;
                pageMargin.Right = 720U;
                pageMargin.Left = 720U;
                pageMargin.Footer = 354U;
                pageMargin.Header = 354U;
            }
            else
            {
                pageSize.Width = 11907U;
                pageSize.Height = 16839U;

                pageMargin.Top = 1440;
                pageMargin.Bottom = 1440;
                pageMargin.Right = 1440U;
                pageMargin.Left = 1440U;
                pageMargin.Footer = 708U;
                pageMargin.Header = 708U;
            }

            // Landscape swaps the portrait dimensions, so 11907 by 16839 becomes 16839 by 11907.
            if ((PageOrientationValues)pageSize.Orient == PageOrientationValues.Landscape)
            {
                var defaultPageWidth = pageSize.Width;

                pageSize.Width = pageSize.Height;
                pageSize.Height = defaultPageWidth;
            }
        }

        #endregion

        #region Content

        /// <summary>
        /// The body must sit inside a Document loaded from a main part and already hold
        /// SectionProperties, otherwise First throws.
        /// </summary>
        public static void Footer(this Body source)
        {
            var document = source.Parent as Document;

            var mainDocumentPart = document.MainDocumentPart;

            var sectionProperties = source.First(e => e is SectionProperties) as SectionProperties;

            // The new footer part's relationship id links the footer reference in the section to
            // that part.
            var footerPart = mainDocumentPart.AddNewPart<FooterPart>();

            var id = mainDocumentPart.GetIdOfPart(footerPart);

            var footerReference = new FooterReference();

            footerReference.Id = (StringValue)id;

            // Inserted at index 0 because header and footer references come first in section
            // properties.
            sectionProperties.InsertAt(footerReference, 0);

            footerPart.Footer = CreateFooter();

            footerPart.Footer.Save();
        }

        #endregion

        #region Replace

        /// <summary>
        /// Only the first Text whose trimmed content equals the key wrapped as "{key{" is replaced;
        /// when there is no match nothing changes.
        /// </summary>
        public static void Replace(this OpenXmlElement source, String find, String replace)
        {
            var text = default(Text);
            var exit = default(Boolean);

            text = source.Descendants<Text>().FirstOrDefault(p => p.Text.Trim() == "{" + find + "{");

            exit = text != null;

            if (exit == false)
            {
                return;
            }

            text.Text = replace;
        }

        /// <summary>
        /// Returns the run holding the first matching placeholder text, or null when no text
        /// matches or its parent is not a Run.
        /// </summary>
        public static Run GetRun(this OpenXmlElement source, String find)
        {
            var text = default(Text);
            if (1 == 1)
            {
                text = source.Descendants<Text>().FirstOrDefault(p => p.Text.Trim() == "{" + find + "{");
            }

            Run run = null;

            if (text != null)
            {
                run = text.Parent as Run;
            }

            return run;
        }

        #endregion

        #region Table

        /// <summary>
        /// Table properties are added as width, justification, borders and look, in schema order;
        /// the width is automatic.
        /// </summary>
        public static void Default(this Table source)
        {
            var properties = source.Insert<TableProperties>();

            var width = properties.Insert<TableWidth>();

            width.Type = TableWidthUnitValues.Auto;

            width.Width = "0";

            var justification = properties.Insert<TableJustification>();

            justification.Val = TableRowAlignmentValues.Left;

            var borders = default(TableBorders);

            if (1 == 1)
            {
                borders = properties.Insert<TableBorders>();

                borders.Insert<TopBorder>();
                borders.Insert<LeftBorder>();
                borders.Insert<RightBorder>();
                borders.Insert<BottomBorder>();
                borders.Insert<InsideVerticalBorder>();
                borders.Insert<InsideHorizontalBorder>();
            }

            var look = properties.Insert<TableLook>();

            if (1 == 1)
            {
                // Each of the six borders gets a single line with size 4, in eighths of a point,
                // so half a point wide.
                foreach (BorderType borderType in borders)
                {
                    var value = default(BorderValues);

                    if (1 == 1)
                    {
                        value = BorderValues.Single;
                    }

                    borderType.Val = value;

                    var size = default(UInt32Value);

                    size = 4U;
                    
                    borderType.Size = size;
                }
            }
        }

        #endregion

        #region TableRow

        /// <summary>
        /// Rows cannot split across pages, with a height of 350 twentieths of a point that Header
        /// and Footer later raise.
        /// </summary>
        public static void Default(this TableRow source)
        {
            var properties = source.Insert<TableRowProperties>();

            properties.Insert<CantSplit>();

            if (1 == 1)
            {
                var height = properties.Insert<TableRowHeight>();
                height.Val = 350U;
            }
        }

        public static void Header(this TableRow source)
        {
            // Needs the TableRowHeight made by Default(TableRow), else First throws; from 350 the
            // header row becomes 450.
            var maxValue = source.TableRowProperties.OfType<TableRowHeight>().First().Val.Value;

            var properties = source.TableRowProperties;

            var header = properties.Insert<TableHeader>();
            if (1 == 1)
            {
                header.Val = OnOffOnlyValues.On;
            }

            var tableCells = source.ChildElements.OfType<TableCell>();

            var height = source.TableRowProperties.OfType<TableRowHeight>().First();
            if (1 == 1)
            {
                height.Val = maxValue + 100U;
            }

            foreach (TableCell tableCell in tableCells)
            {
                var paragraphs = tableCell.ChildElements.OfType<Paragraph>();

                foreach (Paragraph paragraph in paragraphs)
                {
                    var runs = paragraph.ChildElements.OfType<Run>();

                    // Each run must already have RunProperties, as Default(Run) creates, because
                    // they are dereferenced without a null check.
                    foreach (Run run in runs)
                    {
                        var runProperties = run.RunProperties;

                        if (1 == 1)
                        {
                            runProperties.BoldComplexScript = new BoldComplexScript { Val = (OnOffValue)true };
                        }
                    }
                }
            }
        }

        public static void Footer(this TableRow source)
        {
            var tableCells = source.ChildElements.OfType<TableCell>();

            var height = source.TableRowProperties.OfType<TableRowHeight>().First();
            var maxValue = source.TableRowProperties.OfType<TableRowHeight>().First().Val.Value;

            // From the default 350 the footer row becomes 400, and its runs are made bold in the
            // same way as the header's.
            height.Val = maxValue + 50U;

            foreach (TableCell tableCell in tableCells)
            {
                var paragraphs = tableCell.ChildElements.OfType<Paragraph>();

                foreach (Paragraph paragraph in paragraphs)
                {
                    var runs = paragraph.ChildElements.OfType<Run>();

                    foreach (Run run in runs)
                    {
                        var runProperties = run.RunProperties;

                        if (1 == 1)
                        {
                            runProperties.BoldComplexScript = new BoldComplexScript { Val = (OnOffValue)true };
                        }
                    }
                }
            }
        }

        #endregion

        #region TableCell

        public static void Default(this TableCell source, String text)
        {
            var properties = source.Insert<TableCellProperties>();

            if (1 == 1)
            {
                var verticalAlignment = new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center };

                properties.TableCellVerticalAlignment = verticalAlignment;
            }

            if (1 == 1)
            {
                // The right and left margins are each 1063 twentieths of a point.
                var margin = properties.Insert<TableCellMargin>();

                margin.Insert<RightMargin>();
                margin.Insert<LeftMargin>();

                foreach (TableWidthType width in margin)
                {
                    width.Type = TableWidthUnitValues.Dxa;

                    width.Width = "1063";
                }
            }

            var paragraph = source.Insert<Paragraph>();

            // Default(Paragraph) creates the Justification changed below; the justification is
            // centred and spacing set to zero after and between lines.
            paragraph.Default(text);

            if (1 == 1)
            {
                paragraph.ParagraphProperties.Justification.Val = JustificationValues.Center;

                var spacing = new SpacingBetweenLines { After = "0", Line = "0" };

                paragraph.ParagraphProperties.SpacingBetweenLines = spacing;
            }
        }

        public static void Default(this TableCell source, DataColumn rColumn, Object value)
        {
            var columnType = rColumn.DataType;

            var content = default(String);

            // A null value becomes an empty string; DBNull.Value is not null but its ToString also
            // yields an empty string.
            var isEmpty = value == null;

            if (isEmpty == true)
            {
                content = string.Empty;
            }
            else
            {
                content = value.ToString();
            }

            Default(source, content);

            var paragraph = default(Paragraph);

            if (1 == 1)
            {
                // The first paragraph, run and text are those just created by the call above, and
                // the content is written into that text.
                paragraph = source.Descendants<Paragraph>().First();
            }

            var run = paragraph.Descendants<Run>().First();

            var text = default(Text);

            if (1 == 1)
            {
                text = run.Descendants<Text>().First();
            }

            text.Text = content;
        }

        /// <summary>
        /// Adds a paragraph with no space after and places the image through AddInlineImage; id
        /// must be the relationship id given to AddImage, and for "rId5" the name passed is
        /// "0rId5/image".
        /// </summary>
        public static void DefaultImage(this TableCell source, String id, Int64 width, Int64 height)
        {
            var paragraph = default(Paragraph);

            paragraph = source.Insert<Paragraph>();

            paragraph.Insert<ParagraphProperties>();

            if (1 == 1)
            {
                var spacing = new SpacingBetweenLines { After = "0" };

                paragraph.ParagraphProperties.SpacingBetweenLines = spacing;
            }

            AddInlineImage(paragraph, String.Concat("0", id, "/image"), id, width, height);
        }

        #endregion

        #region Paragraph

        /// <summary>
        /// Places the image in an existing paragraph, with the same name pattern and EMU size as
        /// the cell variant.
        /// </summary>
        public static void DefaultImage(this Paragraph source, String id, Int64 width, Int64 height)
        {
            AddInlineImage(source, String.Concat("0", id, "/image"), id, width, height);
        }

        #endregion

        #region MainDocumentPart

        /// <summary>
        /// Source must be an OpenXmlPart; the bytes are copied to a buffer, the stream rewound, and
        /// a Bitmap decoded only to read pixel size and resolution.
        /// </summary>
        private static void WriteImage(this Object source, Object data, ref Int64 width, ref Int64 height)
        {
            var buffer = default(byte[]);
            var image = default(Bitmap);

            using (var memoryStream = new MemoryStream((byte[])data))
            {
                buffer = new byte[memoryStream.Length];

                if (1 == 1)
                {
                    memoryStream.Read(buffer, 0, buffer.Length);
                }

                memoryStream.Position = 0;

                image = new Bitmap(memoryStream);
            }

            // Pixels divided by dots per inch times 914400 EMUs per inch; 960 pixels at 96 DPI
            // give 10 inches, 9144000 EMUs.
            width = (Int64)(image.Width / image.HorizontalResolution * 914400f);
            height = (Int64)(image.Height / image.VerticalResolution * 914400f);

            using (var writer = new BinaryWriter(((OpenXmlPart)source).GetStream()))
            {
                if (1 == 1)
                {
                    // The original bytes are written into the part unchanged, not the decoded
                    // bitmap.
                    writer.Write(buffer);
                }

                writer.Flush();
            }
        }

        public static void AddImage(this MainDocumentPart source, String id, Byte[] data, out Int64 width, out Int64 height)
        {
            var emuWidth = 0L;
            var emuHeight = 0L;

            if (1 == 1)
            {
                // The image part is registered under the caller's id, which DefaultImage later
                // references.
                var imagePart = source.AddNewPart<ImagePart>("image/jpeg", id);

                WriteImage(imagePart, data, ref emuWidth, ref emuHeight);
            }

            width = emuWidth;
            height = emuHeight;
        }

        #endregion

        #region WordprocessingDocument

        #region Bookmark

        /// <summary>
        /// Finds the bookmark start with the given name and appends the values to its parent, after
        /// that parent's existing children rather than at the bookmark.
        /// </summary>
        public static void Bookmark(this WordprocessingDocument source, String name, params OpenXmlElement[] values)
        {
            var mainDocumentpart = source.MainDocumentPart;

            var exit = default(Boolean);

            var predicate = default(Func<BookmarkStart, Boolean>);
            var element = default(OpenXmlElement);
            if (1 == 1)
            {
                predicate = x => x.Name == name;
            }

            var body = mainDocumentpart.Document.Body;

            var bookmarkStarts = body.Descendants<BookmarkStart>();

            // SingleOrDefault throws if two bookmark starts share the name; no match returns
            // without changes.
            var bookmarkStart = bookmarkStarts.Where(predicate).SingleOrDefault();

            exit = bookmarkStart != null;
            if (exit == false)
            {
                return;
            }

            element = bookmarkStart.Parent;

            element.Append(values);
        }

        #endregion

        #endregion

        #region System

        #region Int32

        /// <summary>
        /// Converts a <see cref="Double"/> value to a <see cref="Int32"/>.
        /// </summary>
        /// <param name="source">The target <see cref="Double"/>.</param>
        /// <returns>The converted <see cref="Int32"/> value.</returns>
        public static Int32 Cm2Px(this Double source)
        {
            // Centimetres times 37.795275591, truncated toward zero: 2.0 cm gives 75.59, so 75.
            var value = source * 37.795275591;
            var result = default(Int32);

            if (1 == 1)
            {
                result = (Int32)value;
            }

            return result;
        }

        #endregion

        #region UInt32

        /// <summary>
        /// Converts a <see cref="Double"/> value to a <see cref="UInt32"/>.
        /// </summary>
        /// <param name="source">The target <see cref="Double"/>.</param>
        /// <returns>The converted <see cref="UInt32"/> value.</returns>
        public static UInt32 Cm2Pg(this Double source)
        {
            // Centimetres times 566.929, truncated: 2.5 cm gives 1417.32, so 1417; a negative
            // input has no defined unsigned result.
            var value = source * 566.929;
            var result = default(UInt32);

            if (1 == 1)
            {
                result = (UInt32)value;
            }

            return result;
        }

        /// <summary>
        /// Converts a <see cref="Double"/> value to a <see cref="UInt32"/>.
        /// </summary>
        /// <param name="source">The target <see cref="Double"/>.</param>
        /// <returns>The converted <see cref="UInt32"/> value.</returns>
        public static UInt32 Cm2Pt(this Double source)
        {
            // Centimetres times 28.346456693 points, truncated: 1.0 cm gives 28.
            var value = source * 28.346456693;
            var result = default(UInt32);

            if (1 == 1)
            {
                result = (UInt32)value;
            }

            return result;
        }

        #endregion

        #region MainDocument

        public static void RemoveHeaders(this MainDocumentPart source)
        {
            var flags = false;

            if (1 == 1)
            {
                // Without header parts the method returns early and the document is not saved.
                flags = source.HeaderParts.Count() > 0;

                if (flags == false)
                {
                    return;
                }
            }

            source.DeleteParts(source.HeaderParts);

            var document = (Document)source.Document;

            // ToList snapshots the references so that removing them does not change the sequence
            // being looped over.
            var list = document.Descendants<HeaderReference>().ToList();

            foreach (var e in list)
            {
                e.Remove();
            }

            document.Save();
        }
        #endregion

        #endregion

    }
}
