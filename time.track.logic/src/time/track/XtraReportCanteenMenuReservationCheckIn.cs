using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Canteen menu reservations and their check-in.
    /// </summary>
    public partial class XtraReportCanteenMenuReservationCheckIn : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportCanteenMenuReservationCheckIn(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            _logic = logic;
        }

        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = Resx.Report;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabelUser.Text = Resx.User + ":";
            xrPageInfo.Format = Resx.Page0Of1;
        }

        /// <summary>
        /// Fills the header and binds the rows; call once before the report is generated.
        /// </summary>
        public void addData(DataTable data, bool brandConfig)
        {
            setLogo(brandConfig);

            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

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
