using System.Collections.Generic;

namespace CodeEngine.Framework.QueryBuilder
{
    /// <summary>
    /// Builds a SELECT statement from a table and its columns; with no columns named, or after
    /// SelectAllColumns, every column is selected.
    /// </summary>
    public class SelectQueryBuilder : IQueryBuilder
    {
        private string _table = "";
        private readonly List<string> _columns = new List<string>();

        public void SelectFromTable(string table)
        {
            _table = table;
        }

        public void SelectAllColumns()
        {
            _columns.Clear();
        }

        public string BuildQuery()
        {
            string columns = _columns.Count == 0 ? "*" : string.Join(", ", _columns);
            return "SELECT " + columns + " FROM " + _table;
        }
    }
}
