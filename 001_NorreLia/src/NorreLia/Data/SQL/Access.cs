/*
 * Runs queries against an OLE DB database file named by Database. Every public operation builds a
 * connection string, opens a new connection, and closes or disposes it in a finally block, so no
 * connection stays open between calls. Writes (Connect, SQL, Insert, Update) go through the
 * private SQL into ExecuteSQL with execute true. Fetch uses execute false to fill a DataTable.
 * Errors from opening or running a query reach the caller as exceptions, so a Boolean result that
 * does return is always true.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace NorreLia.Data.SQL
{
    public class Access
    {
        public String Server { get; private set; }
        public String Database { get; set; }
        public String Username { get; private set; }
        public String Password { get; private set; }

        /// <summary>
        /// Path.GetExtension keeps the leading dot, so "data.accdb" gives ".accdb". The comparison
        /// is exact, so ".MDB" or any other extension leaves the string empty.
        /// </summary>
        private String GetConnectionString()
        {
            var connectionString = String.Empty;

            var version = Path.GetExtension(Database);
            if (version == ".mdb" || version == ".accdb")
            {
                // Password is still null when the one-argument constructor was used, and that
                // selects the form without a password clause.
                if (Password == null)
                {
                    connectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Database;
                }
                else
                {
                    connectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                    Database + ";Jet OLEDB:Database Password=" + Password;
                }
            }

            return connectionString;
        }

        public Access(String database, String password)
        {
            Database = database;
            Password = password;
        }

        public Access(String database)
        {
            Database = database;
        }

        private void HandleAccessException(OleDbException ex)
        {
            var code = ex.ErrorCode;
        }

        /// <summary>
        /// Sends an empty query, so ExecuteSQL only opens and closes the connection. This checks
        /// that the file can be reached.
        /// </summary>
        public Boolean Connect()
        {
            return SQL(true, String.Empty);
        }

        /// <summary>
        /// When execute is true, a non-empty query runs as a non-query and Command stays null. When
        /// it is false, the query fills dt and the adapter is returned through Command.
        /// </summary>
        private Boolean ExecuteSQL(Boolean execute, String query, ref DataTable dt, out IDataAdapter Command)
        {
            var result = true;
            Command = null;

            var sqlConnection = new OleDbConnection(GetConnectionString());
            try
            {
                sqlConnection.Open();
                if (execute)
                {
                    if (query != String.Empty)
                    {
                        var cm = new OleDbCommand(query, sqlConnection);
                        cm.ExecuteNonQuery();
                    }
                }
                else
                {
                    var da = new OleDbDataAdapter(query, sqlConnection);
                    // The builder generates insert, update and delete commands for the adapter,
                    // which it uses if Update is later called on it.
                    var cb = new OleDbCommandBuilder(da);
                    da.Fill(dt);
                    Command = da;
                }
            }
            finally
            {
                // Close runs even when Open or the query throws, so the connection is released
                // before the exception propagates.
                sqlConnection.Close();
            }
            return result;
        }

        /// <summary>
        /// Any adapter assigned here is replaced by the out argument, so callers of this overload
        /// never see one.
        /// </summary>
        private Boolean ExecuteSQL(Boolean execute, String query, ref DataTable dt)
        {
            IDataAdapter da = new OleDbDataAdapter();
            return ExecuteSQL(execute, query, ref dt, out da);
        }

        /// <summary>
        /// Supplies a throwaway table, because the write path never reads it.
        /// </summary>
        private Boolean SQL(Boolean execute, String query)
        {
            var dt = new DataTable();
            return ExecuteSQL(execute, query, ref dt);
        }

        public Boolean SQL(String query)
        {
            return SQL(true, query);
        }

        /// <summary>
        /// The arguments are joined verbatim. For example, Insert("T", "A, B", "1, 'x'") runs
        /// "INSERT INTO T (A, B) VALUES (1, 'x')".
        /// </summary>
        public Boolean Insert(String table, String names, String values)
        {
            var query = "INSERT INTO " + table + " (" + names + ") VALUES (" +
                        values + ")";
            return SQL(query);
        }

        /// <summary>
        /// For example, Update("T", "A = 1", "Id = 5") runs "UPDATE T SET A = 1 WHERE Id = 5".
        /// </summary>
        public Boolean Update(String table, String set, String where)
        {
            var query = "UPDATE " + table + " SET " + set + " WHERE " + where;
            return SQL(query);
        }

        public DataTable Fetch(String query)
        {
            DataTable resultSet = null;
            resultSet = new DataTable();
            ExecuteSQL(false, query, ref resultSet);
            return resultSet;
        }

        /// <summary>
        /// Returns the named column from the first matching row only. With no rows it returns null.
        /// A database null comes back as DBNull.Value, not null.
        /// </summary>
        public Object Fetch(String table, String where, String field)
        {
            Object returns = null;
            var data = Fetch("SELECT " + field + " FROM " + table + " WHERE " + where);
            if (data.Rows.Count > 0)
                returns = data.Rows[0][field];
            return returns;
        }

        public String[] GetTableNames()
        {
            String[] results = null;
            var sqlConnection = new OleDbConnection(GetConnectionString());
            try
            {
                sqlConnection.Open();
                // Only the fourth restriction, TABLE_TYPE, is set to "Table". The three nulls
                // leave catalog, schema and name unfiltered.
                DataTable tableSchema = sqlConnection.GetOleDbSchemaTable(
                    OleDbSchemaGuid.Tables, new Object[] { null, null, null, "Table" });
                results = new String[tableSchema.Rows.Count];
                for (var i = 0; i < tableSchema.Rows.Count; i++)
                {
                    results[i] = tableSchema.Rows[i]["TABLE_NAME"].ToString();
                }
            }
            finally
            {
                sqlConnection.Close();
            }
            return results;
        }

        /// <summary>
        /// Returns the same result as Fetch, but it attaches no command builder and disposes the
        /// connection rather than closing it.
        /// </summary>
        public DataTable FetchByQuery(String query)
        {
            var returns = new DataTable();
            var sqlConnection = new OleDbConnection(GetConnectionString());
            try
            {
                var cmd = new OleDbCommand(query, sqlConnection);
                sqlConnection.Open();
                var da = new OleDbDataAdapter(cmd);
                da.Fill(returns);
            }
            finally
            {
                sqlConnection?.Dispose();
            }
            return returns;
        }
    }
}
