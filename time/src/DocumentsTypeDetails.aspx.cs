/*
 * Creates or renames a document type: with no id in the query string a new record is made,
 * otherwise the given one is loaded into the name box on the first request. Page_Load localizes
 * the labels, requires the document-type list right for both modes and writes the view and read
 * audits. ButtonAdd_Click repeats that right check before saving, because a postback button
 * handler still runs after Page_Load has shown the alert and returned.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using UtilsShared = time.track.utils.Shared;

public partial class AuxiliaryTables_DocumentsTypeDetails : BasePage
{
    /// <summary>
    /// Record id taken from the query string, read again on every request before the click handler
    /// runs; "-1" means create.
    /// </summary>
    public string id = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                if (Request.QueryString["id"] != null)
                {
                    id = Request.QueryString["id"].ToString();
                }
            }
            catch (Exception ex)
            {
                UtilsShared.Log.Error($"Error getting id to add data to form: ", ex);
                id = "-1";
            }

            loadLanguageResources();

            // One list right gates viewing, creating and editing alike; no separate create or
            // update right is checked here.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesDocumentsTypeList))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback)
            {
                if (!IsPostBack)
                {
                    string auditPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TypeOfDocuments", "PT"));
                    string auditEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TypeOfDocuments", "EN"));
                    string auditFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TypeOfDocuments", "FR"));
                    string auditES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TypeOfDocuments", "ES"));

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    if (id != "-1")
                    {
                        BindDetails();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            UtilsShared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void BindDetails()
    {
        // Loads the record for the current id; only its first row is read, and with no row the
        // name box stays empty and no read audit is written.
        dtDocumentsTypeDetails = TimeTrackLogic.Logic.DbMethods.GetDocumentsType(id);

        if (dtDocumentsTypeDetails != null && dtDocumentsTypeDetails.Rows.Count > 0)
        {
            string auditPT = string.Format(Shared.Rm_GetString("TypeOfDocuments", "PT") + " {0}", dtDocumentsTypeDetails.Rows[0]["name"].ToString());
            string auditEN = string.Format(Shared.Rm_GetString("TypeOfDocuments", "EN") + " {0}", dtDocumentsTypeDetails.Rows[0]["name"].ToString());
            string auditFR = string.Format(Shared.Rm_GetString("TypeOfDocuments", "FR") + " {0}", dtDocumentsTypeDetails.Rows[0]["name"].ToString());
            string auditES = string.Format(Shared.Rm_GetString("TypeOfDocuments", "ES") + " {0}", dtDocumentsTypeDetails.Rows[0]["name"].ToString());

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

            ASPxTextBoxName.Text = dtDocumentsTypeDetails.Rows[0]["name"].ToString();
        }
    }

    #region Language resources

    private void loadLanguageResources()
    {
        //from SelectLanguage
        setLanguageFromSelect();

        Label28.Text = Resx.TypeOfDocuments;
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }
    #endregion;

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesDocumentsTypeList))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Only an exactly empty name is refused; no duplicate-name check is made before saving.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", string.Empty);
            return;
        }

        if (id == "-1")
        {
            // Any result other than -1 counts as a successful insert; the box is then cleared so
            // another type can be entered.
            if (TimeTrackLogic.Logic.DbMethods.AddDocumentsType(ASPxTextBoxName.Text) != -1)
            {
                ShowAlertBox(Resx.DataSavedSuccessfully, "Success", string.Empty);
                ASPxTextBoxName.Text = "";
                return;
            }

            ShowAlertBox(Resx.ErrorAddingData, "Error", string.Empty);
            return;
        }

        // The update counts as successful only when it returns 0, and that alert is given the list
        // page as its target instead of an empty one.
        if (TimeTrackLogic.Logic.DbMethods.UpdateDocumentsType(id, ASPxTextBoxName.Text) == 0)
        {
            ShowAlertBox(Resx.ChangedWithASuccess, "Success", "DocumentsTypeList.aspx");
            return;
        }

        ShowAlertBox(Resx.ErrorChangingTheData, "Error", string.Empty);
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/DocumentsTypeList.aspx");
    }
}
