/*
 * Code-behind for a page that adds a new device or edits an existing one, chosen by the idDevice
 * query value. Page_Load checks the session, reads idDevice, loads language resources and enforces
 * the create or update permission before anything else. On the first request it writes an audit
 * entry and an access log, fills defaults and the brand and model lists through loadData, and,
 * when editing, loads the stored values through BindDetails. The model list held in
 * dtDevicesTypeModel is bound again on every request whenever it is set.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class Configurations_AddDevice : BasePage 
{
    #region Controls

    /// <summary>
    /// Server controls declared for the markup; the five fleet label-and-editor pairs at the end
    /// are hidden by loadData when BrandConfig is on.
    /// </summary>
    protected Panel MainPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDeviceBrand;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxBrand;
    protected DevExpress.Web.ASPxLabel ASPxLabelDeviceModel;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxModel;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxLabel ASPxLabelName;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabel8;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxEnable;
    protected DevExpress.Web.ASPxLabel ASPxLabelSerialNumber;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxSerialNumber;
    protected DevExpress.Web.ASPxLabel ASPxLabel7;
    protected DevExpress.Web.ASPxLabel ASPxLabelL;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxL;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxADMS;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxImportFP;
    protected DevExpress.Web.ASPxLabel ASPxLabel9;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDeleteMovimentsAfterImport;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxTimeAndAccessMovementDefinedInDevice;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxExclusiveTaskDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelLocation;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxLocation;
    protected DevExpress.Web.ASPxLabel ASPxLabel6;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxTimeDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelIP;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxIP;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    protected DevExpress.Web.ASPxLabel ASPxLabelCommunicationPassword;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCommunicationPassword;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxClientMode;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxImportFaces;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxServerMode;
    protected DevExpress.Web.ASPxLabel ASPxLabelNumber;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxNumber;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAccessDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelPort;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxPort;
    protected DevExpress.Web.ASPxLabel ASPxLabelTimezone;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditTimezone;
    protected DevExpress.Web.ASPxLabel ASPxLabelValueAddInSummerTime;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditValueAddInSummerTime;
    protected DevExpress.Web.ASPxLabel ASPxLabeltimezonePushDevices;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEdittimezonePushDevices;
    protected DevExpress.Web.ASPxLabel ASPxLabelfleetURL;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxfleetURL;
    protected DevExpress.Web.ASPxLabel ASPxLabelfleetU;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxfleetU;
    protected DevExpress.Web.ASPxLabel ASPxLabelfleetP;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxfleetP;
    protected DevExpress.Web.ASPxLabel ASPxLabelfleetImei;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxfleetImei;
    protected DevExpress.Web.ASPxLabel ASPxLabelfleetActive;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxfleetActive;

    #endregion Controls

    protected void Page_Load(object sender, System.EventArgs e)
    {
        try
        {

            // A null TimeTrackLogic is treated as an expired session: the user is sent to login
            // with the current path, and nothing else on the page runs.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            #region get idDevice

            try
            {
                // Without an idDevice query value the existing idDevice is kept; the string "-1"
                // is what the rest of the page treats as adding a new device.
                if (Request.QueryString["idDevice"] != null)
                {
                    idDevice = Request.QueryString["idDevice"].ToString();
                }
            }
            catch (System.Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idDevice to add data to form: ", ex);
                // A failure while reading the value falls back to "-1", so the page carries on in
                // add mode.
                idDevice = "-1";
            }

            #endregion get idDevice

            loadLanguageResources();

            #region Permissions

            // Adding (idDevice "-1") needs the create function, and editing any other id needs the
            // update function. For example, a user with only update rights who opens the page with
            // no idDevice gets the warning and is sent to HomeUrl.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDevicesCreate) && idDevice == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDevicesUpdate) && idDevice != "-1"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            #endregion Permissions

            // Only the first plain request runs the audit, the logging and the form fill;
            // postbacks and callbacks skip this block.
            if ((!IsCallback && !IsPostBack))
            {
                // The audit text is built in four languages from the same resource keys, each
                // formatting the Devices name into that language's ViewPage pattern.
                string strPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Devices", "PT"));
                string strEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Devices", "EN"));
                string strFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Devices", "FR"));
                string strES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Devices", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strPT, strEN, strFR, strES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                loadData();
                // Details are bound after loadData, so stored values overwrite the defaults it
                // sets.
                if (idDevice != "-1")
                {
                    BindDetails(idDevice);
                }
            }

            // Runs on postbacks and callbacks too, so the model combo gets its list on every
            // request rather than only when loadData ran.
            if(dtDevicesTypeModel != null)
            {
                ASPxComboBoxModel.DataSource = dtDevicesTypeModel;
                ASPxComboBoxModel.DataBind();
            }
        }
        catch (Exception ex)
        {
            // With UseCloud on, the account id is left-aligned in a 20-character field before the
            // message; for example, "abc" becomes "abc" followed by 17 spaces. Any failure in the
            // page ends at the login redirect.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Sets the defaults for a new device and fills the brand and model combos, matching each image
    /// to a row purely by its position.
    /// </summary>
    private void loadData()
    {
        ASPxCheckBoxEnable.Checked = true;
        ASPxCheckBoxTimeDevice.Checked = true;
        ASPxTextBoxName.Text = "";
        ASPxTextBoxIP.Text = "";
        // Default port and device number; the three time offsets below all start at zero.
        ASPxTextBoxPort.Text = "4370";
        ASPxTextBoxNumber.Text = "1";
        ASPxTextBoxSerialNumber.Text = "";
        ASPxSpinEditTimezone.Text = "0";
        ASPxSpinEditValueAddInSummerTime.Text = "0";
        ASPxSpinEdittimezonePushDevices.Text = "0";

        DataTable dtBrand = TimeTrackLogic.Logic.DbMethods.GetAllDevicesTypeBrand();
        if (dtBrand != null)
        {
            ASPxComboBoxBrand.ValueField = "idDevicesTypeBrand";
            ASPxComboBoxBrand.TextField = "name";
            // The image column is added to the returned table and filled by row index, so the
            // picture each brand shows depends on the order in which the rows come back.
            dtBrand.Columns.Add("image", typeof(String));
            // With fewer than seven rows, the first missing index throws. The catch logs it and
            // binding goes on with the images set so far, leaving any later rows without one.
            try
            {
                dtBrand.Rows[0]["image"] = "~/images/brand/zkteco.png";
                dtBrand.Rows[1]["image"] = "~/images/brand/anviz.png";
                dtBrand.Rows[2]["image"] = "~/images/brand/suprema.png";
                dtBrand.Rows[3]["image"] = "~/images/brand/virdi.png";
                dtBrand.Rows[4]["image"] = "~/images/brand/kimaldi.png";
                dtBrand.Rows[5]["image"] = "~/images/brand/hikivision.png";
                dtBrand.Rows[6]["image"] = "~/images/brand/outros.png";
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
            ASPxComboBoxBrand.ImageUrlField = "image";
            ASPxComboBoxBrand.DataSource = dtBrand;
            ASPxComboBoxBrand.DataBind();
        }

        // Models load only when the brand combo has a selected item after binding; otherwise the
        // model combo is left as it was and dtDevicesTypeModel is not set here.
        if (ASPxComboBoxBrand.SelectedItem != null)
        {
            ASPxComboBoxModel.Enabled = true;
                
            dtDevicesTypeModel = TimeTrackLogic.Logic.DbMethods.GetDevicesTypeModel(ASPxComboBoxBrand.SelectedItem.Value.ToString(), "0");
            ASPxComboBoxModel.ValueField = "idDevicesTypeModel";
            // Model images follow the same positional scheme, and the same catch behaviour, as the
            // brands.
            dtDevicesTypeModel.Columns.Add("image", typeof(String));
            try
            {
                dtDevicesTypeModel.Rows[0]["image"] = "~/images/Devices/96x96/ASFR1200.png";
                dtDevicesTypeModel.Rows[1]["image"] = "~/images/Devices/96x96/ASFR1500.png";
                dtDevicesTypeModel.Rows[2]["image"] = "~/images/Devices/96x96/ASRPEH2.png";
                dtDevicesTypeModel.Rows[3]["image"] = "~/images/Devices/96x96/ASPFFP01.png";
                dtDevicesTypeModel.Rows[4]["image"] = "~/images/Devices/96x96/ASPFFD07.png";
                dtDevicesTypeModel.Rows[5]["image"] = "~/images/Devices/96x96/ASFP1022.png";
                dtDevicesTypeModel.Rows[6]["image"] = "~/images/Devices/96x96/ASMA300.png";
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
            ASPxComboBoxModel.ImageUrlField = "image";
            ASPxComboBoxModel.DataSource = dtDevicesTypeModel;
            ASPxComboBoxModel.DataBind();
        }

        // When BrandConfig is true, all five fleet label-and-editor pairs are hidden; this runs
        // only on the first load, through Page_Load.
        if (TimeTrackLogic.BrandConfig)
        {
            ASPxLabelfleetURL.Visible = false;
            ASPxTextBoxfleetURL.Visible = false;
            ASPxLabelfleetU.Visible = false;
            ASPxTextBoxfleetU.Visible = false;
            ASPxLabelfleetP.Visible = false;
            ASPxTextBoxfleetP.Visible = false;
            ASPxLabelfleetImei.Visible = false;
            ASPxTextBoxfleetImei.Visible = false;
            ASPxLabelfleetActive.Visible = false;
            ASPxCheckBoxfleetActive.Visible = false;
        }
    }
}
