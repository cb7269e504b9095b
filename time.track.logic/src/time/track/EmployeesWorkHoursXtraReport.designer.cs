namespace time.track {
    using System;
    using DevExpress.XtraReports.UI;
    
    public partial class EmployeesWorkHoursXtraReport : DevExpress.XtraReports.UI.XtraReport {
        private void EmployeesWorkHoursXtraReport_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
            var dataview = (System.Data.DataRowView)GetCurrentRow();
            xrTableCellDayValue1.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay1") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay1"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue2.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay2") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay2"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue3.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay3") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay3"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue4.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay4") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay4"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue5.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay5") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay5"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue6.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay6") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay6"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue7.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay7") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay7"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue8.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay8") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay8"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue9.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay9") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay9"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue10.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay10") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay10"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue11.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay11") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay11"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue12.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay12") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay12"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue13.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay13") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay13"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue14.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay14") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay14"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue15.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay15") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay15"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue16.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay16") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay16"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue17.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay17") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay17"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue18.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay18") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay18"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue19.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay19") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay19"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue20.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay20") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay20"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue21.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay21") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay21"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue22.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay22") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay22"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue23.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay23") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay23"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue24.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay24") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay24"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue25.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay25") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay25"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue26.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay26") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay26"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue27.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay27") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay27"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue28.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay28") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay28"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue29.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay29") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay29"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue30.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay30") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay30"].ToString(), false) : System.Drawing.Color.Black;
            xrTableCellDayValue31.ForeColor = dataview.Row.Table.Columns.Contains("gridColumnEmployeeDay31") ? _logic.Core.GetColorForCell(dataview.Row["gridColumnEmployeeDay31"].ToString(), false) : System.Drawing.Color.Black;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
