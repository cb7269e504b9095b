/*
 * Colors the per-day value cells of a report row as the report moves through its data source, and
 * releases the report's designer components on disposal. On each row change, the handler reads the
 * current DataRowView and sets the fore color of 31 day cells, one per day column. Each color
 * comes from that cell's text through _logic.Core.GetColorForCell, with black as the fallback when
 * the column is absent. Because the same cell controls render every row, each call overwrites the
 * colors the previous row left behind, so every cell must be assigned on every call.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Drawing;
using time.track.logic;

namespace time.track {
    public partial class EmployeesWorkHoursWithDepartmentXtraReport : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Takes the row from GetCurrentRow rather than from e, so the colors follow whatever row
        /// the report is positioned on when this runs; e is not read at all.
        /// </summary>
        private void EmployeesWorkHoursWithDepartmentXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e) {
            // The direct cast requires the data source rows to be DataRowView, as with a DataTable
            // or DataView source; any other row type throws InvalidCastException, and a null
            // current row passes the cast and then fails at dataRow.Row with
            // NullReferenceException.
            var dataRow = (DataRowView) GetCurrentRow();
            // Each line pairs cell N with column gridColumnEmployeeDayN, and the Contains check
            // lets a table with fewer day columns still print: for a table with columns for days 1
            // to 28, cells 1–28 are colored from their values and cells 29, 30 and 31 are set to
            // black. The else branch matters because the cells are reused, so without it a missing
            // column would keep the previous row's color. The value is handed over as its ToString
            // text, and the false argument is the same for every day.
            xrTableCellDayValue1.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay1")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay1"].ToString(), false): Color.Black;
            xrTableCellDayValue2.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay2")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay2"].ToString(), false): Color.Black;
            xrTableCellDayValue3.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay3")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay3"].ToString(), false): Color.Black;
            xrTableCellDayValue4.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay4")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay4"].ToString(), false): Color.Black;
            xrTableCellDayValue5.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay5")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay5"].ToString(), false): Color.Black;
            xrTableCellDayValue6.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay6")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay6"].ToString(), false): Color.Black;
            xrTableCellDayValue7.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay7")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay7"].ToString(), false): Color.Black;
            xrTableCellDayValue8.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay8")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay8"].ToString(), false): Color.Black;
            xrTableCellDayValue9.ForeColor = dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay9")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay9"].ToString(), false): Color.Black;
            // From day 10 onward the pattern is unchanged; adding or renaming a day column means
            // editing both the cell field and the column name string on its line, since nothing
            // maps them to each other in code.
            xrTableCellDayValue10.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay10")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay10"].ToString(), false): Color.Black;
            xrTableCellDayValue11.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay11")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay11"].ToString(), false): Color.Black;
            xrTableCellDayValue12.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay12")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay12"].ToString(), false): Color.Black;
            xrTableCellDayValue13.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay13")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay13"].ToString(), false): Color.Black;
            xrTableCellDayValue14.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay14")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay14"].ToString(), false): Color.Black;
            xrTableCellDayValue15.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay15")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay15"].ToString(), false): Color.Black;
            xrTableCellDayValue16.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay16")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay16"].ToString(), false): Color.Black;
            xrTableCellDayValue17.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay17")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay17"].ToString(), false): Color.Black;
            xrTableCellDayValue18.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay18")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay18"].ToString(), false): Color.Black;
            xrTableCellDayValue19.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay19")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay19"].ToString(), false): Color.Black;
            xrTableCellDayValue20.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay20")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay20"].ToString(), false): Color.Black;
            xrTableCellDayValue21.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay21")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay21"].ToString(), false): Color.Black;
            xrTableCellDayValue22.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay22")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay22"].ToString(), false): Color.Black;
            xrTableCellDayValue23.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay23")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay23"].ToString(), false): Color.Black;
            xrTableCellDayValue24.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay24")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay24"].ToString(), false): Color.Black;
            xrTableCellDayValue25.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay25")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay25"].ToString(), false): Color.Black;
            xrTableCellDayValue26.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay26")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay26"].ToString(), false): Color.Black;
            xrTableCellDayValue27.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay27")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay27"].ToString(), false): Color.Black;
            xrTableCellDayValue28.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay28")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay28"].ToString(), false): Color.Black;
            xrTableCellDayValue29.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay29")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay29"].ToString(), false): Color.Black;
            xrTableCellDayValue30.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay30")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay30"].ToString(), false): Color.Black;
            // Day 31 is the last cell handled, so a column such as gridColumnEmployeeDay32 would
            // be ignored by this handler even if the table had it.
            xrTableCellDayValue31.ForeColor =dataRow.Row.Table.Columns.Contains("gridColumnEmployeeDay31")? _logic.Core.GetColorForCell(dataRow.Row["gridColumnEmployeeDay31"].ToString(), false): Color.Black;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is null when no container-owned components exist, and the check avoids
            // calling Dispose on null; when disposing is false, as on the finalizer path, managed
            // components are left untouched.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base report is disposed in every case, after the components, so its own
            // resources are released even when components is null or disposing is false.
            base.Dispose(disposing);
        }
    }
}
