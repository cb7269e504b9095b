/*
 * Serves a proof-of-life dashboard page. Each request first confirms that the logic object and the
 * session login state exist. It then localizes all captions, and only afterwards checks the
 * licensed module and the user's function list. Only the first plain GET writes an audit entry and
 * a visit log and seeds the date pickers around the current moment. Localized texts are kept in
 * protected fields, which derived page code can read. Two static web methods route document clicks
 * through UpdateDocumentoRead.
 */
using System;
using System.Web.UI;
using DevExpress.XtraReports.UI;
using System.Web.Services;
using System.Web.Script.Serialization;
using DevExpress.Web;
using System.Linq;
using time.track.logic;
using Resources = time.track.logic.Resources;

public class Common_ProofOfLifeDashboard : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel Panel1;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabelStartDate;
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxLabel ASPxLabelFilter;
    protected ASPxRadioButtonList ASPxRadioButtonList;
    protected ASPxButton ASPxButtonConsult;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divSideBar;

    /// <summary>
    /// These are Portuguese defaults. loadLanguageResources replaces every one of them on any
    /// request that passes the session check, so they only remain when Page_Load returns early at
    /// the redirect.
    /// </summary>
    protected string titleProofOfLifeList = "NOTÍCIAS";
    protected string titleProofOfLifePie = "NOTÍCIAS";
    protected string titleProofOfLifeLine = "NOTÍCIAS";
    protected string titleProofOfLifeBar = "NOTÍCIAS";
    protected string textMore = "Mais";
    protected string textNoData = "Sem dados";
    protected string textLoading = "A carregar";
    protected string textRelease = "Solte para atualizar";
    protected string textPull = "Puxe para atualizar";
    protected string textRefresh = "A atualizar";
    protected string textNumber = "A atualizar";
    protected string textName = "A atualizar";
    protected string textDepartment = "A atualizar";
    protected string textDateProofOfLife = "A atualizar";
    protected string textDateNextProofOfLife = "A atualizar";
    protected string textNotes = "A atualizar";
    protected string textStatus = "A atualizar";
    protected string textPendent = "A atualizar";
    protected string textSuspended = "A atualizar";
    protected string textSuccess = "A atualizar";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Any one of the four values missing counts as an expired session. The return keeps the
        // rest of Page_Load from touching controls or the logic object.
        if (TimeTrackLogic == null || Session["UserId"] == null || Session["Password"] == null || Session["Login"] == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
 
        // This runs before the licence and permission checks, so the Resx alert texts used there
        // are read after setLanguageFromSelect.
        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleProofOfLife)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Access needs both the licensed module and this dashboard's function id. Either failure
        // shows a warning that points at HomeUrl and ends the load.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesProofOfLifeDashboard))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Postbacks and callbacks skip this block, so a button click neither writes another audit
        // row nor overwrites dates the user picked.
        if (!IsCallback && !IsPostBack)
        {
            // The ViewPage text is a format pattern filled with the DashboardPreferences text,
            // once per language, so a single audit row carries PT, EN, FR and ES.
            string desc_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("DashboardPreferences", "PT"));
            string desc_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("DashboardPreferences", "EN"));
            string desc_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("DashboardPreferences", "FR"));
            string desc_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("DashboardPreferences", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc_pt, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, this.AccountID, Request.Url.AbsolutePath);
            // This sets a 30-day window centred on now, and both ends keep the current time of
            // day. For example, 14:00 gives 14:00 fifteen days back and 14:00 fifteen days ahead.
            ASPxDateEditStartDate.Date = DateTime.Now.AddDays(-15);
            ASPxDateEditEndDate.Date = DateTime.Now.AddDays(15);

        }
     
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();       


        titleProofOfLifeList = Resources.Localization.Resx.ProofOfLife.ToUpper();
        titleProofOfLifePie = Resources.Localization.Resx.Suspended_RegularPerPeriod.ToUpper();
        titleProofOfLifeLine = Resources.Localization.Resx.TotalLifeTestsPerformed.ToUpper();
        titleProofOfLifeBar = Resources.Localization.Resx.TotalsPerYear.ToUpper();


        textMore = Resources.Localization.Resx.More;
        textNoData = Resources.Localization.Resx.NoData;
        textLoading = Resources.Localization.Resx.Loading;
        textRelease = Resources.Localization.Resx.ReleaseToRefresh;
        textPull = Resources.Localization.Resx.PullToRefresh;
        textRefresh = Resources.Localization.Resx.Updating;


        // Field labels get a trailing ": " so a value can be appended directly after them.
        textNumber = Resources.Localization.Resx.Number + ": ";
        textName = Resources.Localization.Resx.Name + ": ";
        textDepartment = Resources.Localization.Resx.Department + ": ";
        textDateProofOfLife = Resources.Localization.Resx.DateOfProofOfLife + ": ";
        textDateNextProofOfLife = Resources.Localization.Resx.DateOfNextLifeTest + ": ";
        textNotes = Resources.Localization.Resx.Notes + ": ";
        textStatus = Resources.Localization.Resx.Status + ": ";
        textPendent = Resources.Localization.Resx.Pending + ": ";
        textSuspended = Resources.Localization.Resx.Suspended + ": ";
        textSuccess = Resources.Localization.Resx.Regular + ": ";

        ASPxLabelStartDate.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabelEndDate.Text = Resources.Localization.Resx.EndDate + ":";
        ASPxLabelFilter.Text = Resources.Localization.Resx.Filter + ":";
        // Indexes 0 to 2 require at least three radio items, captioned by position as all,
        // suspended and regular. A shorter list throws.
        ASPxRadioButtonList.Items[0].Text = Resources.Localization.Resx.All;
        ASPxRadioButtonList.Items[1].Text = Resources.Localization.Resx.Suspended;
        ASPxRadioButtonList.Items[2].Text = Resources.Localization.Resx.Regular;
        ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;
    }

    protected void ASPxDateEditDatedashboard_DateChanged(object sender, EventArgs e)
    {
        
    }

    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {

    }

    [WebMethod]
    public static string DocDownloadClicked(string id)
    {
        Common_ProofOfLifeDashboard p = new Common_ProofOfLifeDashboard();
        p.UpdateDocumentoRead(id, 0);
        return id;
    }
    [WebMethod]
    public static string DocReadedClicked(string id)
    {
        Common_ProofOfLifeDashboard p = new Common_ProofOfLifeDashboard();
        p.UpdateDocumentoRead(id, 1);
        return id;
    }
    /// <summary>
    /// A null or empty id does nothing. Type 0 records a download, type 1 records a read, and any
    /// other value is ignored.
    /// </summary>
    public void UpdateDocumentoRead(string id,int type) {
        if (!string.IsNullOrEmpty(id)) {
            if (type==0)
            {
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesDownload(id);
            }
            else if (type == 1)
            {
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesReaded(id);
            }
        }
    }
}
