/*
 * Flattens a DataTable into a list of rows, each row itself a list of that row's cell values, so
 * callers can walk table data without DataTable types.
 */
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Data
{
    public static class DataExtension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<object> ToList(this DataTable dataTable)
        {
            var list = new List<object>();
            List<object> objects;

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // A fresh list for each row keeps rows apart; cells keep column order, and DBNull
                // cells stay DBNull.
                objects = new List<object>();

                foreach (var item in dataTable.Rows[i].ItemArray)
                    objects.Add(item);


                list.Add(objects);
            }

            return list;
        }

    }
}
