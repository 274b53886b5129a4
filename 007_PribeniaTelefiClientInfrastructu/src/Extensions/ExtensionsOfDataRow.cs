/*
 * Reads a DataRow cell by column name and returns the given default when the row's table has no
 * such column. Otherwise the cell goes through CastOrDefault with the target type; the generic
 * form casts that result to S.
 */
namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    using System;
    using System.Data;

    /// <summary>
    /// Some extensions on <see cref="System.Data.DataRow"/> type.
    /// </summary>
    public static class ExtensionsOfDataRow
    {
        public static S GetSafeValue<S>(this DataRow dataRow, string columnName, S defaultValue)
        {
            return (S)dataRow.GetSafeValue(columnName, typeof(S), defaultValue);
        }

        public static object GetSafeValue(this DataRow dataRow, string columnName, Type columnType, object defaultValue)
        {
            if (dataRow.Table.Columns.Contains(columnName) == false)
                return defaultValue;

            return dataRow[columnName].CastOrDefault(columnType, defaultValue);
        }
    }
}
