using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Vacations of the year per employee with the department, month by month.
    /// </summary>
    public partial class EmployeesVacacionsWithDepartmentXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        DataTable result;

        public EmployeesVacacionsWithDepartmentXtraReport(Logic logic)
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
            xrLabelReportTitle.Text = Resx.Vacations;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabelUser.Text = Resx.User + ":";
            xrPageInfo.Format = Resx.Page0Of1;
            xrTableCellHeaderdepName.Text = Resx.Department;
            xrTableCellHeadergridColumnEmployee1.Text = Resx.January3;
            xrTableCellHeadergridColumnEmployee2.Text = Resx.February3;
            xrTableCellHeadergridColumnEmployee3.Text = Resx.March3;
            xrTableCellHeadergridColumnEmployee4.Text = Resx.April3;
            xrTableCellHeadergridColumnEmployee5.Text = Resx.May3;
            xrTableCellHeadergridColumnEmployee6.Text = Resx.June3;
            xrTableCellHeadergridColumnEmployee7.Text = Resx.July3;
            xrTableCellHeadergridColumnEmployee8.Text = Resx.August3;
            xrTableCellHeadergridColumnEmployee9.Text = Resx.September3;
            xrTableCellHeadergridColumnEmployee10.Text = Resx.October3;
            xrTableCellHeadergridColumnEmployee11.Text = Resx.November3;
            xrTableCellHeadergridColumnEmployee12.Text = Resx.December3;
            xrTableCellHeadervacancies.Text = Resx.ApprovedVacation;
            xrTableCellHeaderenjoyed.Text = Resx.Gozadas;
            xrTableCellHeaderSaldo.Text = Resx.Balance;
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable data, DataTable departments, int year, string login, string title, bool brandConfig)
        {
            setLogo(brandConfig);

            // An empty title keeps the localized default.
            if (title != "")
                xrLabelReportTitle.Text = title;
            xrLabelUsername.Text = login;
            xrLabelPeriod.Text = year.ToString();

            // The rows are copied, so later changes by the caller do not alter what the report prints.
            result = data.Copy();
            DataSource = departments.Copy();
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable data, int year, string login, string title, bool brandConfig)
        {
            setLogo(brandConfig);

            // An empty title keeps the localized default.
            if (title != "")
                xrLabelReportTitle.Text = title;
            xrLabelUsername.Text = login;
            xrLabelPeriod.Text = year.ToString();

            // Without a list of departments the master rows are the distinct ones found in the data.
            result = data.Copy();
            DataSource = data.DefaultView.ToTable(true, "idDepartment", "depName");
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
        /// Runs once per row of the master table and binds the detail rows of that department only.
        /// </summary>
        private void EmployeesVacacionsWithDepartmentXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            DataRowView row = (DataRowView)GetCurrentRow();
            if (row == null || !row.Row.Table.Columns.Contains("idDepartment") || !result.Columns.Contains("idDepartment"))
            {
                DetailReport.DataSource = result;
                return;
            }
            string filter = string.Format("idDepartment = '{0}'", row["idDepartment"].ToString().Replace("'", "''"));
            DetailReport.DataSource = Utils.FilterTable(result.Copy(), filter);
        }
    }
}
