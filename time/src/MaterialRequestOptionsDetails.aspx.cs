/*
 * Shows and saves one material request option. Page_Load reads the record id from the query string
 * and localizes the labels. Only on the first non-callback request does it write a view audit and
 * page log, then fill the form through BindDetails when an id was given. ButtonAdd_Click uses the
 * same id to choose between insert and update, so Page_Load must have set it before the click
 * handler runs. Without an id the page stays in add mode.
 */
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;

public partial class AuxiliaryTables_MaterialRequestOptionsDetails : BasePage
{
    /// <summary>
    /// Sentinel "-1" means no record was requested: BindDetails is skipped and saving adds a new
    /// option instead of updating one.
    /// </summary>
    public string id = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic sends the user to the login page and stops, since every later
            // step calls through it.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // Gets the id of record to display.
            try
            {
                // The id is kept as a raw string, so ?id=42 gives "42". If reading it throws, the
                // page falls back to add mode with "-1".
                if (Request.QueryString["id"] != null)
                    id = Request.QueryString["id"].ToString();
            }
            catch (Exception exc)
            {
                Log.Error("Error getting id to add data to form: ", exc);
                id = "-1";
            }

            // Runs on every request, postbacks included, so labels and button texts are set before
            // any handler uses them.
            loadLanguageResources();

            // If is the first time data is loaded
            if (!IsCallback && !IsPostBack)
            {
                string OperationEN = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TypeOfDocuments", "PT"));
                string OperationPT = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TypeOfDocuments", "EN"));
                string OperationFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TypeOfDocuments", "FR"));
                string OperationES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TypeOfDocuments", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, OperationEN, OperationPT, OperationFR, OperationES, loggedIdUser, "Portal");
                
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Binding happens only on the first load; on postbacks the text box and check box
                // keep the values posted by the user.
                if (id != "-1")
                {
                    BindDetails();
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned in a 20-character field before the
            // message. Any failure during loading ends at the login page.
            Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void BindDetails()
    {
        // Reads the option by id. A null or empty table leaves the form blank and writes no read
        // audit.
        dtMaterialRequestOptionsDetails = TimeTrackLogic.Logic.DbMethods.GetMaterialRequestOptions(id);

        if (dtMaterialRequestOptionsDetails != null && dtMaterialRequestOptionsDetails.Rows.Count > 0)
        {
            // Each audit text is the localized title followed by the record name from the first
            // row.
            string OperationEN = string.Format(Shared.Rm_GetString("TypeOfDocuments", "PT") + " {0}", dtMaterialRequestOptionsDetails.Rows[0]["name"].ToString());
            string OperationPT = string.Format(Shared.Rm_GetString("TypeOfDocuments", "EN") + " {0}", dtMaterialRequestOptionsDetails.Rows[0]["name"].ToString());
            string OperationFR = string.Format(Shared.Rm_GetString("TypeOfDocuments", "FR") + " {0}", dtMaterialRequestOptionsDetails.Rows[0]["name"].ToString());
            string OperationES = string.Format(Shared.Rm_GetString("TypeOfDocuments", "ES") + " {0}", dtMaterialRequestOptionsDetails.Rows[0]["name"].ToString());

            // The read audit is written only when a row was found.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, OperationEN, OperationPT, OperationFR, OperationES, loggedIdUser, "Portal");

            // Only the first row is used; the name fills the text box and the enable column sets
            // the check box.
            ASPxTextBoxName.Text = dtMaterialRequestOptionsDetails.Rows[0]["name"].ToString();
            ASPxCheckBoxEnable.Checked = Convert.ToBoolean(dtMaterialRequestOptionsDetails.Rows[0]["enable"]);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.MaterialRequest;
        ASPxLabelName.Text = "*" + time.track.logic.Resources.Localization.Resx.Name + ":";
        ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Blank or whitespace-only names are rejected with an alert before any database call.
        if (string.IsNullOrWhiteSpace(ASPxTextBoxName.Text))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

        if (id == "-1")
        {
            // Add signals failure with -1. On success the name box is cleared and the page stays
            // here, ready for another entry.
            if (TimeTrackLogic.Logic.DbMethods.AddMaterialRequestOptions(ASPxTextBoxName.Text, ASPxCheckBoxEnable.Checked) != -1)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
                ASPxTextBoxName.Text = "";
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingData, "Error", "");
            }
        }
        else
        {
            // Update signals success with 0. On success the alert sends the user back to the list
            // page; any other result keeps the form open.
            if (TimeTrackLogic.Logic.DbMethods.UpdateMaterialRequestOptions(id, ASPxTextBoxName.Text, ASPxCheckBoxEnable.Checked) == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ChangedWithASuccess, "Success", "MaterialRequestOptionsList.aspx");
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
            }
        }
    }

    /// <summary>
    /// Leaves without saving anything.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/MaterialRequestOptionsList.aspx");
    }
}
