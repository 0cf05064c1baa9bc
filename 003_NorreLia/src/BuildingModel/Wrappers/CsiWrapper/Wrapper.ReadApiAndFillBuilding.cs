/*
 * Reads ETABS database tables through the ETABS API into each TableData entry of TableLevels, then
 * builds the Building model from those tables or from an E2k source. ReadApi either attaches to a
 * running ETABS instance or starts one, selects every load pattern, case and combination for
 * display, and stores each available table's rows as a string-typed DataTable. It uses one of
 * three transfer formats: a flat array, a CSV file read back through an OLE DB text driver, or a
 * '$'-delimited string. CompareAccessAndApi and PrintApiTable reuse the same table lookup to write
 * column-name and full-table text reports. FillBuilding, FillModelingByAccess, FillModelingByE2k
 * and FillFoundation call the individual fill methods in a fixed order, and SortEveryList orders
 * the finished lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BuildingModel.Structure;
using ETABSv1;
using Microsoft.Win32;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        #region Api Reading

        /// <summary>
        /// Connects to ETABS, optionally opens the model at path, and fills table.Data for every
        /// table whose level is not NotNeededIgnore and whose title ETABS reports as available. On
        /// failure while creating the helper or connecting, it returns early with _sapModel left
        /// null. After a successful connection, _sapModel holds the model even if no tables are
        /// read. When currentInstance is true, path and etabsExePath are not used. When closeEtabs
        /// is true, ETABS is closed at the end.
        /// </summary>
        private void ReadApi(string path, bool currentInstance, bool changeUnits, eApiReadingFormat readingFormat, eUnits dispalyUnits, eForce forceModelUnit, eLength lengthModelUnit, eTemperature tempModelUnit, bool closeEtabs, string etabsExePath = "")
        {
            // _sapModel is cleared first, so an early return below leaves no model from an earlier
            // read behind.
            _sapModel = null;
            // Source is set before any connection attempt and stays EtabsAfter2018 even when the
            // read fails. FillModelingByAccess tests this value later.
            Source = eSource.EtabsAfter2018;

            cOAPI etabsObject = null;
            int r = 0;
            cHelper helper;

            try
            {
                // If the helper cannot be created, the method returns with nothing read.
                helper = new Helper();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                if (currentInstance)
                {
                    // Attaches to an ETABS instance that is already running, so the model open in
                    // it is the one read.
                    etabsObject = helper.GetObject("CSI.ETABS.API.ETABSObject");
                }
                else
                {
                    // With no explicit executable path, the install path comes from the 64-bit
                    // local machine registry.
                    if (string.IsNullOrWhiteSpace(etabsExePath))
                    {
                        string keyPath = "SOFTWARE\\Computers and Structures, Inc.\\ETABS";
                        RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        RegistryKey etabsKey = baseKey.OpenSubKey(keyPath, false);
                        // Version subkeys are tried in this order, and the first one that exists
                        // wins. For example, if only "2018" exists, the first three are skipped.
                        // If the ETABS key itself is missing, the OpenSubKey call below throws,
                        // and the catch returns.
                        var versions = new string[] { "19", "2019", "18", "2018" };
                        foreach (string version in versions)
                        {
                            RegistryKey versionKey = etabsKey.OpenSubKey(version);
                            if (versionKey == null)
                            {
                                continue;
                            }

                            string installPath = Convert.ToString(versionKey.GetValue("Install Path"));
                            // Install Path is joined to "ETABS.exe" by plain concatenation, so the
                            // stored value must already end with a directory separator.
                            etabsExePath = installPath + "ETABS.exe";
                            break;
                        }
                    }

                    etabsObject = helper.CreateObject(etabsExePath);
                }

                // This call is inside the try, so a connection that fails on first use also ends
                // the read through the catch below.
                etabsObject.GetOAPIVersionNumber();
                if (!currentInstance)
                {
                    // Only an instance created here is started. An attached instance is already
                    // running.
                    etabsObject.ApplicationStart();
                }
            }
            catch (Exception)
            {
                return;
            }

            cSapModel sapModel = etabsObject.SapModel;
            _sapModel = sapModel;
            if (!currentInstance)
            {
                // A new instance starts empty, so the model file is opened here. An attached
                // instance keeps its current model.
                r = sapModel.File.OpenFile(path);
            }

            int caseCount = 0;
            string[] caseNames = null;
            int[] caseStatus = null;
            r = sapModel.Analyze.GetCaseStatus(ref caseCount, ref caseNames, ref caseStatus);

            if (changeUnits)
            {
                // Both calls set the present units. SetPresentUnits_2, with separate force, length
                // and temperature units, runs last.
                sapModel.SetPresentUnits(dispalyUnits);
                sapModel.SetPresentUnits_2(forceModelUnit, lengthModelUnit, tempModelUnit);
            }

            int nameCount = 0;
            string[] names = null;
            // Each name list is passed to the matching display selection, so the display tables
            // cover every pattern, case and combination. The nameCount and names variables are
            // reused for all three lists.
            r = sapModel.LoadPatterns.GetNameList(ref nameCount, ref names);
            r = sapModel.DatabaseTables.SetLoadPatternsSelectedForDisplay(ref names);
            r = sapModel.LoadCases.GetNameList(ref nameCount, ref names);
            r = sapModel.DatabaseTables.SetLoadCasesSelectedForDisplay(ref names);
            r = sapModel.RespCombo.GetNameList(ref nameCount, ref names);
            r = sapModel.DatabaseTables.SetLoadCombinationsSelectedForDisplay(ref names);

            int tableCount = 0;
            string[] tableKeys = null;
            string[] tableNames = null;
            int[] importTypes = null;
            // tableNames is the list of titles ETABS can supply now. The loop below checks each
            // TableData title against it.
            r = sapModel.DatabaseTables.GetAvailableTables(ref tableCount, ref tableKeys, ref tableNames, ref importTypes);
            // With no available tables there is nothing to read, so the method returns without
            // closing ETABS even if closeEtabs is set.
            if (tableCount == 0)
            {
                return;
            }

            string csvString = "";
            string[] fieldKeyList = null;
            int tableVersion = 0;
            string[] fieldsKeysIncluded = null;
            int numberRecords = 0;
            string[] tableData = null;
            int fieldCount = 0;
            string[] fieldKeys = null;
            string[] fieldNames = null;
            string[] descriptions = null;
            string[] unitsStrings = null;
            bool[] isImportable = null;

            // apiWatch times the API table calls. tableWatch times the DataTable building, which
            // only the Array format does.
            var apiWatch = new Stopwatch();
            var tableWatch = new Stopwatch();

            // The CSV export goes to this file in the user's temporary directory. The OLE DB text
            // driver below treats its directory as the data source and its file name as the table name.
            string csvFilePath = Path.Combine(Path.GetTempPath(), "csvsample.csv");
            string csvDirectory = Path.GetDirectoryName(csvFilePath);
            string csvFileName = Path.GetFileName(csvFilePath);
            var database = new MyDatabase.Database();
            // Only the CsvFile format needs the OLE DB connection. The Text provider with HDR=Yes
            // reads the CSV's first line as column names.
            if (readingFormat == eApiReadingFormat.CsvFile)
            {
                database.InitializeOleDB_ByConnectionString("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + csvDirectory + ";Extended Properties=\"Text;HDR=Yes\"");
            }

            foreach (KeyValuePair<eTable, eTableLevel> tableLevel in TableLevels)
            {
                // Tables marked NotNeededIgnore are never requested from ETABS.
                if (tableLevel.Value == eTableLevel.NotNeededIgnore)
                {
                    continue;
                }

                TableData table = GetTable(tableLevel.Key);
                // A TableData can list several titles for the same table. Each title that ETABS
                // reports as available is read, and there is no break. If more than one title is
                // available, the last successful read is what table.Data holds, and
                // TablesFound.Add runs once for each such title.
                for (int t = 0; t < table.Titles.Length; t++)
                {
                    if (!tableNames.Contains(table.Titles[t]))
                    {
                        continue;
                    }

                    apiWatch.Start();
                    try
                    {
                        if (readingFormat == eApiReadingFormat.Array)
                        {
                            // Array format returns every cell as a string in one flat array, row
                            // after row, together with the field keys in column order
                            // (fieldsKeysIncluded).
                            r = sapModel.DatabaseTables.GetTableForDisplayArray(table.Titles[t], ref fieldKeyList, "", ref tableVersion, ref fieldsKeysIncluded, ref numberRecords, ref tableData);
                        }
                        else if (readingFormat == eApiReadingFormat.CsvFile)
                        {
                            // CsvFile format writes the table to csvFilePath, which is overwritten
                            // for every table. That is why each table is read back at once below.
                            r = sapModel.DatabaseTables.GetTableForDisplayCSVFile(table.Titles[t], ref fieldKeyList, "", ref tableVersion, csvFilePath, ",");
                        }
                        else if (readingFormat == eApiReadingFormat.CsvString)
                        {
                            // CsvString format uses '$' as the separator, and the parsing further
                            // down splits on that same character.
                            r = sapModel.DatabaseTables.GetTableForDisplayCSVString(table.Titles[t], ref fieldKeyList, "", ref tableVersion, ref csvString, "$");
                        }
                    }
                    catch (Exception)
                    {
                        // A table whose API call throws is skipped, and the next title is tried.
                        continue;
                    }

                    // A non-zero return code from the API means the table was not delivered, so it
                    // is skipped.
                    if (r != 0)
                    {
                        continue;
                    }

                    if (readingFormat == eApiReadingFormat.Array)
                    {
                        // Array format needs the field definitions to turn the field keys into
                        // readable column names.
                        r = sapModel.DatabaseTables.GetAllFieldsInTable(table.Titles[t], ref tableVersion, ref fieldCount, ref fieldKeys, ref fieldNames, ref descriptions, ref unitsStrings, ref isImportable);
                        if (r != 0)
                        {
                            continue;
                        }
                    }

                    apiWatch.Stop();
                    // The key is recorded only after the table data arrived without an error.
                    TablesFound.Add(tableLevel.Key);

                    if (readingFormat == eApiReadingFormat.Array)
                    {
                        tableWatch.Start();
                        var dataTable = new DataTable();
                        // Columns follow the order of fieldsKeysIncluded. Each key is looked up in
                        // fieldKeys, and the name at the same index becomes the column name. A key
                        // with no match adds no column.
                        foreach (string fieldKey in fieldsKeysIncluded)
                        {
                            for (int f = 0; f < fieldKeys.Length; f++)
                            {
                                if (fieldKey == fieldKeys[f])
                                {
                                    string columnName = fieldNames[f];
                                    dataTable.Columns.Add(columnName, typeof(string));
                                    break;
                                }
                            }
                        }

                        int columnCount = fieldsKeysIncluded.Length;
                        var row = new string[columnCount];
                        // The flat array is cut into rows of columnCount cells. For example, 3
                        // fields and 6 strings give two rows: cells 0–2 and cells 3–5.
                        for (int j = 0; j < tableData.Length; j += columnCount)
                        {
                            for (int k = 0; k < columnCount; k++)
                            {
                                row[k] = tableData[j + k];
                            }
                            // The row buffer can be reused, because Rows.Add copies its values
                            // into a new DataRow.
                            dataTable.Rows.Add(row);
                        }
                        tableWatch.Stop();

                        Debug.WriteLine(table.Titles[0] + ": " + dataTable.Columns.Count.ToString() + " " + dataTable.Rows.Count.ToString());
                        // The table keeps its own data, so later fill methods read it through
                        // GetTable.
                        table.Data = dataTable;
                    }
                    else if (readingFormat == eApiReadingFormat.CsvFile)
                    {
                        // The CSV file's name serves as the table name in the SQL text. The driver
                        // resolves it inside the Data Source directory set above.
                        table.Data = database.Read("SELECT * FROM [" + csvFileName + "]", 1000);
                    }
                    else if (readingFormat == eApiReadingFormat.CsvString)
                    {
                        var dataTable = new DataTable();
                        // Lines are split on CRLF, and empty lines are dropped. The first
                        // remaining line holds the column headers.
                        string[] lines = csvString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        for (int l = 0; l < lines.Length; l++)
                        {
                            string[] values = lines[l].Split('$');
                            // For example, "Story$Height\r\nL1$3" gives columns Story and Height
                            // and one row {"L1", "3"}.
                            if (l == 0)
                            {
                                foreach (string value in values)
                                {
                                    dataTable.Columns.Add(value, typeof(string));
                                }
                            }
                            else
                            {
                                // Rows.Add takes the split values in column order. A line with
                                // more values than there are header columns throws
                                // ArgumentException.
                                dataTable.Rows.Add(values);
                            }
                        }
                        table.Data = dataTable;
                    }

                    // A full collection runs after each table, before the next table's data is
                    // requested.
                    GC.Collect();
                }
            }

            if (closeEtabs)
            {
                // false is passed as the save flag, so ETABS closes without saving the model.
                etabsObject.ApplicationExit(false);
            }

            // The timings are written to the console. apiWatch covers the API calls and the
            // reading of field definitions. tableWatch covers only Array-format DataTable
            // building.
            Console.WriteLine("Api Read : " + apiWatch.ElapsedMilliseconds.ToString());
            Console.WriteLine("DT Create: " + tableWatch.ElapsedMilliseconds.ToString());
        }

        #endregion
        #region Table Modifications

        public void TableModifications(double areaPerLengthFactor)
        {
            DataTable table = GetTable(eTable.ShearwallPierSummary).Data;
            DataColumn column = table.Columns["Shear Rebar"];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                object value = table.Rows[i][column];
                double modified = Convert.ToDouble(value) * areaPerLengthFactor;
                table.Rows[i][column] = Convert.ToString(modified);
            }
        }

        #endregion
        #region Compare Access And Api

        /// <summary>
        /// Writes a text report that lists, for each needed table, the column names from an Access
        /// database next to those from the ETABS API. It attaches to the ETABS instance that is
        /// already running and does not open a model. Only the first title of each table that
        /// exists in the Access file is reported. The report is written to a fixed file path.
        /// </summary>
        public void CompareAccessAndApi(string path)
        {
            var database = new MyDatabase.Database();
            database.InitializeOleDB(path, "");
            database.OpenDatabase();

            var accessTables = new List<string>();
            var restrictions = new string[4];
            // Index 3 of the OLE DB table schema restrictions is TABLE_TYPE. Setting it to "Table"
            // lists only user tables, not views or system tables.
            restrictions[3] = "Table";
            DataTable schema = database.OledbConnection.GetSchema("Tables", restrictions);
            for (int i = 0; i < schema.Rows.Count; i++)
            {
                accessTables.Add(Convert.ToString(schema.Rows[i]["TABLE_NAME"]));
            }

            Source = eSource.EtabsAfter2018;
            cOAPI etabsObject = null;
            int r = 0;
            cHelper helper;

            try
            {
                helper = new Helper();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // This method only attaches to an existing instance. With no ETABS running, the
                // call throws, and the method returns before the database is closed.
                etabsObject = helper.GetObject("CSI.ETABS.API.ETABSObject");
            }
            catch (Exception)
            {
                return;
            }

            cSapModel sapModel = etabsObject.SapModel;

            int tableCount = 0;
            string[] tableKeys = null;
            string[] tableNames = null;
            int[] importTypes = null;
            // The available titles are fetched, but the loop below filters titles by the Access
            // table list instead.
            r = sapModel.DatabaseTables.GetAvailableTables(ref tableCount, ref tableKeys, ref tableNames, ref importTypes);
            if (tableCount == 0)
            {
                return;
            }

            string[] fieldKeyList = null;
            int tableVersion = 0;
            string[] fieldsKeysIncluded = null;
            int numberRecords = 0;
            string[] tableData = null;
            int fieldCount = 0;
            string[] fieldKeys = null;
            string[] fieldNames = null;
            string[] descriptions = null;
            string[] unitsStrings = null;
            bool[] isImportable = null;
            var lines = new List<string>();

            foreach (KeyValuePair<eTable, eTableLevel> tableLevel in TableLevels)
            {
                if (tableLevel.Value == eTableLevel.NotNeededIgnore)
                {
                    continue;
                }

                TableData table = GetTable(tableLevel.Key);
                for (int t = 0; t < table.Titles.Length; t++)
                {
                    // Titles missing from the Access file are skipped. A title missing from ETABS
                    // fails at the API call further down.
                    if (!accessTables.Contains(table.Titles[t]))
                    {
                        continue;
                    }

                    // The key is recorded as soon as the Access table exists, before the API read
                    // is known to succeed.
                    TablesFound.Add(tableLevel.Key);

                    DataTable accessTable;
                    // Without a JoinTitle, the whole table is selected through the query builder.
                    // With one, the SQL below joins the second table on OnColumnFirst =
                    // OnColumnSecond, so both tables' columns appear in the Access result.
                    if (string.IsNullOrWhiteSpace(table.JoinTitle))
                    {
                        database.Query = new CodeEngine.Framework.QueryBuilder.SelectQueryBuilder();
                        database.Query.SelectFromTable("[" + table.Titles[t] + "]");
                        database.Query.SelectAllColumns();
                        accessTable = database.Read(1000);
                    }
                    else
                    {
                        string query = "SELECT * FROM [" + table.Titles[t] + "] INNER JOIN [" + table.JoinTitle + "] ON [" + table.Titles[t] + "].[" + table.OnColumnFirst + "] = [" + table.JoinTitle + "].[" + table.OnColumnSecond + "]";
                        accessTable = database.Read(query, 1000);
                    }

                    // If the API does not return this title, the loop continues with the next
                    // title, and nothing is written for this one.
                    r = sapModel.DatabaseTables.GetTableForDisplayArray(table.Titles[t], ref fieldKeyList, "", ref tableVersion, ref fieldsKeysIncluded, ref numberRecords, ref tableData);
                    if (r != 0)
                    {
                        continue;
                    }

                    r = sapModel.DatabaseTables.GetAllFieldsInTable(table.Titles[t], ref tableVersion, ref fieldCount, ref fieldKeys, ref fieldNames, ref descriptions, ref unitsStrings, ref isImportable);
                    if (r != 0)
                    {
                        continue;
                    }

                    // Only the columns are built, using the same key-to-name matching as ReadApi.
                    // The rows are not needed to compare names.
                    var apiTable = new DataTable();
                    foreach (string fieldKey in fieldsKeysIncluded)
                    {
                        for (int f = 0; f < fieldKeys.Length; f++)
                        {
                            if (fieldKey == fieldKeys[f])
                            {
                                string columnName = fieldNames[f];
                                apiTable.Columns.Add(columnName, typeof(string));
                                break;
                            }
                        }
                    }

                    string line = "";
                    lines.Add(table.Titles[t]);
                    for (int c = 0; c < accessTable.Columns.Count; c++)
                    {
                        // Names are padded to 20 characters so that the Access and API lines can
                        // be compared column by column. Names longer than 20 characters are not
                        // cut.
                        line = line + accessTable.Columns[c].ColumnName.PadRight(20) + " * ";
                    }
                    lines.Add("Access: " + line);

                    line = "";
                    for (int c = 0; c < apiTable.Columns.Count; c++)
                    {
                        line = line + apiTable.Columns[c].ColumnName.PadRight(20) + " * ";
                    }
                    lines.Add("Api   : " + line);
                    lines.Add(" ");
                    // After one title is reported, the remaining titles of this table are not
                    // checked.
                    break;
                }
            }

            database.CloseDatabase();
            File.WriteAllLines("D:\\compare access and api.txt", lines);
        }

        #endregion
        #region Print Api Table

        /// <summary>
        /// Starts a new ETABS instance, opens the model at path, runs concrete design if no design
        /// results are available, and writes each requested table as fixed-width text to pathText.
        /// The file is then opened with the program associated with it. For each table, only the
        /// first title that ETABS reports as available is printed.
        /// </summary>
        public void PrintApiTable(string path, string pathText, params eTable[] tables)
        {
            Source = eSource.EtabsAfter2018;
            cOAPI etabsObject = null;
            int r = 0;
            cHelper helper;

            try
            {
                helper = new Helper();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // A new instance is created from its registered ProgID rather than an executable
                // path, and is then started. Any failure here ends the method.
                etabsObject = helper.CreateObjectProgID("CSI.ETABS.API.ETABSObject");
                etabsObject.GetOAPIVersionNumber();
                etabsObject.ApplicationStart();
            }
            catch (Exception)
            {
                return;
            }

            cSapModel sapModel = etabsObject.SapModel;
            r = sapModel.File.OpenFile(path);

            int caseCount = 0;
            string[] caseNames = null;
            int[] caseStatus = null;
            r = sapModel.Analyze.GetCaseStatus(ref caseCount, ref caseNames, ref caseStatus);

            // Design results are produced first, so that tables built from concrete design output
            // hold data.
            if (!sapModel.DesignConcrete.GetResultsAvailable())
            {
                r = sapModel.DesignConcrete.StartDesign();
            }

            int tableCount = 0;
            string[] tableKeys = null;
            string[] tableNames = null;
            int[] importTypes = null;
            r = sapModel.DatabaseTables.GetAvailableTables(ref tableCount, ref tableKeys, ref tableNames, ref importTypes);
            if (tableCount == 0)
            {
                return;
            }

            string[] fieldKeyList = null;
            int tableVersion = 0;
            string[] fieldsKeysIncluded = null;
            int numberRecords = 0;
            string[] tableData = null;
            int fieldCount = 0;
            string[] fieldKeys = null;
            string[] fieldNames = null;
            string[] descriptions = null;
            string[] unitsStrings = null;
            bool[] isImportable = null;
            var lines = new List<string>();

            foreach (eTable tableType in tables)
            {
                TableData table = GetTable(tableType);
                for (int t = 0; t < table.Titles.Length; t++)
                {
                    // Unlike CompareAccessAndApi, titles are filtered by the list of tables ETABS
                    // reports as available.
                    if (!tableNames.Contains(table.Titles[t]))
                    {
                        continue;
                    }

                    // The title line is added before the data is requested, so a table that fails
                    // below still leaves its title in the output.
                    lines.Add(table.Titles[t]);
                    r = sapModel.DatabaseTables.GetTableForDisplayArray(table.Titles[t], ref fieldKeyList, "", ref tableVersion, ref fieldsKeysIncluded, ref numberRecords, ref tableData);
                    r = sapModel.DatabaseTables.GetAllFieldsInTable(table.Titles[t], ref tableVersion, ref fieldCount, ref fieldKeys, ref fieldNames, ref descriptions, ref unitsStrings, ref isImportable);
                    if (r != 0)
                    {
                        continue;
                    }

                    string line = "";
                    // The header holds the field names in the same order as the data cells, each
                    // padded to 20 characters and followed by " | ".
                    foreach (string fieldKey in fieldsKeysIncluded)
                    {
                        for (int f = 0; f < fieldKeys.Length; f++)
                        {
                            if (fieldKey == fieldKeys[f])
                            {
                                string columnName = fieldNames[f];
                                line = line + columnName.PadRight(20) + " | ";
                                break;
                            }
                        }
                    }
                    lines.Add(line);

                    int columnCount = fieldsKeysIncluded.Length;
                    // The flat array is read in steps of the field count, so each output line is
                    // one table row.
                    for (int j = 0; j < tableData.Length; j += columnCount)
                    {
                        line = "";
                        for (int k = 0; k < columnCount; k++)
                        {
                            // Null cells are printed as "<NULL>", which keeps the columns aligned
                            // and separates them from empty strings.
                            if (tableData[j + k] == null)
                            {
                                line = line + "<NULL>".PadRight(20) + " | ";
                            }
                            else
                            {
                                line = line + tableData[j + k].PadRight(20) + " | ";
                            }
                        }
                        lines.Add(line);
                    }

                    lines.Add(" ");
                    // Only the first available title of each requested table is printed.
                    break;
                }
            }

            File.WriteAllLines(pathText, lines);
            // The text file is opened with the program associated with its file type.
            Process.Start(pathText);
        }

        #endregion
        #region Fill Building

        private void DisplayElapsedTime()
        {
        }

        /// <summary>
        /// Fills the Building model, first from the chosen modeling source and then from the
        /// analysis and design result tables, in this fixed order. _sw is started here and never
        /// stopped in this method. If modelingSource is neither AccessOrApi nor E2k, no modeling
        /// fill runs, and only the result fills follow.
        /// </summary>
        public void FillBuilding(eModelingSource modelingSource)
        {
            _sw.Start();
            if (modelingSource == eModelingSource.AccessOrApi)
            {
                FillModelingByAccess();
            }
            else if (modelingSource == eModelingSource.E2k)
            {
                FillModelingByE2k();
            }

            FillJointDisplacements();
            DisplayElapsedTime();
            FillJointDrifts();
            DisplayElapsedTime();
            FillBaseReactions();
            DisplayElapsedTime();
            FillJointReactions();
            DisplayElapsedTime();
            FillBeamForces();
            DisplayElapsedTime();
            FillColumnForces();
            DisplayElapsedTime();
            FillPierForces();
            DisplayElapsedTime();
            FillCenterOfMassAndRigidity();
            DisplayElapsedTime();
            FillDiaphragmCenterofMassDisplacements();
            DisplayElapsedTime();
            FillStoryMaxAvgDrifts();
            DisplayElapsedTime();
            FillStoryForces();
            DisplayElapsedTime();
            FillStoryStiffness();
            DisplayElapsedTime();
            FillBeamDesignForces();
            DisplayElapsedTime();
            FillColumnDesignForces();
            DisplayElapsedTime();
            FillConcreteColumnSummary();
            DisplayElapsedTime();
            FillConcreteBeamSummary();
            DisplayElapsedTime();
            FillConcreteJointSummary();
            DisplayElapsedTime();
            FillShearWallPierSummary();
            DisplayElapsedTime();
            FillShearwallSpandrelSummary();
            DisplayElapsedTime();
        }

        /// <summary>
        /// Sorts the top-level model lists, each story's element lists, and the stations of every
        /// beam and column. Sort uses the default comparer of each element type, so each of these
        /// types must implement IComparable, or List.Sort throws InvalidOperationException.
        /// </summary>
        public void SortEveryList()
        {
            Building.Materials.Sort();
            Building.LoadPatterns.Sort();
            Building.LoadCases.Sort();
            Building.LoadCombinations.Sort();
            Building.FrameSections.Sort();
            Building.AreaSections.Sort();
            Building.Stories.Sort();
            foreach (Story story in Building.Stories)
            {
                story.Nodes.Sort();
                story.Beams.Sort();
                story.Columns.Sort();
                story.Braces.Sort();
                story.NullElements.Sort();
                story.Floors.Sort();
                story.Walls.Sort();
                story.Openings.Sort();
                foreach (Beam beam in story.Beams)
                {
                    beam.Stations.Sort();
                }
                foreach (Column column in story.Columns)
                {
                    column.Stations.Sort();
                }
            }
        }

        /// <summary>
        /// Builds the model from tables read through Access or the API, in a fixed order. Materials
        /// come before sections, stories before joint coordinates, load patterns and cases before
        /// combinations, and connectivity before the pier and spandrel steps and the design
        /// overwrites.
        /// </summary>
        private void FillModelingByAccess()
        {
            FillProgramControl();
            DisplayElapsedTime();
            FillActiveDegreesOfFreedom();
            DisplayElapsedTime();
            FillConcreteMaterials();
            DisplayElapsedTime();
            FillSteelMaterials();
            DisplayElapsedTime();
            FillRebarMaterials();
            DisplayElapsedTime();
            FillOtherMaterials();
            DisplayElapsedTime();
            FillMaterialBasicMechanicalProperties();
            DisplayElapsedTime();
            FillReinforcementBarSizes();
            DisplayElapsedTime();
            FillConcreteBeamRebarData();
            DisplayElapsedTime();
            FillConcreteColumnRebarData();
            DisplayElapsedTime();
            FillFrameSectionsNonprismatic();
            DisplayElapsedTime();
            FillFrameSectionSummary();
            DisplayElapsedTime();
            FillFrameSectionsAutoSelectList();
            DisplayElapsedTime();
            FillJointCoordinatesData();
            DisplayElapsedTime();
            FillStories();
            DisplayElapsedTime();
            FillJointCoordinates();
            DisplayElapsedTime();
            FillLoadPatterns();
            DisplayElapsedTime();
            FillAutoSeismicUserCoefficient();
            DisplayElapsedTime();
            FillAutoSeismicUserLoads();
            DisplayElapsedTime();
            FillAutoNotionalLoads();
            DisplayElapsedTime();
            FillLoadCaseModalEigen();
            DisplayElapsedTime();
            FillLoadCaseModalRitz();
            DisplayElapsedTime();
            FillLoadCaseLinearStatic();
            DisplayElapsedTime();
            FillLoadCaseNonlinearStatic();
            DisplayElapsedTime();
            FillLoadCaseNonlinearStagedConstruction();
            DisplayElapsedTime();
            FillResponseSpectrumFunctionUser();
            DisplayElapsedTime();
            FillLoadCaseResponseSpectrum();
            DisplayElapsedTime();
            FillLoadCaseModalDamping();
            DisplayElapsedTime();
            FillLoadCombinations();
            DisplayElapsedTime();
            FillConcreteFrameDesignLoadCombination();
            DisplayElapsedTime();
            FillShearwallDesignLoadCombination();
            DisplayElapsedTime();
            FillMassSource();
            DisplayElapsedTime();
            FillJointAssignmentSummary();
            DisplayElapsedTime();
            FillJointLoadsForce();
            DisplayElapsedTime();
            FillFrameAssignmentsSummary();
            DisplayElapsedTime();
            FillFrameAssignmentsRelease();
            DisplayElapsedTime();
            FillFrameAssignmentsOffset();
            DisplayElapsedTime();
            FillFrameAssignmentsInsertionPoints();
            DisplayElapsedTime();
            FillFrameAssignmentsPropertyModifiers();
            DisplayElapsedTime();
            FillColumnConnectivity();
            DisplayElapsedTime();
            FillBeamConnectivity();
            DisplayElapsedTime();
            FillBraceConnectivity();
            DisplayElapsedTime();
            FillNullFrameConnectivity();
            DisplayElapsedTime();
            FillFrameDistributedLoads();
            DisplayElapsedTime();
            FillFramePointLoads();
            DisplayElapsedTime();
            FillShellSectionsWall();
            DisplayElapsedTime();
            FillShellSectionsDeck();
            DisplayElapsedTime();
            FillShellSectionsSlab();
            DisplayElapsedTime();
            FillShellSectionsWallAutoSelectList();
            DisplayElapsedTime();
            FillFloorConnectivity();
            DisplayElapsedTime();
            FillNullShellConnectivity();
            DisplayElapsedTime();
            FillWallConnectivity();
            DisplayElapsedTime();
            FillShellAssignmentsSummary();
            DisplayElapsedTime();
            FillShellAssignmentsPropertyModifiers();
            DisplayElapsedTime();
            FillShellUniformLoadSet();
            DisplayElapsedTime();
            FillShellUniformLoadSetAssignment();
            DisplayElapsedTime();
            FillShellLoadsUniform();
            DisplayElapsedTime();
            // Section designer sections are filled only for the Etabs9 and EtabsBefore2017
            // sources. ReadApi sets Source to EtabsAfter2018, so this step is skipped after an API
            // read.
            if (Source == eSource.Etabs9 || Source == eSource.EtabsBefore2017)
            {
                FillSectionDesignerSections();
                DisplayElapsedTime();
            }
            FillSDSectionConcretePolygon();
            DisplayElapsedTime();
            FillSDSectionReinforcingSingleBar();
            DisplayElapsedTime();
            // Pier and spandrel elements are created after the wall connectivity and assignment
            // fills and before the pier section properties. The same order holds in the E2k path.
            CreatePierElements();
            DisplayElapsedTime();
            CreateSpandrelElements();
            DisplayElapsedTime();
            FillPierSectionProperties();
            DisplayElapsedTime();
            FillFrameCode();
            DisplayElapsedTime();
            FillShearwallCode();
            DisplayElapsedTime();
            FillShearwallPierOverwrites();
            DisplayElapsedTime();
            FillShearwallSpandrelOverwrites();
            DisplayElapsedTime();
            FillConcreteColumnOverwrites();
            DisplayElapsedTime();
            FillConcreteBeamOverwrites();
            DisplayElapsedTime();
        }

        /// <summary>
        /// Builds the model from E2k data, in the same broad order as the Access path. Controls and
        /// materials come first, then sections, stories, loads and cases, then point, line and area
        /// data, then the pier and spandrel steps, and the design preferences and overwrites last.
        /// </summary>
        private void FillModelingByE2k()
        {
            E2kFillControls();
            DisplayElapsedTime();
            E2kFillMaterialProperties();
            DisplayElapsedTime();
            E2kFillRebarDefinitions();
            DisplayElapsedTime();
            E2kFillFrameSections();
            DisplayElapsedTime();
            E2kFillNonprismaticSections();
            DisplayElapsedTime();
            E2kFillConcreteSections();
            DisplayElapsedTime();
            E2kFillAutoSelectSectionList();
            DisplayElapsedTime();
            E2kFillStories();
            DisplayElapsedTime();
            E2kFillLoadPatterns();
            DisplayElapsedTime();
            E2kFillFunctions();
            DisplayElapsedTime();
            E2kFillLoadCases();
            DisplayElapsedTime();
            E2kFillStaticLoads();
            DisplayElapsedTime();
            E2kFillResponseSpectrumCase();
            DisplayElapsedTime();
            E2kFillLoadCombination();
            DisplayElapsedTime();
            E2kFillMassSource();
            DisplayElapsedTime();
            E2kFillAnalysisOptions();
            DisplayElapsedTime();
            E2kFillPierSpandrelNames();
            DisplayElapsedTime();
            E2kFillDiaphragmNames();
            DisplayElapsedTime();
            E2kFillPointCoordinates();
            DisplayElapsedTime();
            E2kFillPointAssigns();
            DisplayElapsedTime();
            E2kFillPointLoads();
            DisplayElapsedTime();
            E2kFillLineAssigns();
            DisplayElapsedTime();
            E2kFillLineConnectivities();
            DisplayElapsedTime();
            E2kFillFrameLoads();
            DisplayElapsedTime();
            E2kFillWallProperties();
            DisplayElapsedTime();
            E2kFillDeckProperties();
            DisplayElapsedTime();
            E2kFillSlabProperties();
            DisplayElapsedTime();
            E2kFillWallSlabDeckProperties();
            DisplayElapsedTime();
            E2kFillAreaAssigns();
            DisplayElapsedTime();
            E2kFillAreaConnectivities();
            DisplayElapsedTime();
            E2kFillShellUniformLoadSets();
            DisplayElapsedTime();
            E2kFillShellLoad();
            DisplayElapsedTime();
            E2kFillSectionDesignerSections();
            DisplayElapsedTime();
            // As in the Access path, pier and spandrel creation comes after the area
            // connectivities and section designer sections and before the pier sections.
            CreatePierElements();
            DisplayElapsedTime();
            CreateSpandrelElements();
            DisplayElapsedTime();
            E2kFillPierSections();
            DisplayElapsedTime();
            E2kFillConcreteDesignPreferences();
            DisplayElapsedTime();
            E2kFillShearwallDesignPreferences();
            DisplayElapsedTime();
            E2kFillConcreteDesignOverwrites();
            DisplayElapsedTime();
            E2kFillShearwallDesignOverwrites();
            DisplayElapsedTime();
        }

        #endregion
        #region Fill Foundation

        /// <summary>
        /// Fills the foundation model in this fixed order. Geometry and design strips come first,
        /// then materials, sections and soil and spring properties. Load cases and combinations
        /// follow, then the assignments, and the slab design results come last.
        /// </summary>
        public void FillFoundation()
        {
            SafeFillPointCoordinates();
            SafeFillLines();
            SafeFillAreas();
            SafeFillDesignStrips();
            SafeFillConcreteMaterials();
            SafeFillRebarMaterials();
            SafeFillBeamSections();
            SafeFillSlabSections();
            SafeFillRebars();
            SafeFillColumnSections();
            SafeFillWallSections();
            SafeFillSoilProperties();
            SafeFillSpringLine();
            SafeFillSpringPoint();
            SafeFillLoadCases();
            SafeFillLoadCombinations();
            SafeFillSlabAssignment();
            SafeFillBeamAssignment();
            SafeFillBeamInsertionPoint();
            SafeFillColumnPropertyAssignment();
            SafeFillColumnLocalAxes();
            SafeFillColumnInsertionPoint();
            SafeFillSoilPropertyAssignment();
            SafeFillPointRestraintAssignment();
            SafeFillLoadAssignmentsPointLoads();
            SafeFillSlabDesignSummarySpanDefinitionData();
            SafeFillSlabDesignSummaryFlexuralAndShear();
            SafeFillSlabDesignFlexuralAndShear();
        }

        #endregion
    }
}
