using System;
using System.Data;

namespace time.track.utils.Data
{
    /// <summary>
    /// Conversions of the texts the screens keep their selections in.
    /// </summary>
    public static class DataConvert
    {
        /// <summary>
        /// A text of parts separated by rowSeparator as a table of one column "Data", a row per
        /// part (the values inside a part, separated by valueSeparator, kept as they are): "3|7;12;"
        /// gives "3|7", "12" and "". An empty text gives a table without columns.
        /// </summary>
        public static DataTable ConvertStringToDataTable(string value, char rowSeparator, char valueSeparator)
        {
            DataTable table = new DataTable();
            if (string.IsNullOrEmpty(value))
                return table;
            table.Columns.Add("Data", typeof(string));
            foreach (string part in value.Split(rowSeparator))
                table.Rows.Add(part);
            return table;
        }
    }
}
