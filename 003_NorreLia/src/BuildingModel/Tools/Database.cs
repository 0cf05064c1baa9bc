using System.Data;
using System.Data.OleDb;
using CodeEngine.Framework.QueryBuilder;

namespace MyDatabase
{
    /// <summary>
    /// An OLE DB connection to an Access file (or a text-driver folder) and the reading of its
    /// tables into DataTables, at most a given number of rows at a time.
    /// </summary>
    public class Database
    {
        private OleDbConnection _connection;

        public string ConnectionString { get; private set; }

        public OleDbConnection OledbConnection => _connection;

        public SelectQueryBuilder Query { get; set; }

        public bool InitializeOleDB(string path, string password)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";";
            if (!string.IsNullOrEmpty(password))
                connectionString += "Jet OLEDB:Database Password=" + password + ";";
            return InitializeOleDB_ByConnectionString(connectionString);
        }

        public bool InitializeOleDB_ByConnectionString(string connectionString)
        {
            ConnectionString = connectionString;
            _connection = new OleDbConnection(connectionString);
            return true;
        }

        public void OpenDatabase()
        {
            if (_connection.State != ConnectionState.Open)
                _connection.Open();
        }

        public void CloseDatabase()
        {
            if (_connection != null && _connection.State != ConnectionState.Closed)
                _connection.Close();
        }

        public DataTable Read(int maxRecords = 0)
        {
            return Read(Query.BuildQuery(), maxRecords);
        }

        public DataTable Read(string query, int maxRecords)
        {
            var table = new DataTable();
            using (var adapter = new OleDbDataAdapter(query, _connection))
            {
                if (maxRecords > 0)
                    adapter.Fill(0, maxRecords, table);
                else
                    adapter.Fill(table);
            }
            return table;
        }
    }
}
