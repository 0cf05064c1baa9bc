/*
 * Runs SQL text against an Access database file over OLE DB, opening a new connection for each
 * call and closing it before returning. The private connectionString property rebuilds the
 * provider string from Database and Password on every read. Public methods build SQL by plain
 * concatenation and hand it to the SQL overloads, which end in one method that either executes a
 * non-query or fills a DataTable. Errors propagate to the caller everywhere except GetTableNames.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.CompilerServices;

namespace NorreLia.Data.SQL
{
    public class Access
    {
        public string Server { get; private set; }
        public string Database { get; set; }
        public string Username { get; private set; }
        public string Password { get; private set; }
        /// <summary>
        /// Empty unless Database ends in .accdb or .mdb, compared case-sensitively, so data.MDB or
        /// a null Database gives no connection string.
        /// </summary>
        private string connectionString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = string.Empty;
                string extension = Path.GetExtension(Database);
                if (extension == ".accdb" | extension == ".mdb")
                {
                    // The two branches differ only by a trailing semicolon, which TrimEnd removes
                    // before a password is appended.
                    if (IntPtr.Size == 4)
                        result = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                            + Database
                            + ";Persist Security Info=False";
                    else
                        result = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                            + Database
                            + ";Persist Security Info=False;";
                    if (!string.IsNullOrEmpty(Password))
                        result = result.TrimEnd(';') + ";Jet OLEDB:Database Password=" + Password;
                }
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Access(string database, string password)
        {
            Password = password;
            Database = database;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Access(string database)
        {
            Database = database;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void error(OleDbException e)
        {
            int errorCode = e.ErrorCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect()
        {
            bool result = SQL(true, string.Empty);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SQL(bool executeNonQuery, string query, ref DataTable result, out IDataAdapter dataAdapter)
        {
            var connection = new OleDbConnection(connectionString);
            bool success = true;

            dataAdapter = null;
            try
            {
                connection.Open();
                if (executeNonQuery && query != string.Empty)
                {
                    var command = new OleDbCommand(query, connection);
                    command.ExecuteNonQuery();
                }
                else if (!executeNonQuery)
                {
                    // Fill uses the already open connection and leaves it open, so the finally
                    // block is what closes it.
                    var dadapter = new OleDbDataAdapter(query, connection);
                    dadapter.Fill(result);
                    var cb = new OleDbCommandBuilder(dadapter);
                    dataAdapter = dadapter;
                }
            }
            finally
            {
                connection.Close();
            }
            return success;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SQL(bool executeNonQuery, string query, ref DataTable result)
        {
            // The out argument replaces this adapter and is not passed on, so callers of this
            // overload get only the filled table.
            IDataAdapter dataAdapter = new OleDbDataAdapter();
            return SQL(executeNonQuery, query, ref result, out dataAdapter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SQL(bool executeNonQuery, string query)
        {
            // A throwaway table satisfies the ref parameter; it is filled only when
            // executeNonQuery is false.
            var result = new DataTable();
            return SQL(executeNonQuery, query, ref result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SQL(string query)
        {
            bool result = SQL(true, query);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Insert(string table, string names, string values)
        {
            string command = "INSERT INTO " + table + " ( " + names + " ) " + "VALUES " + "(" + values + ");";
            bool result = SQL(command);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(string table, string set, string where)
        {
            string command = "UPDATE " + table + " SET " + set + " WHERE " + where;
            bool result = SQL(command);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable Fetch(string query)
        {
            var result = new DataTable();
            SQL(false, query, ref result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Fetch(string table, string where, string field)
        {
            object result = null;
            var data = Fetch("SELECT " + field + " FROM " + table + " WHERE " + where);
            if (data.Rows.Count > 0)
                result = data.Rows[0][field];
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] GetTableNames()
        {
            string[] tableNames = null;
            using (var connection = new OleDbConnection(connectionString))
            {
                try
                {
                    connection.Open();

                    // The restriction array is catalog, schema, table name and table type; only
                    // the type is set, so only entries of type TABLE are listed.
                    var schemaTable = connection.GetOleDbSchemaTable(
                    OleDbSchemaGuid.Tables,
                    new object[] { null, null, null, "TABLE" });

                    tableNames = new string[schemaTable.Rows.Count];
                    for (var i = 0; i < schemaTable.Rows.Count; i++)
                        tableNames[i] = schemaTable.Rows[i]["TABLE_NAME"].ToString();
                }

                catch (Exception)
                {   // If any error then just ignore table
                }
                //This code snippet will close connection automatically even if there is any exception thrown
                finally
                {
                    connection.Close();
                }
            }

            // Stays null when opening the connection or the schema query throws.
            return tableNames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] GetTableColumnNames(string TableName)
        {
            string[] columns = null;
            using (var connection = new OleDbConnection(connectionString))
            {
                try
                {
                    connection.Open();

                    // Brackets quote the table name and each ] is doubled, so a]b becomes [a]]b];
                    // a null name becomes [].
                    using (var cmd = new OleDbCommand("SELECT * FROM [" + (TableName ?? string.Empty).Replace("]", "]]") + "]", connection))
                    using (var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    {
                        var schemaTable = reader.GetSchemaTable();
                        columns = new string[schemaTable.Rows.Count];

                        var colNameCol = schemaTable.Columns["ColumnName"];
                        for (var i = 0; i < schemaTable.Rows.Count; i++)
                            columns[i] = schemaTable.Rows[i][colNameCol].ToString();
                    }
                }

                //This code snippet will close connection automatically even if there is any exception thrown
                finally
                {
                    connection.Close();
                }
            }
            return columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FetchByQuery(string query)
        {
            var resultTable = new DataTable();
            using (var connection = new OleDbConnection(connectionString))
            {
                try
                {
                    var myCommand = new OleDbCommand(query, connection);
                    connection.Open();

                    var myDataAdapter = new OleDbDataAdapter(myCommand);
                    myDataAdapter.Fill(resultTable);
                }
                finally
                {
                    connection.Close();
                }
            }
            return resultTable;
        }
    }
}
