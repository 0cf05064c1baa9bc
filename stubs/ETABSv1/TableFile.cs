// Stand-in for the CSI analysis program's API (namespace ETABSv1): the model file it opens.
// A plain text file of tables, in place of the program's own model file:
//   TABLE: Story Definitions
//   Story,Height,Elevation
//   Story2,300,600
//   Story1,300,300
//   (blank line)
//   TABLE: ...
// A "TABLE:" line names a table (quotes around the name are dropped), the next line holds its
// field names, comma-separated, and each line after it is a row, up to a blank line or the next
// "TABLE:". Field names serve as the field keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ETABSv1
{
    internal class TableFile
    {
        internal class Table
        {
            public string Name;
            public string[] Fields;
            public List<string[]> Rows = new List<string[]>();
        }

        public List<Table> Tables { get; } = new List<Table>();

        public Table Find(string name)
        {
            return Tables.Find(t => t.Name == name);
        }

        /// <summary>False when the file is missing or holds no table.</summary>
        public bool Read(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            Table table = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("TABLE:", StringComparison.OrdinalIgnoreCase))
                {
                    table = new Table { Name = line.Substring(6).Trim().Trim('"') };
                    Tables.Add(table);
                }
                else if (line.Length == 0)
                {
                    table = null;
                }
                else if (table == null)
                {
                    continue;
                }
                else if (table.Fields == null)
                {
                    table.Fields = Split(line);
                }
                else
                {
                    string[] values = Split(line);
                    // A short row is filled out with empty values; a long one is cut to the fields.
                    Array.Resize(ref values, table.Fields.Length);
                    table.Rows.Add(values.Select(v => v ?? "").ToArray());
                }
            }
            Tables.RemoveAll(t => t.Fields == null);
            return Tables.Count > 0;
        }

        private static string[] Split(string line)
        {
            return line.Split(',').Select(v => v.Trim()).ToArray();
        }
    }
}
