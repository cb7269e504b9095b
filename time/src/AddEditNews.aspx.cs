/*
 * Backs a page that either creates a news item or edits an existing one, depending on the idNews
 * query value, where "-1" means a new item. Page_Load checks the session and the create or update
 * permission. On the first request that is neither a callback nor a postback, it also writes audit
 * entries, fills the type list and, when editing, calls BindDetails to copy the stored row into
 * the controls. ButtonAdd_Click repeats the permission check and validates the name and type, then
 * either inserts a row or updates it, writing a change audit in four languages. The save path
 * reads dtNewsType and dtNewsDetails, which are assigned only during that first load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using time.track.logic;

public class News_AddEditNews : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStart;
    protected DevExpress.Web.ASPxLabel ASPxLabelType;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxType;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStop;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxLabel ASPxLabelNewsBody;
    protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor DemoHtmlEditor;

    /// <summary>
    /// Key of the news item being edited; "-1" selects create mode. Each request gets a new page
    /// instance, so Page_Load must set this again on every postback before ButtonAdd_Click reads
    /// it.
    /// </summary>
    public string idNews = "-1";
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session: the user goes to the login
            // page with the current path, and nothing else runs.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                // Without an idNews parameter the field keeps "-1", so the page opens in create
                // mode; a failed read also falls back to "-1".
                if (Request.QueryString["idNews"] != null)
                {
                    idNews = Request.QueryString["idNews"].ToString();
                }
            }
            catch (Exception error)
            {
                time.track.utils.Shared.Log.Error("Error getting idNews to add data to form: ", error);
                idNews = "-1";
            }

            // Labels are localized on every request, postbacks included, and before the permission
            // alert, so that the alert shows in the selected language.
            loadLanguageResources();

            // The required right depends on the mode: create mode needs the news-create function
            // and edit mode needs the news-update function. For example, a user with only the
            // update right who opens the page without idNews is sent to HomeUrl.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsCreate) && idNews == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsUpdate) && idNews != "-1"))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Audit, logging and data binding happen only on the initial GET, so a postback keeps
            // what the user typed in the controls.
            if (!this.IsCallback && !this.IsPostBack)
            {
                // Each audit text is the localized "ViewPage" pattern with the localized "News"
                // word inserted as {0}, built once per language.
                string DescPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("News", "PT"));
                string DescEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("News", "EN"));
                string DescFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("News", "FR"));
                string DescES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("News", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, DescPT, DescEN, DescFR, DescES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // The type table is kept in dtNewsType because the edit branch of ButtonAdd_Click
                // looks up the old type's name in it.
                dtNewsType = TimeTrackLogic.Logic.DbMethods.getNewsType();
                ASPxComboBoxType.DataSource = dtNewsType;
                // The combo stores idNewsType as its value and shows name, so ButtonAdd_Click
                // compares the selected value with the stored idNewsType as strings.
                ASPxComboBoxType.ValueField = "idNewsType";
                ASPxComboBoxType.TextField = "name";
                ASPxComboBoxType.DataBind();

                // Both dates default to today; when editing, BindDetails then replaces them with
                // the stored values.
                ASPxDateEditStart.Date = DateTime.Now;
                ASPxDateEditStop.Date = DateTime.Now;

                if (idNews != "-1")
                {
                    BindDetails(idNews);
                }
            }
        }
        catch (Exception error)
        {
            // In cloud mode the AccountID is left-aligned and padded to 20 characters ahead of the
            // message, so log lines from different accounts line up; any failure then ends at the
            // login page.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + error.Message, error);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Loads the row for idNews into dtNewsDetails, writes a read audit and copies the fields into
    /// the controls. If no row comes back, nothing is audited and the controls keep their defaults.
    /// </summary>
    private void BindDetails(string idNews)
    {
        // ButtonAdd_Click later compares the form against row 0 of this table to find which fields
        // the user changed.
        dtNewsDetails = TimeTrackLogic.Logic.DbMethods.getNewsDetails(idNews);
        if (dtNewsDetails != null && dtNewsDetails.Rows.Count > 0)
        {
            // The "News" resource string is used here as a format pattern with the item's name as
            // {0}.
            string DescPT = string.Format(time.track.logic.Shared.Rm_GetString("News", "PT"), dtNewsDetails.Rows[0]["name"].ToString());
            string DescEN = string.Format(time.track.logic.Shared.Rm_GetString("News", "EN"), dtNewsDetails.Rows[0]["name"].ToString());
            string DescFR = string.Format(time.track.logic.Shared.Rm_GetString("News", "FR"), dtNewsDetails.Rows[0]["name"].ToString());
            string DescES = string.Format(time.track.logic.Shared.Rm_GetString("News", "ES"), dtNewsDetails.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, DescPT, DescEN, DescFR, DescES, loggedIdUser, "Portal");
            
            ASPxTextBoxName.Text = dtNewsDetails.Rows[0]["name"].ToString();
            DemoHtmlEditor.Html = dtNewsDetails.Rows[0]["description"].ToString();
            // Only the date part is shown in the editor, but the stored stop value includes a
            // time; see the save, which stores the stop date as the last second of the day.
            ASPxDateEditStart.Date = Convert.ToDateTime(dtNewsDetails.Rows[0]["start"]);
            ASPxDateEditStop.Date = Convert.ToDateTime(dtNewsDetails.Rows[0]["stop"]);
            // The value is set as a string to match the ValueField binding done in Page_Load.
            ASPxComboBoxType.Value = dtNewsDetails.Rows[0]["idNewsType"].ToString();
        }
    }

    private void loadLanguageResources()
    {
        // Sets the language first, so that the Resx lookups below return strings in the chosen
        // language.
        setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.News;
        // The leading asterisk marks the name as required, matching the empty-name check in
        // ButtonAdd_Click.
        ASPxLabel1.Text = "*" + time.track.logic.Resources.Localization.Resx.Name + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabelType.Text = time.track.logic.Resources.Localization.Resx.Type + ":";
        ASPxLabel4.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Back;
        ASPxLabelNewsBody.Text = time.track.logic.Resources.Localization.Resx.NewsBody + ":";
    }

    /// <summary>
    /// Saves the form. The permission check repeats here because a postback can reach this handler
    /// without passing through the first-load path.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsCreate) && idNews == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsUpdate) && idNews != "-1"))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Only an exactly empty string is rejected.
        if (ASPxTextBoxName.Text.CompareTo("") == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        // The combo value is null when no type is selected; later code calls ToString on it, so
        // this check must stay ahead of those calls.
        if (ASPxComboBoxType.Value == null)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentType, "Warning", "");
            return;
        }

        if (idNews == "-1")
        {
            // The stop date is stored as the last second of the chosen day: picking day D gives D
            // plus one day, minus one second, which is D 23:59:59. The start date is stored at
            // midnight. A result of "-1" from addNews means the insert failed.
            if (TimeTrackLogic.Logic.DbMethods.addNews(ASPxTextBoxName.Text, DemoHtmlEditor.Html, ASPxComboBoxType.Value.ToString(), ASPxDateEditStart.Date.Date, ASPxDateEditStop.Date.Date.AddDays(1).AddSeconds(-1)) != "-1")
            {
                // The create audit joins the localized "NewsCreated" text with name, HTML body,
                // start and end text, and type name, separated by " ; ", once per language.
                string DescPT = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsCreated", "PT") + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; " + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text);
                string DescEN = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsCreated", "EN") + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; " + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text);
                string DescFR = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsCreated", "FR") + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; " + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text);
                string DescES = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsCreated", "ES") + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; " + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, DescPT, DescEN, DescFR, DescES, loggedIdUser, "Portal");
                
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.NewsAddedSuccessfully, "Success", "");
                // After a successful add, only name and body are cleared; dates and type stay, and
                // the page stays open for another entry.
                ASPxTextBoxName.Text = "";
                DemoHtmlEditor.Html = "";
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingNews, "Error", "");
            }
        }
        else
        {
            //verifica se existiram alterações e guarda as alieraçoes na base de dados para históricos
            string ChangedFields = "";
            // The four regions that follow run the same five comparisons. Only the language code
            // passed to Rm_GetString differs, so that each language gets its own change text.
            string Lang = "PT";

            #region "PT"

            // Each changed field adds one entry formatted from the "ChangedField" pattern, with
            // the field label as {0}, the old value as {1} and the new value as {2}. Unchanged
            // fields add nothing.
            if (dtNewsDetails.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ChangedFields += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Name", Lang), dtNewsDetails.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtNewsDetails.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ChangedFields += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Description", Lang), dtNewsDetails.Rows[0]["description"].ToString(), DemoHtmlEditor.Html);
            }

            // Dates are compared by their date part only, since the stored stop value carries
            // 23:59:59. A day that was not changed therefore does not count as an edit.
            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["start"]).Date != ASPxDateEditStart.Date.Date)
            {
                ChangedFields += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("StartDate", Lang), dtNewsDetails.Rows[0]["start"].ToString(), ASPxDateEditStart.Text);
            }
            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["stop"]).Date != ASPxDateEditStop.Date.Date)
            {
                ChangedFields += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("EndDate", Lang), dtNewsDetails.Rows[0]["stop"].ToString(), ASPxDateEditStop.Text);
            }

            if (dtNewsDetails.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                // The old type's name comes from dtNewsType, filtered by the stored idNewsType.
                // The new name comes from the combo's selected item.
                DataRow[] result = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNewsDetails.Rows[0]["idNewsType"]));
                ChangedFields += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Type", Lang), result[0]["name"].ToString(), ASPxComboBoxType.SelectedItem.Text);
            }

            // If no field differs, the text is the "NewsChanged" string followed by a space and
            // nothing else.
            string DescPT = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsChanged", Lang) + " " + ChangedFields);

            #endregion

            #region "EN"

            // English pass; it repeats the comparisons above with the EN resources.
            string ChangedFields_EN = "";
            Lang = "EN";

            if (dtNewsDetails.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ChangedFields_EN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Name", Lang), dtNewsDetails.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtNewsDetails.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ChangedFields_EN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Description", Lang), dtNewsDetails.Rows[0]["description"].ToString(), DemoHtmlEditor.Html);
            }

            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["start"]).Date != ASPxDateEditStart.Date.Date)
            {
                ChangedFields_EN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("StartDate", Lang), dtNewsDetails.Rows[0]["start"].ToString(), ASPxDateEditStart.Text);
            }
            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["stop"]).Date != ASPxDateEditStop.Date.Date)
            {
                ChangedFields_EN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("EndDate", Lang), dtNewsDetails.Rows[0]["stop"].ToString(), ASPxDateEditStop.Text);
            }

            if (dtNewsDetails.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                DataRow[] result = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNewsDetails.Rows[0]["idNewsType"]));
                ChangedFields_EN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Type", Lang), result[0]["name"].ToString(), ASPxComboBoxType.SelectedItem.Text);
            }

            string DescEN = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsChanged", Lang) + " " + ChangedFields_EN);

            #endregion

            #region "FR"

            // French pass; it repeats the comparisons with the FR resources.
            string ChangedFields_FR = "";
            Lang = "FR";

            if (dtNewsDetails.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ChangedFields_FR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Name", Lang), dtNewsDetails.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtNewsDetails.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ChangedFields_FR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Description", Lang), dtNewsDetails.Rows[0]["description"].ToString(), DemoHtmlEditor.Html);
            }

            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["start"]).Date != ASPxDateEditStart.Date.Date)
            {
                ChangedFields_FR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("StartDate", Lang), dtNewsDetails.Rows[0]["start"].ToString(), ASPxDateEditStart.Text);
            }
            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["stop"]).Date != ASPxDateEditStop.Date.Date)
            {
                ChangedFields_FR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("EndDate", Lang), dtNewsDetails.Rows[0]["stop"].ToString(), ASPxDateEditStop.Text);
            }

            if (dtNewsDetails.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                DataRow[] result = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNewsDetails.Rows[0]["idNewsType"]));
                ChangedFields_FR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Type", Lang), result[0]["name"].ToString(), ASPxComboBoxType.SelectedItem.Text);
            }

            string DescFR = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsChanged", Lang) + " " + ChangedFields_FR);

            #endregion

            #region "ES"

            // Spanish pass; it repeats the comparisons with the ES resources.
            string ChangedFields_ES = "";
            Lang = "ES";

            if (dtNewsDetails.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ChangedFields_ES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Name", Lang), dtNewsDetails.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtNewsDetails.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ChangedFields_ES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Description", Lang), dtNewsDetails.Rows[0]["description"].ToString(), DemoHtmlEditor.Html);
            }

            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["start"]).Date != ASPxDateEditStart.Date.Date)
            {
                ChangedFields_ES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("StartDate", Lang), dtNewsDetails.Rows[0]["start"].ToString(), ASPxDateEditStart.Text);
            }
            if (Convert.ToDateTime(dtNewsDetails.Rows[0]["stop"]).Date != ASPxDateEditStop.Date.Date)
            {
                ChangedFields_ES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("EndDate", Lang), dtNewsDetails.Rows[0]["stop"].ToString(), ASPxDateEditStop.Text);
            }

            if (dtNewsDetails.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                DataRow[] result = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNewsDetails.Rows[0]["idNewsType"]));
                ChangedFields_ES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", Lang), time.track.logic.Shared.Rm_GetString("Type", Lang), result[0]["name"].ToString(), ASPxComboBoxType.SelectedItem.Text);
            }

            string DescES = string.Format("{0}", time.track.logic.Shared.Rm_GetString("NewsChanged", Lang) + " " + ChangedFields_ES);

            #endregion

            //altera os dados na base de dados
            if (TimeTrackLogic.Logic.DbMethods.changeNews(idNews, ASPxTextBoxName.Text, DemoHtmlEditor.Html, ASPxComboBoxType.Value.ToString(), ASPxDateEditStart.Date.Date, ASPxDateEditStop.Date.Date.AddDays(1).AddSeconds(-1)) == 0)
            {
                // The update audit is written only when changeNews returns 0, which the code
                // treats as success. Any other value shows the error alert, and no audit is
                // written.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, DescPT, DescEN, DescFR, DescES, loggedIdUser, "Portal");
                
                // On success the alert is given ListNews.aspx, unlike the add path, which passes
                // an empty string.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.NewsChangedSuccessfully, "Success", "ListNews.aspx");
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorWhileChangingNews, "Error", "");
            }
        }
    }

    /// <summary>
    /// Leaves the form without saving and returns to the news list.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/News/ListNews.aspx");
    }
}
