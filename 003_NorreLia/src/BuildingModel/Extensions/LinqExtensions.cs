using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BuildingModel.Extensions
{
    public static class LinqExtensions
    {
        /// <summary>
        /// Filters the collection to be only the given type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<T> WhichAre<T>(this IEnumerable<object> list)
        {
            // Returns a new list in input order; items that are null never match "is T" and are
            // dropped.
            List<T> result = new List<T>();
            foreach (var item in list)
            {
                if (item is T)
                {
                    result.Add((T)item);
                }
            }
            return result;
        }

  
    
        /// <summary>
        /// Gets the matching datarow value by the given columnNames.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataRow"></param>
        /// <param name="columnNames"></param>
        /// <returns></returns>
        public static T MyField<T>(this System.Data.DataRow dataRow, params string[] columnNames)
        {
            // For string the fallback becomes "" instead of null, so a missing row or column
            // yields an empty string.
            var defaultT = default(T);
            if (typeof(T) == typeof(string)) { defaultT = (T)Convert.ChangeType("", typeof(T)); }

            if (dataRow == null) { return defaultT; }

            // If there is only one columnName, that is OK, no need to give foreach loop.
            foreach (string columnName in columnNames)
            {
                // If the column name does not exist in this datarow, skip this column name.
                if (dataRow.Table.Columns.Contains(columnName) == false)
                {
                    continue;
                }
                var itemValue = dataRow[columnName];

                // A DBNull value returns default(T), which for string is null, unlike the ""
                // fallback for a missing column.
                if (itemValue is DBNull) { return default(T); }
                if ( itemValue.GetType() == typeof(T) )
                {
                    return dataRow.Field<T>(columnName);
                }
                else
                {
                    // Other types go through Convert.ChangeType, so e.g. a decimal 2.5 becomes
                    // double 2.5; values that are not IConvertible or cannot be parsed throw
                    // instead of returning the default.
                    return (T)Convert.ChangeType(itemValue, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
                }
                
            }

            // Reached when the row has none of the given names, or none were passed.
            return defaultT;
        }



    }
}
