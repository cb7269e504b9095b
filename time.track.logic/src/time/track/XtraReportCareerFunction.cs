using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Career and function of the employees at a date.
    /// </summary>
    public partial class XtraReportCareerFunction : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportCareerFunction(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            _logic = logic;

            // The employee number is shown as the HR number when the parameters say so.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellnumber.Text = "[rhEmployeeNumber]";
        }

        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.Report;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabelUser.Text = Resx.User + ":";
            xrPageInfo.Format = Resx.Page0Of1;
            xrTableCellHeaderemplName.Text = Resx.Employee;
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable data, DateTime date, string companyName, string title, bool brandConfig)
        {
            setLogo(brandConfig);

            // An empty title keeps the localized default.
            if (title != "")
                xrLabelReportTitle.Text = title;
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelCompany.Text = companyName;
            xrLabelPeriod.Text = date.ToString("dd-MM-yyyy");

            DataSource = data;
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
    }
}
