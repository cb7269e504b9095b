using System;
using DevExpress.Web;

namespace time.track_portal.Common {
    public partial class About : BasePage {

        protected void Page_Load(object sender, EventArgs e) {

            // When TimeTrackLogic is null, the return stops loadLanguageResources from running and
            // dereferencing it.
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();
        }

        /// <summary>
        /// Load language resources
        /// </summary>
        private void loadLanguageResources() {

            // Strings com valor vindos do language select 
            setLanguageFromSelect();

            //Versão da aplicação
            ASPxLabelNumberVersion.Text = "V " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Licenca
            ASPxLabelVersion.Text = TimeTrackLogic.fLicence.Version;
            ASPxLabelHardwareID.Text = time.track.framework.Licence.GetHardwareID();

            ASPxLabelCopyright.Text = string.Format("{0} Copyright © {1} ", DateTime.Now.Year, TimeTrackLogic.TitleApplication);
            HyperLinkSite.Text = TimeTrackLogic.CompanySite;
            HyperLinkSite.NavigateUrl = TimeTrackLogic.CompanySite;
            HyperLinkSolutionSite.Text = TimeTrackLogic.SolutionSite;
            HyperLinkSolutionSite.NavigateUrl = TimeTrackLogic.SolutionSite;
            HyperLinkHelpDesk.Text = TimeTrackLogic.HelpdeskSite;
            HyperLinkHelpDesk.NavigateUrl = TimeTrackLogic.HelpdeskSite;

            // SMS
            int usedSms = TimeTrackLogic.Logic.DbMethods.GetTotalOfSMSSended();
            // Cloud deployments take the SMS quota from NumberSMSCloud, and others take it from
            // NumberSms.
            int sms = TimeTrackLogic.UseCloud ? TimeTrackLogic.fLicence.NumberSMSCloud : TimeTrackLogic.fLicence.NumberSms;

            // Available is the quota minus the SMS sent, so a quota of 100 with 30 sent shows 70.
            ASPxLabelSMS.Text = "SMS, adquiridos: " + (sms).ToString() +
                                ", enviados: " + (usedSms).ToString() +
                                ", disponíveis: " + (sms - usedSms).ToString();
        }
    }
}
