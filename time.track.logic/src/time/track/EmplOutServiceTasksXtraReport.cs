using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Hours per task.
    /// </summary>
    public partial class EmplOutServiceTasksXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        DataTable result;

        public EmplOutServiceTasksXtraReport(Logic logic, string title)
        {
            InitializeComponent();
            InitializeLanguageResource();

            result = new DataTable();
            _logic = logic;

            // The title given at creation is the default.
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
        }

        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.HoursPerTask;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabelUser.Text = Resx.User + ":";
            xrPageInfo.Format = Resx.Page0Of1;
            xrTableCellHeaderefectiveHours.Text = Resx.EffectiveHours;
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable data, DateTime start, DateTime stop, string companyName, bool brandConfig, DataTable tasks)
        {
            setLogo(brandConfig);

            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelCompany.Text = companyName;
            xrLabelPeriod.Text = start.ToString("dd-MM-yyyy") + " - " + stop.ToString("dd-MM-yyyy");

            // The rows are copied, so later changes by the caller do not alter what the report prints.
            result = data.Copy();
            DataSource = tasks.Copy();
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
        /// Runs once per row of the master table and binds the detail rows of that task only.
        /// </summary>
        private void EmplOutServiceTasksXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            DataRowView row = (DataRowView)GetCurrentRow();
            if (row == null || !row.Row.Table.Columns.Contains("idTaskManagement") || !result.Columns.Contains("idTaskManagement"))
            {
                DetailReport.DataSource = result;
                return;
            }
            string filter = string.Format("idTaskManagement = '{0}'", row["idTaskManagement"].ToString().Replace("'", "''"));
            DetailReport.DataSource = Utils.FilterTable(result.Copy(), filter);
        }
    }
}
