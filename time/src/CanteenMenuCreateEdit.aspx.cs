/*
 * Serves a form that either creates a canteen menu or edits the one picked by the id query-string
 * value, which stays "-1" for a new menu. Page_Load reads the id on every request and localizes
 * labels. On the first load only, it audits the view, fills the weekday combo, sets both time
 * editors to midnight and, for an existing id, calls BindDetails to copy the stored row into the
 * controls. ButtonAdd_Click validates the inputs and calls the add or the edit database method
 * depending on that same id. ButtonBack_Click returns to the menu list.
 */
using DevExpress.Data.Filtering;
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using DevExpress.Utils;

public partial class CanteenMenuCreateEdit : BasePage
{
    /// <summary>
    /// The id
    /// </summary>
    public string id = "-1";

    //----------------------------------------
    //------------PAGE LOAD-------------------
    //----------------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {

        // Any exception during the load, including one from the audit or from binding, is logged
        // and sends the user to the login page as an expired session.
        try
        {

            // With no logic object there is no session context, so the user is sent to log in
            // before any control or database is touched.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //---------------------
            //GET PARAMETERS
            //---------------------
            try
            {
                // This runs on every request, postbacks included, because the id field starts at
                // "-1" on each new page instance and ButtonAdd_Click relies on it to choose
                // between add and edit.
                if (Request.QueryString["id"] != null)
                {
                    id = Request.QueryString["id"].ToString();
                }

            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting id to add data to form: ", ex);
                id = "-1";
            }

            //--------------------------
            //LANGUAGE
            //--------------------------
            loadLanguageResources();

            //---------------------
            //List Init all data
            //---------------------
            if (!IsCallback && !IsPostBack)
            {
                //-------------------------------
                //SYSTEM AUDIT
                //-------------------------------
                string recordPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), "Menu");
                string recordEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), "Menu");
                string recordFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), "Menu");
                string recordES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), "Menu");
                // The same ViewPage template is formatted in four languages so the audit entry is
                // stored in each; this runs only on the first load, so postbacks add no further
                // entries.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, recordPT, recordEN, recordFR, recordES, loggedIdUser, "Portal");

                // Create a DataTable with weekdays
                DataTable weekdays = new DataTable();
                // Ids 1 to 7 map Sunday to Saturday; LoadInitData on the list page decodes stored
                // values with the same mapping, so both must change together.
                weekdays.Columns.Add("id", typeof(int));
                weekdays.Columns.Add("name", typeof(string));
                weekdays.Rows.Add(1, Resx.Sunday);
                weekdays.Rows.Add(2, Resx.Monday);
                weekdays.Rows.Add(3, Resx.Tuesday);
                weekdays.Rows.Add(4, Resx.Wednesday);
                weekdays.Rows.Add(5, Resx.Thursday);
                weekdays.Rows.Add(6, Resx.Friday);
                weekdays.Rows.Add(7, Resx.Saturday);


                // Bind the ComboBox to the DataTable
                ASPxComboBoxDayOfWeekUntilAllowReservation.ValueField = "id";
                ASPxComboBoxDayOfWeekUntilAllowReservation.TextField = "name";
                ASPxComboBoxDayOfWeekUntilAllowReservation.DataSource = weekdays;
                ASPxComboBoxDayOfWeekUntilAllowReservation.DataBind();
                // Both editors start at midnight today; BindDetails overwrites them when an
                // existing menu is loaded, which is why it runs after this.
                ASPxTimeEditStartTime.DateTime = DateTime.Now.Date; // This will set the time to 00:00:00
                ASPxTimeEditEndTime.DateTime = DateTime.Now.Date; // This will set the time to 00:00:00
                //--------------------------
                //USER ACTION LOG
                //--------------------------
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);


                //-----------------------
                //Bind Data in form
                //----------------------
                if (id != "-1")
                {
                    BindDetails(id);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
    }
    //------------------------------------
    //BIND GRID VIEW WITH DATA 
    //------------------------------------
    private void BindDetails(string id)
    {
        // Only the first returned row is used; when the query yields null or no rows, the form
        // keeps its defaults and no read audit is written. Each column read below must exist and
        // hold a non-null value, since Convert throws on DBNull and the exception then falls
        // through to Page_Load's handler.
        dtCanteenMenuCreateEdit = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu(id);
        if (dtCanteenMenuCreateEdit != null && dtCanteenMenuCreateEdit.Rows.Count > 0)
        {
            //-------------------------------
            //SYSTEM AUDIT
            //-------------------------------
            string recordPT = string.Format("Menu" + " {0}", dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());
            string recordEN = string.Format("Menu" + " {0}", dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());
            string recordFR = string.Format("Menu" + " {0}", dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());
            string recordES = string.Format("Menu" + " {0}", dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, recordPT, recordEN, recordFR, recordES, loggedIdUser, "Portal");
            ASPxTextBoxName.Text = dtCanteenMenuCreateEdit.Rows[0]["name"].ToString();
            ASPxCheckonlyOnePlateType.Checked = Convert.ToBoolean(dtCanteenMenuCreateEdit.Rows[0]["onlyOnePlateType"]);
            ASPxCheckBoxallowSelectIndividualPlates.Checked = Convert.ToBoolean(dtCanteenMenuCreateEdit.Rows[0]["allowSelectIndividualPlates"]);
            ASPxTimeEditStartTime.DateTime = Convert.ToDateTime(dtCanteenMenuCreateEdit.Rows[0]["startTime"]);
            ASPxTimeEditEndTime.DateTime = Convert.ToDateTime(dtCanteenMenuCreateEdit.Rows[0]["endTime"]);
            ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked = Convert.ToBoolean(dtCanteenMenuCreateEdit.Rows[0]["reservationsNeedToBeInWeekBefore"]);
            ASPxSpinEditMinNumberDaysToMakeReservation.Value = Convert.ToInt32(dtCanteenMenuCreateEdit.Rows[0]["minNumberDaysToMakeReservation"]);
            ASPxSpinEditMinNumberOfDaysToCancel.Value = Convert.ToInt32(dtCanteenMenuCreateEdit.Rows[0]["minNumberOfDaysToCancel"]);
            ASPxComboBoxDayOfWeekUntilAllowReservation.Value = dtCanteenMenuCreateEdit.Rows[0]["dayOfWeekUntilAllowReservation"].ToString();
        }
    }
    //------------------------------------
    // Load Language And Set Labels Text
    //------------------------------------
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        // The page title is fixed text, not a resource; the name label gets a leading asterisk
        // marking it as required, e.g. "*Name:".
        Label28.Text = "Menu";
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }
    //----------------------------------------------
    //Save or Update BUTTON click to modify record
    //----------------------------------------------
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected, and the method returns before anything is saved.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }
        // Defaults to 1 (Sunday) when no weekday is picked, which the next check allows only when
        // reservations need not be in the week before.
        int dayOfWeekUntilAllowReservation = 1;
        if (ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked && ASPxComboBoxDayOfWeekUntilAllowReservation.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um dia da semana!", "Warning", "");
            return;
        }
        if (ASPxComboBoxDayOfWeekUntilAllowReservation.SelectedItem != null)
        {
            dayOfWeekUntilAllowReservation = Convert.ToInt32(ASPxComboBoxDayOfWeekUntilAllowReservation.SelectedItem.Value);
        }

        //--------------------------
        //SAVE OR UPDATE
        //--------------------------
        if (id == "-1")
        {
            // Both branches send the same nine fields, with the spin edits converted to int; a
            // result of zero or more counts as success and a negative one as failure. After an add
            // only the name is cleared, so the other settings stay for the next menu.
            if (TimeTrackLogic.Logic.DbMethods.AddCanteenMenu(ASPxTextBoxName.Text, ASPxCheckonlyOnePlateType.Checked,
                ASPxCheckBoxallowSelectIndividualPlates.Checked, ASPxTimeEditStartTime.DateTime, ASPxTimeEditEndTime.DateTime,
                ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked, dayOfWeekUntilAllowReservation, Convert.ToInt32(ASPxSpinEditMinNumberDaysToMakeReservation.Value), Convert.ToInt32(ASPxSpinEditMinNumberOfDaysToCancel.Value)) >= 0)
            {
                ShowAlertBox("Menu adicionado com sucesso!", "Success", "");
                ASPxTextBoxName.Text = "";
            }
            else
            {
                ShowAlertBox("Erro ao adicionar Menu!", "Error", "");
            }
        }
        else 
        {
            // On success, editing passes the list page as the third argument to ShowAlertBox,
            // whereas adding passes an empty string.
            if (TimeTrackLogic.Logic.DbMethods.EditCanteenMenu(id, ASPxTextBoxName.Text, ASPxCheckonlyOnePlateType.Checked,
                ASPxCheckBoxallowSelectIndividualPlates.Checked, ASPxTimeEditStartTime.DateTime, ASPxTimeEditEndTime.DateTime,
                ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked, dayOfWeekUntilAllowReservation, Convert.ToInt32(ASPxSpinEditMinNumberDaysToMakeReservation.Value), Convert.ToInt32(ASPxSpinEditMinNumberOfDaysToCancel.Value)) >= 0)
            {
                ShowAlertBox("Menu editado com sucesso!", "Success", "CanteenMenuList.aspx");
            } 
            else
            {
                ShowAlertBox("Erro ao editar Menu!", "Error", "");
            }
        }
    }
    //------------------------------
    //BACK BUTTON click to go back
    //-----------------------------
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Navigates without saving; the app-relative path places the list under the Canteen
        // folder.
        this.Page.Response.Redirect("~/Canteen/CanteenMenuList.aspx");
    }
}
