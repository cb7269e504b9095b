using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace time.track
{
    /// <summary>
    /// What the sector reports (ReportSectorTime, ReportMachinesSector, ReportEmployeeSector) share:
    /// the values they put in their SQL, the query run on the program's database, the order of the
    /// rows shown and the export of the grid.
    /// </summary>
    public static class ReportUtils
    {
        /// <summary>
        /// The column that keeps the order in which the query gave the rows.
        /// </summary>
        public const string OrderKey = "orderKey";

        /// <summary>
        /// A value as a T-SQL string literal: in quotes, its own quotes doubled.
        /// </summary>
        public static string CheckQuotes(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// The rows of a report's query on the program's database; null when it fails (the
        /// error is logged and shown).
        /// </summary>
        public static DataTable ReportSimplerSql(string sql, FormMain main)
        {
            try
            {
                return FormMain.LongQuery(sql, "Report", 0, null, false);
            }
            catch (Exception ex)
            {
                main.HandleException(ex, "ReportSimplerSql");
                return null;
            }
        }

        /// <summary>
        /// Numbers the rows of the data the view shows in the order the query gave them.
        /// </summary>
        public static void AddOrderKeyDataGrid(GridView view)
        {
            DataTable table = view.GridControl.DataSource as DataTable;
            if (table == null || table.Columns.Contains(OrderKey)) return;
            table.Columns.Add(OrderKey, typeof(int));
            for (int i = 0; i < table.Rows.Count; i++)
                table.Rows[i][OrderKey] = i;
            table.AcceptChanges();
        }

        /// <summary>
        /// Takes the rows' numbers away from the data shown before it is searched again.
        /// </summary>
        public static void DeleteOrderKeyDataGrid(DataTable table)
        {
            if (table != null && table.Columns.Contains(OrderKey))
                table.Columns.Remove(OrderKey);
        }

        /// <summary>
        /// Exports the grid to an Excel file the user chooses, named after the report.
        /// </summary>
        public static void Export(GridControl grid, FormMain main, string title, string fileTitle)
        {
            string name = (string.IsNullOrEmpty(title) ? fileTitle : title) ?? "Report";
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = name.Trim() + ".xlsx" })
            {
                if (dialog.ShowDialog(main) == DialogResult.OK) grid.ExportToXlsx(dialog.FileName);
            }
        }
    }
}
