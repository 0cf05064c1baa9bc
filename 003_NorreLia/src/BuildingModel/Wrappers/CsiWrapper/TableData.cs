/*
 * Holds a table's titles and rows, with a join title and the two columns to join on; the
 * constructor sets all of them to empty rather than null.
 */
using System.Data;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public class TableData
    {
        public string[] Titles;
        public DataTable Data;

        public string JoinTitle;
        public string OnColumnFirst;
        public string OnColumnSecond;
        
        public TableData()
        {
            Titles = new string[] { };
            Data = new DataTable();

            JoinTitle = "";
            OnColumnFirst = "";
            OnColumnSecond = "";
        }
    }
}
