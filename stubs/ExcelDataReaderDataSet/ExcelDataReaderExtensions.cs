// Stand-in for ExcelDataReader.DataSet: AsDataSet reads every sheet of the reader into a DataTable of
// the sheet's name, columns Column0, Column1, ... and one row per sheet row (empty cells as DBNull).
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            DataSet result = new DataSet();
            self.Reset();
            do
            {
                DataTable table = new DataTable(self.Name);
                while (self.Read())
                {
                    while (table.Columns.Count < self.FieldCount)
                    {
                        table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                    }
                    object[] values = new object[self.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = self.GetValue(i) ?? DBNull.Value;
                    }
                    table.Rows.Add(values);
                }
                result.Tables.Add(table);
            }
            while (self.NextResult());
            return result;
        }
    }
}
