/*
 * Adds a new holiday or edits an existing one, depending on whether an idHoliday query-string
 * value is present. Page_Load reads that id on every request, checks the matching create or update
 * permission, and only on the first view writes audit and usage logs, binds the city list and, for
 * an edit, fills the form through BindDetails. ButtonAdd_Click then calls addHolidays or
 * changeHolidays and writes the matching audit entry, with the text in four languages. Both
 * BindDetails and the edit branch of the save read the row held in dtHoliday, and they rebuild its
 * date the same way, so that a fixed holiday stored with year 0 is compared as a date in the
 * current year.
 */
using DevExpress.Web;
using QRCoder;
using System;
using System.Drawing.Imaging;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic.Objects;
using time.track.logic;
using System.Web;
using System.DirectoryServices.AccountManagement;
using time.track.utils;
using System.Linq;
using DataLayer;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;

public partial class Configurations_AddHoliday : BasePage
{
    /// <summary>
    /// "-1" means no id was given, so the page is adding a new holiday; any other value is the id
    /// of the holiday being edited, and it is passed to the data methods as a string.
    /// </summary>
    public String idHoliday = "-1";


    /// <summary>
    /// Permission checks and language setup run on every request; auditing, usage logging and data
    /// binding run only on the first GET. Any exception thrown here is logged and sends the user to
    /// the login page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null logic object is handled as an expired session, so the user is sent back to
            // the login page with the current path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
            else
            {
                try
                {
                    // Read on postbacks as well as the first view, because ButtonAdd_Click decides
                    // between add and update from this field. If reading it throws, the catch
                    // below logs the error and resets the field to "-1", which falls back to add
                    // mode.
                    if (Request.QueryString["idHoliday"] != null)
                    {
                        this.idHoliday = Request.QueryString["idHoliday"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("Error getting idHoliday to add data to form: ", ex);
                    this.idHoliday = "-1";
                }

                // Runs before the permission check, so the labels are already localized even when
                // the page only shows the not-allowed alert.
                loadLanguageResources();


                // && binds tighter than ||, so this reads as (no create right and adding) or (no
                // update right and editing). Each mode needs only its own function: a user with
                // update rights but no create rights can still edit.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsHolidaysCreate) && idHoliday == "-1" || !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsHolidaysUpdate) && idHoliday != "-1")
                {
                    ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }

                // Skipped on postbacks and callbacks, so saving or any partial refresh does not
                // log a second page view or rebind the form over the user's edits.
                if (!IsCallback && !IsPostBack)
                {
                    #region Audit

                    // One text is built for each language code, PT, EN, FR and ES, from the same
                    // "ViewPage" and "Holidays" resource keys, and addSystemAudit stores all four
                    // together.
                    string sAudit1 = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Holidays", "PT"));
                    string sAudit2 = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Holidays", "EN"));
                    string sAudit3 = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Holidays", "FR"));
                    string sAudit4 = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Holidays", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, sAudit1, sAudit2, sAudit3, sAudit4,
                        loggedIdUser, "Portal");

                    #endregion

                    #region Save Log

                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    #endregion

                    // Must run before BindDetails, because BindDetails selects the city by finding
                    // its value among the combo items that LoadData binds.
                    LoadData();

                    if (idHoliday != "-1")
                    {
                        BindDetails(idHoliday);
                    }

                }
            }
        }
        catch (Exception ex)
        {
            #region Audit

            // When UseCloud is set, the account id is left-aligned and padded to 20 characters
            // ahead of the message. For example, account "A1" gives "A1" followed by 18 spaces,
            // then the exception text.
            String sAudit1 = (TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message;
            time.track.utils.Shared.Log.Error(sAudit1, ex);

            #endregion
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }

    }


    /// <summary>
    /// Loads one holiday row by id, writes a read audit entry, and copies its date, fixed flag,
    /// name, description and city into the controls. Only the first row is used. If the result is
    /// null or empty, nothing happens and the defaults set by LoadData remain.
    /// </summary>
    private void BindDetails(String idHoliday)
    {

        dtHoliday = TimeTrackLogic.Logic.DbMethods.GetHolidaysByID(idHoliday);

        if (dtHoliday != null)
        {
            if (dtHoliday.Rows.Count > 0)
            {
                #region Audit
                string sAudit1 = string.Format(Shared.Rm_GetString("Holiday", "PT") + " {0}", dtHoliday.Rows[0]["name"].ToString());
                string sAudit2 = string.Format(Shared.Rm_GetString("Holiday", "EN") + " {0}", dtHoliday.Rows[0]["name"].ToString());
                string sAudit3 = string.Format(Shared.Rm_GetString("Holiday", "FR") + " {0}", dtHoliday.Rows[0]["name"].ToString());
                string sAudit4 = string.Format(Shared.Rm_GetString("Holiday", "ES") + " {0}", dtHoliday.Rows[0]["name"].ToString());
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, sAudit1, sAudit2, sAudit3, sAudit4,
                    loggedIdUser, "Portal");
                #endregion

                // A stored year of 0 marks a fixed holiday and is shown in the current year. For
                // example, day 25, month 12, year 0 becomes 25 December of this year, while year
                // 2020 stays as stored.
                var year = Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString()) == 0 ? DateTime.Now.Year : Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString());

                DateTime date = new DateTime(year, Convert.ToInt32(dtHoliday.Rows[0]["month"].ToString()), Convert.ToInt32(dtHoliday.Rows[0]["day"].ToString()));
                ASPxDate.Date = date;
                // The checkbox named Filter is the "Fixed" option, as its localized caption shows.
                ASPxCheckBoxFilter.Checked = Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]);
                ASPxTextBoxName.Text = dtHoliday.Rows[0]["name"].ToString();
                ASPxTextBoxDescription.Text = dtHoliday.Rows[0]["description"].ToString();
                // IndexOfValue compares the stored city id, as text, with the combo values. If the
                // city is not in the list, the index is -1 and no city is selected.
                ASPxComboBoxCity.SelectedIndex = ASPxComboBoxCity.Items.IndexOfValue(dtHoliday.Rows[0]["holidayCity"].ToString());
            }
        }

    }

    private void loadLanguageResources()
    {
        #region Language
        setLanguageFromSelect();

        this.Label28.Text = Resources.Localization.Resx.Holidays;

        ASPxLabelDate.Text = Resources.Localization.Resx.Date + ":";
        ASPxLabel4.Text = Resources.Localization.Resx.Name + ":";
        ASPxLabelIdentityTicketPlace.Text = Resources.Localization.Resx.City + ":";
        ASPxCheckBoxFilter.Text = Resources.Localization.Resx.Fixed;
        ASPxLabel2.Text = Resources.Localization.Resx.Description + ":";
        this.ButtonBack.Text = Resources.Localization.Resx.Return;
        this.ButtonSave.Text = Resources.Localization.Resx.Save;
        #endregion
    }

    /// <summary>
    /// Sets the date to now and rebinds the city combo from getAllCities, using idCity as the value
    /// and name as the text. Clearing the items first keeps the list from holding duplicates.
    /// </summary>
    private void LoadData()
    {
        ASPxDate.Date = DateTime.Now;
        ASPxComboBoxCity.Items.Clear();
        ASPxComboBoxCity.DataSource = TimeTrackLogic.Logic.DbMethods.getAllCities();
        ASPxComboBoxCity.ValueField = "idCity";
        ASPxComboBoxCity.TextField = "name";
        ASPxComboBoxCity.DataBind();
    }
    /// <summary>
    /// Saves the form. With idHoliday "-1" it inserts a new holiday; otherwise it updates the
    /// holiday with that id. Each path writes an audit entry only when the data call reports
    /// success.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        bool filter = ASPxCheckBoxFilter.Checked;
        string name = ASPxTextBoxName.Text;
        string description = ASPxTextBoxDescription.Text;
        // A city must be selected, because SelectedItem is dereferenced here and again in the
        // audit texts.
        string city = ASPxComboBoxCity.SelectedItem.Value.ToString();

        if (idHoliday == "-1")
        {
            // A fixed holiday is stored with year 0, so it repeats every year; any other holiday
            // keeps the picked year. Any result other than the string "-1" counts as success.
            if (TimeTrackLogic.Logic.DbMethods.addHolidays(ASPxDate.Date.Day, ASPxDate.Date.Month, filter ? 0 : ASPxDate.Date.Year, filter, name, description, city, false) != "-1")
            {
                #region Audit
                // The two branches build the same four texts (name ; date text ; city text ;
                // description). The fixed branch only adds a last segment with the localized
                // "Fixed" word.
                if (ASPxCheckBoxFilter.Checked)
                {
                    String sAudit1 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "PT") + " "
                                            + ASPxTextBoxName.Text + " ; "
                                            + ASPxDate.Text + " ; "
                                            + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                            + ASPxTextBoxDescription.Text + " ; "
                                            + Shared.Rm_GetString("Fixed", "PT"));

                    String sAudit2 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "EN") + " "
                                           + ASPxTextBoxName.Text + " ; "
                                           + ASPxDate.Text + " ; "
                                           + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                           + ASPxTextBoxDescription.Text + " ; "
                                           + Shared.Rm_GetString("Fixed", "EN"));

                    String sAudit3 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "FR") + " "
                                           + ASPxTextBoxName.Text + " ; "
                                           + ASPxDate.Text + " ; "
                                           + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                           + ASPxTextBoxDescription.Text + " ; "
                                           + Shared.Rm_GetString("Fixed", "FR"));

                    String sAudit4 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "ES") + " "
                                           + ASPxTextBoxName.Text + " ; "
                                           + ASPxDate.Text + " ; "
                                           + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                           + ASPxTextBoxDescription.Text + " ; "
                                           + Shared.Rm_GetString("Fixed", "ES"));

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, sAudit1, sAudit2, sAudit3, sAudit4,
                    loggedIdUser, "Portal");
                }
                else
                {
                    String sAudit1 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "PT") + " "
                                        + ASPxTextBoxName.Text + " ; "
                                        + ASPxDate.Text + " ; "
                                        + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                        + ASPxTextBoxDescription.Text);

                    String sAudit2 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "EN") + " "
                                           + ASPxTextBoxName.Text + " ; "
                                           + ASPxDate.Text + " ; "
                                           + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                           + ASPxTextBoxDescription.Text);

                    String sAudit3 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "FR") + " "
                                           + ASPxTextBoxName.Text + " ; "
                                           + ASPxDate.Text + " ; "
                                           + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                           + ASPxTextBoxDescription.Text);

                    String sAudit4 = string.Format("{0}", Shared.Rm_GetString("NewHoliday", "ES") + " "
                                           + ASPxTextBoxName.Text + " ; "
                                           + ASPxDate.Text + " ; "
                                           + ASPxComboBoxCity.SelectedItem.Text + " ; "
                                           + ASPxTextBoxDescription.Text);

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, sAudit1, sAudit2, sAudit3, sAudit4,
                    loggedIdUser, "Portal");
                }

                #endregion
                // Only the name and description are cleared after a successful insert, so the date
                // and city remain set for entering another holiday.
                ShowAlertBox(Resources.Localization.Resx.HolidaySuccessfullyAdded, "Success", "");
                ASPxTextBoxName.Text = "";
                ASPxTextBoxDescription.Text = "";
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorAddingHoliday, "Error", "");
            }
        }
        else
        {

            // Uses the same year-0 rule as the insert. Here an integer result of 0 is taken as
            // success, while any other value shows the error alert.
            if (TimeTrackLogic.Logic.DbMethods.changeHolidays(idHoliday, ASPxDate.Date.Day, ASPxDate.Date.Month, filter ? 0 : ASPxDate.Date.Year, filter, name, description, city, false) == 0)
            {
                #region Audit

                // Rebuilds the original date in the same way as BindDetails, so an unchanged fixed
                // holiday compares equal to the date shown, which is in the current year.
                var year = Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString()) == 0 ? DateTime.Now.Year : Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString());

                DateTime date = new DateTime(year, Convert.ToInt32(dtHoliday.Rows[0]["month"].ToString()), Convert.ToInt32(dtHoliday.Rows[0]["day"].ToString()));
                string logPT = "";
                string sLang = "PT";
                // Each language gets its own pass over the same five checks. A "ChangedField"
                // entry, built from the field label, the old value and the new value, is added
                // only for fields whose value differs from the loaded row.
                if (date != ASPxDate.Date)
                {
                    logPT += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Date", sLang), date, ASPxDate.Date);
                }
                if (dtHoliday.Rows[0]["name"].ToString() != name)
                {
                    logPT += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Name", sLang), dtHoliday.Rows[0]["name"].ToString(), name); 
                }                
                if (dtHoliday.Rows[0]["description"].ToString() != description)
                {
                    logPT += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Description", sLang), dtHoliday.Rows[0]["description"].ToString(), description); 
                }
                // The city is compared by its position in the combo list. The old city's display
                // text is then found by its value, so the audit shows names rather than ids.
                if (ASPxComboBoxCity.Items.IndexOfValue(dtHoliday.Rows[0]["holidayCity"].ToString()) != ASPxComboBoxCity.SelectedItem.Index)
                {
                    var dtholidayCityPT = ASPxComboBoxCity.Items.FindByValue(dtHoliday.Rows[0]["holidayCity"].ToString()).Text;
                    logPT += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("City", sLang), dtholidayCityPT, ASPxComboBoxCity.SelectedItem.Text);
                }
                if (Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)
                {
                    // The old and new fixed flags are written with ToString, so they show as True
                    // or False whatever the language.
                    logPT += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Fixed", sLang), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString());
                }

                // When no field changed, the text is just the "ChangeHoliday" label followed by a
                // space.
                String sAudit1 = string.Format("{0}", Shared.Rm_GetString("ChangeHoliday", sLang) + " " + logPT);

                string logEN = "";
                sLang = "EN";
                if (date != ASPxDate.Date)
                {
                    logEN += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Date", sLang), date, ASPxDate.Date);
                }
                if (dtHoliday.Rows[0]["name"].ToString() != name)
                {
                    logEN += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Name", sLang), dtHoliday.Rows[0]["name"].ToString(), name);
                }
                if (dtHoliday.Rows[0]["description"].ToString() != description)
                {
                    logEN += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Description", sLang), dtHoliday.Rows[0]["description"].ToString(), description);
                }
                if (ASPxComboBoxCity.Items.IndexOfValue(dtHoliday.Rows[0]["holidayCity"].ToString()) != ASPxComboBoxCity.SelectedItem.Index)
                {
                    var dtholidayCityEN = ASPxComboBoxCity.Items.FindByValue(dtHoliday.Rows[0]["holidayCity"].ToString()).Text;
                    logEN += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("City", sLang), dtholidayCityEN, ASPxComboBoxCity.SelectedItem.Text);
                }
                if (Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)
                {
                    logEN += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Fixed", sLang), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString());
                }

                String sAudit2 = string.Format("{0}", Shared.Rm_GetString("ChangeHoliday", sLang) + " " + logEN);

                string logFR = "";
                sLang = "FR";
                if (date != ASPxDate.Date)
                {
                    logFR += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Date", sLang), date, ASPxDate.Date);
                }
                if (dtHoliday.Rows[0]["name"].ToString() != name)
                {
                    logFR += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Name", sLang), dtHoliday.Rows[0]["name"].ToString(), name);
                }
                if (dtHoliday.Rows[0]["description"].ToString() != description)
                {
                    logFR += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Description", sLang), dtHoliday.Rows[0]["description"].ToString(), description);
                }
                if (ASPxComboBoxCity.Items.IndexOfValue(dtHoliday.Rows[0]["holidayCity"].ToString()) != ASPxComboBoxCity.SelectedItem.Index)
                {
                    var dtholidayCityFR = ASPxComboBoxCity.Items.FindByValue(dtHoliday.Rows[0]["holidayCity"].ToString()).Text;
                    logFR += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("City", sLang), dtholidayCityFR, ASPxComboBoxCity.SelectedItem.Text);
                }
                if (Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)
                {
                    logFR += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Fixed", sLang), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString());
                }

                String sAudit3 = string.Format("{0}", Shared.Rm_GetString("ChangeHoliday", sLang) + " " + logFR);

                string logES = "";
                sLang = "ES";
                if (date != ASPxDate.Date)
                {
                    logES  += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Date", sLang), date, ASPxDate.Date);
                }
                if (dtHoliday.Rows[0]["name"].ToString() != name)
                {
                    logES += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Name", sLang), dtHoliday.Rows[0]["name"].ToString(), name);
                }
                if (dtHoliday.Rows[0]["description"].ToString() != description)
                {
                    logES += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Description", sLang), dtHoliday.Rows[0]["description"].ToString(), description);
                }
                if (ASPxComboBoxCity.Items.IndexOfValue(dtHoliday.Rows[0]["holidayCity"].ToString()) != ASPxComboBoxCity.SelectedItem.Index)
                {
                    var dtholidayCityES = ASPxComboBoxCity.Items.FindByValue(dtHoliday.Rows[0]["holidayCity"].ToString()).Text;
                    logES += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("City", sLang), dtholidayCityES, ASPxComboBoxCity.SelectedItem.Text);
                }
                if (Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)
                {
                    logES += string.Format(Shared.Rm_GetString("ChangedField", sLang), Shared.Rm_GetString("Fixed", sLang), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString());
                }

                String sAudit4 = string.Format("{0}", Shared.Rm_GetString("ChangeHoliday", sLang) + " " + logES);


                // A single update audit entry holds all four language texts.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, sAudit1, sAudit2, sAudit3, sAudit4,
                        loggedIdUser, "Portal");
                #endregion
                // On success the alert sends the user to EditHoliday.aspx, the same page
                // ButtonBack_Click returns to. The insert branch passes an empty target instead.
                ShowAlertBox(Resources.Localization.Resx.SuccessfullyModifiedHoliday, "Success", "EditHoliday.aspx");
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorModifiedHoliday, "Error", "");
            }
        }
    }

    /// <summary>
    /// Leaves without saving. The form is not validated, and nothing is audited here.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/EditHoliday.aspx");
    }
}
