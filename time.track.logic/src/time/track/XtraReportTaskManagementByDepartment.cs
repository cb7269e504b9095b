using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Hours per employee, department and cost centre.
    /// </summary>
    public partial class XtraReportTaskManagementByDepartment : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        DataTable result;

        public XtraReportTaskManagementByDepartment(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            result = new DataTable();
            _logic = logic;

            // The employee number is shown as the HR number when the parameters say so.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellnumber.Text = "[rhEmployeeNumber]";
        }

        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.HoursPerTask;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabelUser.Text = Resx.User + ":";
            xrPageInfo.Format = Resx.Page0Of1;
            xrTableCellHeaderdepName.Text = Resx.Department;
            xrTableCellHeadermondayMovsStr.Text = Resx.Monday;
            xrTableCellHeadertuesdayMovsStr.Text = Resx.Tuesday;
            xrTableCellHeaderwednesdayMovsStr.Text = Resx.Wednesday;
            xrTableCellHeaderthursdayMovsStr.Text = Resx.Thursday;
            xrTableCellHeaderfridayMovsStr.Text = Resx.Friday;
            xrTableCellHeadersaturdayMovsStr.Text = Resx.Saturday;
            xrTableCellHeadersundayMovsStr.Text = Resx.Sunday;
            xrTableCellHeadertotalStr.Text = Resx.Total;
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable costCenters, DataTable data, int total, DateTime start, DateTime stop, string title, bool brandConfig)
        {
            setLogo(brandConfig);

            // An empty title keeps the localized default.
            if (title != "")
                xrLabelReportTitle.Text = title;
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelPeriod.Text = start.ToString("dd-MM-yyyy") + " - " + stop.ToString("dd-MM-yyyy");
            xrLabelTotal.Text = string.Format("{0}:{1:00}", total / 60, total % 60);

            // The rows are copied, so later changes by the caller do not alter what the report prints.
            result = data.Copy();
            DataSource = costCenters.Copy();
        }

        /// <summary>
        /// The logo is replaced when branding is requested or the configured logo differs from
        /// "logologic.png"; a failure is only logged and the report prints without it.
        /// </summary>
        private void setLogo(bool brandConfig)
        {
            try
            {
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    Bitmap logoImg = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (logoImg != null)
                        xrPictureBox1.Image = logoImg;
                    else
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("setLogo: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs once per row of the master table and binds the detail rows of that cost centre only.
        /// </summary>
        private void XtraReportTaskManagementByDepartment_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            DataRowView row = (DataRowView)GetCurrentRow();
            if (row == null || !row.Row.Table.Columns.Contains("idCostCenter") || !result.Columns.Contains("idCostCenter"))
            {
                DetailReport.DataSource = result;
                return;
            }
            string filter = string.Format("idCostCenter = '{0}'", row["idCostCenter"].ToString().Replace("'", "''"));
            // A cost centre has one master row per week: the week number and its dates pick its rows.
            filter += string.Format(" AND week = '{0}' AND mondayDate = '{1}' AND sundayDate = '{2}'", row["number"], row["monday"], row["sunday"]);
            DetailReport.DataSource = Utils.FilterTable(result.Copy(), filter);
        }
    }
}
