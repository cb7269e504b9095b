using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Movements per zone.
    /// </summary>
    public partial class XtraReportMovementsByZone : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        DataTable result;

        public XtraReportMovementsByZone(Logic logic)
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
            xrLabelReportTitle.Text = Resx.Movements;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabelUser.Text = Resx.User + ":";
            xrPageInfo.Format = Resx.Page0Of1;
            xrTableCellHeadermovementName.Text = Resx.MovementType;
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable zones, DataTable data, DateTime start, DateTime stop, bool brandConfig)
        {
            setLogo(brandConfig);

            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelPeriod.Text = start.ToString("dd-MM-yyyy") + " - " + stop.ToString("dd-MM-yyyy");

            // The rows are copied, so later changes by the caller do not alter what the report prints.
            result = data.Copy();
            DataSource = zones.Copy();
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
        /// Runs once per row of the master table and binds the detail rows of that zone only.
        /// </summary>
        private void XtraReportMovementsByZone_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            DataRowView row = (DataRowView)GetCurrentRow();
            if (row == null || !row.Row.Table.Columns.Contains("idZones") || !result.Columns.Contains("idZones"))
            {
                DetailReport.DataSource = result;
                return;
            }
            string filter = string.Format("idZones = '{0}'", row["idZones"].ToString().Replace("'", "''"));
            DetailReport.DataSource = Utils.FilterTable(result.Copy(), filter);
        }
    }
}
