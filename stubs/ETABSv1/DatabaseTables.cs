// Stand-in for the CSI analysis program's API (namespace ETABSv1): its database tables, answered
// from the tables of the file the model opened (TableFile). Values come as the file holds them;
// the present units are kept by the model but convert nothing. Calls return 0 when done, 1 when
// the table (or a field asked for) is not in the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ETABSv1
{
    public partial class cDatabaseTables
    {
        private readonly cSapModel _model;

        internal cDatabaseTables(cSapModel model)
        {
            _model = model;
        }

        public string[] LoadPatternsSelectedForDisplay { get; private set; } = new string[0];

        public string[] LoadCasesSelectedForDisplay { get; private set; } = new string[0];

        public string[] LoadCombinationsSelectedForDisplay { get; private set; } = new string[0];

        public int SetLoadPatternsSelectedForDisplay(ref string[] loadPatternList)
        {
            LoadPatternsSelectedForDisplay = loadPatternList ?? new string[0];
            return 0;
        }

        public int SetLoadCasesSelectedForDisplay(ref string[] loadCaseList)
        {
            LoadCasesSelectedForDisplay = loadCaseList ?? new string[0];
            return 0;
        }

        public int SetLoadCombinationsSelectedForDisplay(ref string[] loadCombinationList)
        {
            LoadCombinationsSelectedForDisplay = loadCombinationList ?? new string[0];
            return 0;
        }

        /// <summary>The tables of the file; the key is the name. Nothing is imported back, so import type 0.</summary>
        public int GetAvailableTables(ref int numberTables, ref string[] tableKey, ref string[] tableName, ref int[] importType)
        {
            List<TableFile.Table> tables = _model.Tables.Tables;
            numberTables = tables.Count;
            tableKey = tables.Select(t => t.Name).ToArray();
            tableName = tables.Select(t => t.Name).ToArray();
            importType = new int[numberTables];
            return 0;
        }

        public int GetAllFieldsInTable(string tableKey, ref int tableVersion, ref int numberFields, ref string[] fieldKey,
            ref string[] fieldName, ref string[] description, ref string[] unitsString, ref bool[] isImportable)
        {
            TableFile.Table table = _model.Tables.Find(tableKey);
            if (table == null)
            {
                return 1;
            }
            tableVersion = 1;
            numberFields = table.Fields.Length;
            fieldKey = (string[])table.Fields.Clone();
            fieldName = (string[])table.Fields.Clone();
            description = new string[numberFields];
            unitsString = new string[numberFields];
            isImportable = new bool[numberFields];
            return 0;
        }

        /// <summary>The records one after the other in one array, holding the fields asked for (all when the list is empty or null).</summary>
        public int GetTableForDisplayArray(string tableKey, ref string[] fieldKeyList, string groupName, ref int tableVersion,
            ref string[] fieldsKeysIncluded, ref int numberRecords, ref string[] tableData)
        {
            TableFile.Table table;
            int[] columns;
            if (!Select(tableKey, fieldKeyList, groupName, out table, out columns))
            {
                return 1;
            }
            tableVersion = 1;
            fieldsKeysIncluded = columns.Select(c => table.Fields[c]).ToArray();
            numberRecords = table.Rows.Count;
            tableData = table.Rows.SelectMany(row => columns.Select(c => row[c])).ToArray();
            return 0;
        }

        /// <summary>A header line of the fields, then one line for each record, lines ended by CR LF.</summary>
        public int GetTableForDisplayCSVString(string tableKey, ref string[] fieldKeyList, string groupName, ref int tableVersion,
            ref string csvString, string sepChar = ",")
        {
            TableFile.Table table;
            int[] columns;
            if (!Select(tableKey, fieldKeyList, groupName, out table, out columns))
            {
                return 1;
            }
            tableVersion = 1;
            csvString = string.Concat(Lines(table, columns, sepChar).Select(line => line + "\r\n"));
            return 0;
        }

        /// <summary>As GetTableForDisplayCSVString, written to the file given.</summary>
        public int GetTableForDisplayCSVFile(string tableKey, ref string[] fieldKeyList, string groupName, ref int tableVersion,
            string csvFilePath, string sepChar = ",")
        {
            TableFile.Table table;
            int[] columns;
            if (!Select(tableKey, fieldKeyList, groupName, out table, out columns))
            {
                return 1;
            }
            tableVersion = 1;
            try
            {
                File.WriteAllLines(csvFilePath, Lines(table, columns, sepChar));
            }
            catch (Exception)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The table and the indices of the fields asked for. The file has no groups, so only the
        /// whole model ("" or "All") can be asked for.
        /// </summary>
        private bool Select(string tableKey, string[] fieldKeyList, string groupName, out TableFile.Table table, out int[] columns)
        {
            columns = null;
            table = _model.Tables.Find(tableKey);
            if (table == null || !(string.IsNullOrEmpty(groupName) || groupName == "All"))
            {
                return false;
            }
            string[] fields = table.Fields;
            if (fieldKeyList == null || fieldKeyList.Length == 0 || fieldKeyList.All(string.IsNullOrEmpty))
            {
                columns = Enumerable.Range(0, fields.Length).ToArray();
                return true;
            }
            columns = fieldKeyList.Select(key => Array.IndexOf(fields, key)).ToArray();
            return columns.All(c => c >= 0);
        }

        private static IEnumerable<string> Lines(TableFile.Table table, int[] columns, string sepChar)
        {
            yield return string.Join(sepChar, columns.Select(c => table.Fields[c]));
            foreach (string[] row in table.Rows)
            {
                yield return string.Join(sepChar, columns.Select(c => row[c]));
            }
        }
    }
}
