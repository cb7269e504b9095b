using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Daily summary of the employees without schedule.
    /// </summary>
    public partial class XtraReportEmployeeDayResumeWithoutSchedule : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        DataTable result;

        public XtraReportEmployeeDayResumeWithoutSchedule(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            result = new DataTable();
            _logic = logic;

            // The employee number is shown as the HR number when the parameters say so.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrLabelNumber.Text = "[rhEmployeeNumber]";
        }

        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.DaillySummary;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabelUser.Text = Resx.User + ":";
            xrPageInfo.Format = Resx.Page0Of1;
            xrTableCellHeaderweekDayName.Text = Resx.Weekday;
            xrTableCellHeadermovEntry1.Text = Resx.Entry + " 1";
            xrTableCellHeadermovExit1.Text = Resx.Exit + " 1";
            xrTableCellHeadermovEntry2.Text = Resx.Entry + " 2";
            xrTableCellHeadermovExit2.Text = Resx.Exit + " 2";
            xrTableCellHeadermovEntry3.Text = Resx.Entry + " 3";
            xrTableCellHeadermovExit3.Text = Resx.Exit + " 3";
            xrTableCellHeaderefectiveHours.Text = Resx.EffectiveHours;
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable employees, DataTable data, DateTime start, DateTime stop, string companyName, string title, bool brandConfig)
        {
            setLogo(brandConfig);

            // An empty title keeps the localized default.
            if (title != "")
                xrLabelReportTitle.Text = title;
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelCompany.Text = companyName;
            xrLabelPeriod.Text = start.ToString("dd-MM-yyyy") + " - " + stop.ToString("dd-MM-yyyy");

            // The rows are copied, so later changes by the caller do not alter what the report prints.
            result = data.Copy();
            DataSource = employees.Copy();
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
        /// Runs once per row of the master table and binds the detail rows of that employee only.
        /// </summary>
        private void XtraReportEmployeeDayResumeWithoutSchedule_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            DataRowView row = (DataRowView)GetCurrentRow();
            if (row == null || !row.Row.Table.Columns.Contains("number") || !result.Columns.Contains("number"))
            {
                DetailReport.DataSource = result;
                return;
            }
            string filter = string.Format("number = '{0}'", row["number"].ToString().Replace("'", "''"));
            DetailReport.DataSource = Utils.FilterTable(result.Copy(), filter);
        }
    }
}
