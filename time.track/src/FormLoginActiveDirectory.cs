/*
 * Signs a user in through Active Directory. The OK handler rejects a login that ends in
 * whitespace, validates domain, login and password with ActiveDirectoryWrapper against the server
 * clock, then looks up the matching employee row. On success it inserts a session row into
 * SECURITY_USERS_ONLINE, marks the run as an AD login, passes the machine and user string to the
 * main form, starts it and hides this form. Each failure path shows a localized message and leaves
 * this form open. Cancel closes the splash, the form held by XtraMessageBox.MsgBoxReference and
 * the main window.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using time.track.logic;
using DevExpress.XtraSplashScreen;
using System.Data;
using time.track.framework;

namespace time.track
{
    public partial class FormLoginActiveDirectory : XtraForm
    {

        public string SecurityToken;


        private IContainer components;

        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;

        private DevExpress.XtraEditors.TextEdit textEditPassword;

        private DevExpress.XtraEditors.TextEdit textEditLogin;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        private PictureEdit pictureEdit1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        private TextEdit textEditDomain;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private SimpleButton simpleButtonLoginManual;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        public FormLoginActiveDirectory()
        {
            this.InitializeComponent();
            this.InitializeFormGraphicLayout();
        }

        /// <summary>
        /// Captions come from the SecurityLoginSelFileTableName resource table by key. Prefixing ""
        /// turns a null lookup into an empty caption. The table is cleared once all captions are
        /// set.
        /// </summary>
        public void InitializeLanguageResource()
        {
            DataTable dataTableRes = ResourcesLangHelper.GetLanguageResourcesDataTable(ResourcesLangHelper.SecurityLoginSelFileTableName);

            this.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "header1");
            this.layoutControlItem6.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "pgh1line1");
            this.layoutControlItem4.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "label1text");
            this.layoutControlItem5.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "label2text");
            this.layoutControlItem7.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "label3text");
            this.simpleButtonOk.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "OKBtnText");
            this.simpleButtonLoginManual.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "TIPButtonText");
            this.simpleButtonClose.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "CANCELBtnText");
            this.layoutControlItem2.Text = "" + ResourcesLangHelper.GetResourceValueForCurrentLang(dataTableRes, "warningadlogintext");
            // layoutControlItem3 is left without a label.
            this.layoutControlItem3.Text = "";

            ResourcesLangHelper.ClearDataTableResources(dataTableRes);
            dataTableRes = null;
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            // Compares the login with itself after TrimEnd, so a login with trailing whitespace is
            // refused before any directory call. Leading spaces still pass.
            if (this.textEditLogin.Text != this.textEditLogin.Text.TrimEnd())
            {
                ((FormMessageBox)XtraMessageBox.MsgBoxReference).Close();
                XtraMessageBox.Show(((FormMain)MainBase.MainWindowReference).defaultLookAndFeel1.LookAndFeel,
                    null, ResourcesLangHelper.GetResourceValueFromResFile(ResourcesLangHelper.SecurityLoginSelFileTableName, "emsgpassnotok", null)
                    , ResourcesLangHelper.GetResourceValueFromResFile(ResourcesLangHelper.SecurityLoginSelFileTableName, "emsgheader", null), ServerModule.ServerModuleUtils.GetErrorIcon(ServerModule.Enums.TTError.SEC1));
                return;
            }


            // Server time taken before validation. It becomes LAST_UPDATE_DATA and, plus four
            // hours, the session's input stamps.
            DateTime now = END_Time.DatetimeOfServer.Now;
            // Only a true result leads to the employee lookup; false or any other result falls
            // through to the rejection message at the end.
            if (ActiveDirectoryWrapper.ValidateActiveDirectoryLoginFast(this.textEditDomain.Text, this.textEditLogin.Text, this.textEditPassword.Text, END_Time.DatetimeOfServer) == true)
            {
                // The splash stays in front while the lookup and the insert run; every path below
                // closes it.
                FormSplash.BringToFront();
                ((FormMessageBox)XtraMessageBox.MsgBoxReference).Close();

                // Single quotes are doubled so the login can be placed inside the SQL string
                // literals.
                string loginSql = this.textEditLogin.Text.Replace("'", "''");
                // Matches the employee whose ActiveDirectoryUser equals the login or, for
                // employees with no AD user set, whose NAME equals it. When several rows match,
                // only the first row's CodEmp is used.
                DataTable datatable = DataHelperClient.GetInformationFromDatabase("SELECT * FROM EMPLOYEES WHERE ((ActiveDirectoryUser='" + loginSql + "') OR (ActiveDirectoryUser='' AND NAME='" + loginSql + "'))", "EMPLOYEEORADUSER");
                // When no employee matches, the directory check has already passed, yet the user
                // gets the wrong-user-or-password message and the form stays open.
                if (datatable == null || datatable.Rows.Count < 1)
                {
                    FormSplash.CloseForm();

                    ((FormMessageBox)XtraMessageBox.MsgBoxReference).Close();
                    XtraMessageBox.Show(((FormMain)MainBase.MainWindowReference).defaultLookAndFeel1.LookAndFeel,
                        null, ResourcesLangHelper.GetResourceValueFromResFile(ResourcesLangHelper.SecurityLoginSelFileTableName, "emsguserorpassnotok", null)
                        , ResourcesLangHelper.GetResourceValueFromResFile(ResourcesLangHelper.SecurityLoginSelFileTableName, "emsgheader", null), ServerModule.ServerModuleUtils.GetErrorIcon(ServerModule.Enums.TTError.SEC1));
                    return;
                }

                //Informação encriptada do utilizador
                string UserIpName = new XPO_Key_IDsProvider().IPAddress + "/" + new XPO_Key_IDsProvider().HardDiskID + "/" + new XPO_Key_IDsProvider().UserMachineName + ":" + datatable.Rows[0]["CodEmp"].ToString()
                + new XPO_Key_IDsProvider().EncryptedPersona;

                // Server time 10:00, for example, gives 14:00, which goes into both INPUT_DATE and
                // INPUT_DATE_TIME.
                DateTime now_Out = now.AddHours(4);


                // CodEmp is inserted unquoted, as a number; IN_OUT and INPUT_HOUR are fixed
                // literals. UserIpName gets the same quote doubling as the login.
                string str = "INSERT INTO SECURITY_USERS_ONLINE  (CODEMP, IN_OUT, INPUT_DATE, INPUT_HOUR,  INPUT_DATE_TIME , PC_NAME, IP, HOST_NAME, LAST_UPDATE_DATA,ENCRYPTEDKEY) " +
                                     " values ( " + datatable.Rows[0]["CodEmp"].ToString() + ", '2', '" + DataHelperClient.Datetime_ddMMyyyyHHmmss(now_Out).ToString() +
                                                   "','9999','" + DataHelperClient.Datetime_ddMMyyyyHHmmss(now_Out) + "', 'Iphone - " +
                                                   Environment.MachineName + "', '" + IPAddressHelper.GetIPAddressOnly() + "', 'LOCAL'" + ", '" +
                                                   DataHelperClient.Datetime_ddMMyyyyHHmmss(now) + "'" + ",'" + UserIpName.Replace("'", "''") + "')";


                FormMain formMain1 = ((FormMain)MainBase.MainWindowReference);

                // The insert runs while the splash is still shown; the splash is closed only
                // afterwards.
                DataHelperClient.ExecuteSql(str);
                FormSplash.CloseForm();

                // runReason and UserIPAndNameStr are set before FirstRun is called, and
                // activeDirectoryLogin only after it returns, just before the main form is shown.
                time.track.utils.GlobalSettings.runReason = Enums.RunReason.ADlogin;

                formMain1.UserIPAndNameStr = UserIpName;

                formMain1.main1.FirstRun();
                formMain1.activeDirectoryLogin = true;
                formMain1.Show();
                // This form is hidden, not closed.
                this.Hide();
                return;
            }

            ((FormMessageBox)XtraMessageBox.MsgBoxReference).Close();
            // Reached only when the directory validation did not return true.
            XtraMessageBox.Show(((FormMain)MainBase.MainWindowReference).defaultLookAndFeel1.LookAndFeel,
                null, ResourcesLangHelper.GetResourceValueFromResFile(ResourcesLangHelper.SecurityLoginSelFileTableName, "emsgnotok", null)
                , ResourcesLangHelper.GetResourceValueFromResFile(ResourcesLangHelper.SecurityLoginSelFileTableName, "emsgheader", null), ServerModule.ServerModuleUtils.GetErrorIcon(ServerModule.Enums.TTError.SEC1));
        }

        /// <summary>
        /// Closes the splash, the current message box and the main window, in that order.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            FormSplash.CloseForm();
            ((FormMessageBox)XtraMessageBox.MsgBoxReference).Close();
            ((FormMain)MainBase.MainWindowReference).Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
