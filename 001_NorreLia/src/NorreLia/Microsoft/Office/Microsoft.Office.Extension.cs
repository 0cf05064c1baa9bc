/*
 * Writes a sequence of DataTables into one Word document that is built in memory and then saved to
 * the given path. For each table it adds a bold title paragraph from the table name, then a table
 * with a header row of column names and one row for each data row. Two empty paragraphs separate
 * one table from the next. Page setup and the footer are applied once to the whole body after all
 * tables are added. The package is closed before its bytes are copied out, so the written file
 * holds the finished document.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using NorreLia.Data;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DocumentFormat.OpenXml;

namespace NorreLia.Microsoft.Office
{
    public static class Extension
    {
        public static void ToWord(this IEnumerable<DataTable> source, string path)
        {
            var stream = new MemoryStream();
            var word = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document);

            word.Initialize();

            var mainDocumentPart = word.MainDocumentPart;
            var body = mainDocumentPart.Document.Body;

            // The source is enumerated once by Count and again by ElementAt for each index, so it
            // must yield the same tables in the same order every time.
            var count = source.Count();
            for (var i = 0; i < count; i++)
            {
                var dataTable = source.ElementAt(i);
                var name = dataTable.TableName;

                #region title row
                {
                    var row1 = body.Insert<Paragraph>();
                    row1.Default(name);

                    // Relies on Default(name) having produced at least one Run that carries
                    // RunProperties; only the first run gets the bold complex-script flag.
                    var isBold = row1.ChildElements.First<Run>().RunProperties;
                    isBold.BoldComplexScript = new BoldComplexScript() { Val = true };
                }
                #endregion

                #region data rows

                var table1 = body.Insert<Table>();
                table1.Default();

                var rows = dataTable.Rows;
                var columns = dataTable.Columns;

                #region header row
                {
                    var row1 = table1.Insert<TableRow>();
                    row1.Default();

                    foreach (DataColumn columnItem in columns)
                    {
                        var cell1 = row1.Insert<TableCell>();
                        cell1.Default(columnItem.ColumnName);
                    }

                    // Called only after every column-name cell is in the row.
                    row1.Header();
                }
                #endregion

                for (var rowIndex = 0; rowIndex < rows.Count; rowIndex++)
                {
                    var rowItem = rows[rowIndex];

                    var row1 = table1.Insert<TableRow>();
                    row1.Default();

                    foreach (DataColumn columnItem in columns)
                    {
                        var cell1 = row1.Insert<TableCell>();
                        // Each cell gets its column along with the row's value, which is looked up
                        // by column name.
                        cell1.Default(columnItem, rowItem[columnItem.ColumnName]);
                    }
                }

                #endregion

                // Empty paragraphs go only between tables: three tables get two pairs, and nothing
                // follows the last table.
                if (i < count - 1)
                {
                    body.Insert<Paragraph>().Default(string.Empty);
                    body.Insert<Paragraph>().Default(string.Empty);
                }
            }

            body.PageSetup(PaperSize.A4);
            body.Footer();
            // Closing saves the package into the memory stream, so reading the bytes before this
            // would give an incomplete document.
            word.Close();

            var bytes = stream.ToArray();
            NorreLia.IO.File.Write(path, bytes);
            stream.Dispose();
        }
    }
}
