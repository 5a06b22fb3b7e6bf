/*
 * Maps each DataTable row to a new T by setting every public property of T from the column with
 * the same name, and returns the items in row order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;


namespace DatatypeExtensions
{
    public static class DataTableExtensions
    {
        public static IList<T> ToList<T>(this DataTable table) where T : new()
        {
            IList<PropertyInfo> properties =  typeof(T).GetProperties().ToList();
            IList<T> result = new List<T>();

            foreach (var row in table.Rows)
            {
                var item = CreateItemFromRow<T>(row as DataRow, properties);
                result.Add(item);
            }

            return result;
        }

        private static T CreateItemFromRow<T>(DataRow row, IList<PropertyInfo> properties) where T : new()
        {
            T item = new T();
            foreach (var property in properties)
            {
                // Every public property needs a matching column, because row.IsNull throws
                // ArgumentException otherwise; a DBNull cell is passed to SetValue as null.
                property.SetValue(item, row.IsNull(property.Name) ? null : row[property.Name], null);
            }
            return item;
        }
    }
}
