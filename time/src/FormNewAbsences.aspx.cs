/*
 * Code-behind for the page that creates a new employee absence or edits the one named by the
 * idAbsence query value. Page_Load reads that id, checks access, and on the first request fills
 * defaults. It then loads any existing absence and makes a random temp folder for the
 * justification files uploaded in this session. The two upload handlers save files into that
 * folder and list them in the justification grid. ButtonNew_Click checks the form, moves a
 * whole-day range onto the employee's schedule day boundary, and checks overlaps and the reason's
 * limits before passing everything, with the temp files, to ProcessAbsencesToDB. idAbsence,
 * tempPath and dtJustifications are the state these steps share.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Collections;
using System.IO;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DevExpress.Web.ASPxTreeList;
using time.track.utils.Shared;
using Localization = time.track.logic.Resources.Localization;

public partial class WorkFlow_FormNewAbsences : BasePage
{
    /// <summary>
    /// The tree sits inside the ddNodes drop-down, so it is fetched once with FindControl and not
    /// reached as a page field.
    /// </summary>
    ASPxTreeList TreeDeps;
    /// <summary>
    /// "-1" means a new absence; any other value is the id of the absence being edited, and it
    /// chooses the title, the needed permission and insert versus update.
    /// </summary>
    string idAbsence = "-1";
    /// <summary>
    /// Texts for the delete-confirm dialog, filled in loadLanguageResources and left public so the
    /// page markup can read them; ImageButtonDelete_Command expects confirm_value to equal the
    /// Confirm text stored in yes.
    /// </summary>
    public string delete = "";
    public string yes = "";
    public string no = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no logic object the session is treated as ended, and the user is sent to login with
        // this page as the return path.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        if (TreeDeps == null)
            TreeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");

        // The tree is rebound on every request, postbacks included, so ButtonNew_Click can still
        // read TreeDeps.FocusedNode.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Picking a file in the plain upload control calls the client UploadFile function, which
        // leads to the server UploadFile handler.
        FileUpload1.Attributes["onchange"] = "UploadFile(this)";
        try
        {
            // A missing query value leaves the "-1" default, so the page opens in create mode.
            if (Request.QueryString["idAbsence"] != null)
            {
                idAbsence = Request.QueryString["idAbsence"].ToString();
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error getting idEmployee to add data to form: ", ex);
            idAbsence = "-1";
        }

        // Runs before the access check because its title choice and the check both rely on
        // idAbsence being settled.
        loadLanguageResources();


        // Checked on every request, so postbacks and callbacks are blocked as well when permission
        // is missing.
        if (!CanAccessAbsence())
        {
            ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Defaults, the audit entry and the temp folder are set only on the first plain GET;
        // postbacks keep what the user typed.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string infoPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddAbsences", "PT"));
            string infoEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddAbsences", "EN"));
            string infoFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddAbsences", "FR"));
            string infoES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddAbsences", "ES"));

            // One audit row carries the page-view text in four languages, each built from the
            // ViewPage format and the AddAbsences name.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, infoPT, infoEN, infoFR, infoES, loggedIdUser, "Portal");

            ASPxLabelNumberDay.Text = "1";

            // Must run before BindDetails: defaults are set first and then replaced by the stored
            // absence, and a reason not found in the combo keeps index 0.
            loadInitialData();
            // Users limited to their own data get no employee picker; the save handler then uses
            // loggedIdEmployees.
            if (OnlyIsData)
                ShowHideControls(false);

            if ((idAbsence != "-1") && (idAbsence != null))
            {
                BindDetails(idAbsence);
            }

            // The folder name is 8 random characters under temp, so each page session gets its own
            // upload folder; the save and upload handlers later use the path stored here.
            string appPath = Server.MapPath("~");
            if (!appPath.EndsWith("\\"))
                appPath += "\\";
            tempPath = appPath + "temp" + "\\" + Utils.RandomString(8);
            try
            {
                Directory.CreateDirectory(tempPath);
            }
            catch (Exception ex) { Log.Error("", ex); }
        }
        // Rebinding on each request keeps the grid filled on postbacks, including rows UploadFile
        // has added in memory.
        if (dtJustifications != null)
        {
            ASPxGridView1.DataSource = dtJustifications;
            ASPxGridView1.DataBind();
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        // The title depends only on whether an id came in the query string.
        if (idAbsence == "-1")
            Label28.Text = Localization.Resx.AddAbsences;
        else
            Label28.Text = Localization.Resx.EditAbsences;

        ASPxLabelDep.Text = "*" + Localization.Resx.Department + "/" + Localization.Resx.Employee + ":";
        ASPxLabel5.Text = "*" + Localization.Resx.StartDate + ":";
        ASPxLabelBreakStart.Text = "*" + Localization.Resx.StartTime + ":";
        ASPxLabel2.Text = "*" + Localization.Resx.Reason + ":";
        ASPxLabel4.Text = Localization.Resx.Observations + ":";
        ASPxLabel1.Text = "*" + Localization.Resx.EndDate + ":";
        ASPxLabelBreakEnd.Text = "*" + Localization.Resx.EndTime + ":";
        ASPxLabel3.Text = Localization.Resx.NumberOfDays + ":";
        ASPxLabel7.Text = Localization.Resx.Justification + ":";

        ButtonSave.Text = Localization.Resx.Save;
        ButtonBack.Text = Localization.Resx.Back;

        ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.NoDataForPages; //"No data for pages";
        ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns; // "Drag a column header here to group by that column ";
        ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData; // "No data to display";
        ASPxGridView1.SettingsLoadingPanel.Text = Localization.Resx.Refresh; // "Loading...";
        ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF; // "All";

        ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records; // "Page {0} of {1} ({2} records)";
        // This overwrites the Summary.Text set just above, so the page-records format is the one
        // that shows.
        ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records; // "Page {0} of {1} ({2} records)";
        ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next; // ">";
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous; // "<";

        btnUpload.Text = Localization.Resx.Load;

        // Columns are matched by their type name and then by Name ("Apagar", "justificationName");
        // a column that is renamed or retyped keeps its default caption.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn") == true)
            {
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Apagar") == true)
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Delete; // "Delete";
                }
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("justificationName") == true)
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Name; // "Name";
                }
            }
        }

        delete = Localization.Resx.DeleteQuestion;//Are you sure you want to delete ?
        yes = Localization.Resx.Confirm; // "Confirm
        no = Localization.Resx.Cancel; // Cancelar
    }

    /// <summary>
    /// Fills the form from the first row GetAbsence returns; an empty or null table leaves the
    /// defaults from loadInitialData as they are.
    /// </summary>
    private void BindDetails(string id)
    {
        System.Data.DataTable table = TimeTrackLogic.Logic.DbMethods.GetAbsence(id);
        if ((table != null) && (table.Rows.Count > 0))
        {
            // startDate and endDate each fill both a date editor and a time editor, and the save
            // handler rebuilds the values from these pairs.
            ASPxDateEdit1.Date = System.Convert.ToDateTime(table.Rows[0]["startDate"]);
            ASPxDateEdit2.Date = System.Convert.ToDateTime(table.Rows[0]["endDate"]);
            ASPxTimeEditStart.DateTime = System.Convert.ToDateTime(table.Rows[0]["startDate"]);
            ASPxTimeEditEnd.DateTime = System.Convert.ToDateTime(table.Rows[0]["endDate"]);

            for (int i = 0; i < ASPxComboBoxMotivo.Items.Count; i++)
            {
                // Reasons are matched by value, the idReasons field, against the stored reason id.
                if (ASPxComboBoxMotivo.Items[i].Value.ToString() == table.Rows[0]["reason"].ToString())
                {
                    ASPxComboBoxMotivo.SelectedIndex = i;
                    break;
                }
            }


            // The day count is not worked out from the stored dates; it only changes when a date
            // editor raises its change event.
            ASPxLabelNumberDay.Text = "1";
            ASPxMemoJustificacao.Text = table.Rows[0]["justify"].ToString();
            ASPxMemoObservacoes.Text = table.Rows[0]["comments"].ToString();

            // This replaces the empty list from loadInitialData with the files already stored for
            // this absence, keyed by idAbsencesJustification for the grid.
            dtJustifications = TimeTrackLogic.Logic.DbMethods.getJustificationNameFromDatabase(idAbsence);
            ASPxGridView1.KeyFieldName = "idAbsencesJustification";
            ASPxGridView1.DataSource = dtJustifications;
            ASPxGridView1.DataBind();

            SetFocusedNode(TreeDeps, table.Rows[0]["idEmployee"].ToString());
            
            // The drop-down text is looked up among the logged user's employees and shown as
            // "number - name"; an employee outside that list leaves the text blank.
            DataRow[] rows = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", table.Rows[0]["idEmployee"].ToString()));
            if (rows.Length > 0)
            {
                ddNodes.Text = rows[0]["number"]?.ToString() + " - " + rows[0]["name"]?.ToString();
            }
            else
            {
                ddNodes.Text = "";
            }
        }
    }

    /// <summary>
    /// Hides the employee picker and the justification memo; errors from the tree inside the
    /// drop-down are swallowed so the rest still toggles.
    /// </summary>
    private void ShowHideControls(bool value)
    {
        ASPxLabelDep.Visible = value;

        try
        {
            ddNodes.Visible = value;
            TreeDeps.Visible = value;
        }
        catch
        {

        }

        ASPxLabel7.Visible = value;
        ASPxMemoJustificacao.Visible = value;
    }

    protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // Page_Load is attached by hand here instead of by auto event wiring.
        Load += new EventHandler(Page_Load);

    }

    private void loadInitialData()
    {
        // A copy of the shared reasons table is bound, so binding never touches the shared cached
        // table.
        ASPxComboBoxMotivo.DataSource = TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons.Copy();
        ASPxComboBoxMotivo.TextField = "name";
        ASPxComboBoxMotivo.ValueField = "idReasons";
        ASPxComboBoxMotivo.DataBind();
        this.ASPxComboBoxMotivo.SelectedIndex = 0;

        ASPxDateEdit2.Date = DateTime.Now;
        ASPxDateEdit1.Date = DateTime.Now;

        // The defaults cover the whole current day, 00:00:00 to 23:59:59. After the save handler
        // drops the seconds this gives 00:00 to 23:59, the range that sets off the schedule-day
        // shift.
        ASPxTimeEditStart.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        ASPxTimeEditEnd.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

        // Gives dtJustifications a table before any upload, so UploadFile's Rows.Add and the grid
        // bind in Page_Load have something to work on.
        dtJustifications = TimeTrackLogic.Logic.DbMethods.getJustificationNameFromDatabase("00000000-0000-0000-0000-000000000000");
    }
    /// <summary>
    /// A new absence needs the create function and an edit needs the update function. Own-data
    /// users may also edit only absences whose idEmployee matches theirs, compared
    /// case-insensitively. If the absence row is not found, access is allowed.
    /// </summary>
    private bool CanAccessAbsence()
    {
        if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalAbsencesCreate) && idAbsence == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalAbsencesUpdate) && idAbsence != "-1"))
            return false;
        if (OnlyIsData && idAbsence != "-1")
        {
            DataTable table = TimeTrackLogic.Logic.DbMethods.GetAbsence(idAbsence);
            if (table != null && table.Rows.Count > 0 && !string.Equals(table.Rows[0]["idEmployee"].ToString(), loggedIdEmployees, StringComparison.OrdinalIgnoreCase))
                return false;
        }
        return true;
    }
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // The permission check runs again on save, because the button posts back on its own.
        if (!CanAccessAbsence())
            return;
        try
        {
            //Save the record

            ArrayList arrayActionMessages = new ArrayList();

            // Date comes from the date editor and time from the time editor, with seconds forced
            // to 0, so a 23:59:59 end becomes 23:59:00.
            DateTime startDate = new DateTime(this.ASPxDateEdit1.Date.Year, this.ASPxDateEdit1.Date.Month, this.ASPxDateEdit1.Date.Day, this.ASPxTimeEditStart.DateTime.Hour, this.ASPxTimeEditStart.DateTime.Minute, 0);
            DateTime endDate = new DateTime(this.ASPxDateEdit2.Date.Year, this.ASPxDateEdit2.Date.Month, this.ASPxDateEdit2.Date.Day, this.ASPxTimeEditEnd.DateTime.Hour, this.ASPxTimeEditEnd.DateTime.Minute, 0);

            if (startDate > endDate)
            {
                ShowAlertBox(Localization.Resx.TheStartDateIsGreaterThanTheEndDate, "Error", "");
                ASPxDateEdit2.Focus();
                return;
            }

            string idEmployee = "-1";
            if (OnlyIsData)
            {
                idEmployee = loggedIdEmployees;
            }
            else
            {
                //////CHECK TREELIST
                if (TreeDeps.FocusedNode == null)
                {
                    ShowAlertBox(Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }
                idEmployee = TreeDeps.FocusedNode.Key;
            }
            string idItemAbsences = null;
            if (this.ASPxComboBoxMotivo.SelectedItem != null)
            {
                idItemAbsences = this.ASPxComboBoxMotivo.SelectedItem.Value.ToString();
            }
            string comments = this.ASPxMemoObservacoes.Text;
            string justify = this.ASPxMemoJustificacao.Text;
            // Falls back to 1 if the label text isn't a number.
            int workDays = 1;
            try
            {
                workDays = Convert.ToInt32(ASPxLabelNumberDay.Text);
            }
            catch { }

            if (String.IsNullOrEmpty(idItemAbsences))
            {
                ShowAlertBox(Localization.Resx.PleaseIntroduceTheAbsencesReasean, "Error", "");
                return;
            }


            string nameOfReason = "";
            bool mandatoryAddJustificationDocument = false;
            bool need2Process = false;
            bool insertSatSun = false;

            // The reason's workDays column chooses weekend handling: 1 means insertSatSun is
            // false, any other value true. If the reason is not found, the defaults stay,
            // including no required document.
            System.Data.DataRow[] auxRows = TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons.Select(string.Format("idReasons = '{0}'", idItemAbsences));
            if (auxRows != null && auxRows.Length > 0)
            {
                if (Convert.ToInt32(auxRows[0]["workDays"]) == 1)
                    insertSatSun = false;
                else
                    insertSatSun = true;

                mandatoryAddJustificationDocument = Convert.ToBoolean(auxRows[0]["mandatoryAddJustificationDocument"]);
                nameOfReason = auxRows[0]["name"].ToString();
            }

            // Files still in the temp folder count as attached documents along with rows already
            // in dtJustifications; either one meets the required-document rule.
            string[] filePaths = Directory.GetFiles(tempPath);
            if (mandatoryAddJustificationDocument && dtJustifications.Rows.Count == 0 && filePaths.Length == 0)
            {
                ShowAlertBox(Localization.Resx.MandatoryAddJustificationDocument, "Error", "");
                return;
            }

            //Control máximo de gozar o que já passou, por exemplo férias só posso registar até 30 dias para trás
            if (OnlyIsData && TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysToJustifyAbsences > 0 && startDate.AddDays(TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysToJustifyAbsences) < DateTime.Now)
            {
                ShowAlertBox($"Já não é possível criar / editar esta ausência pois já terminou o período permitido para justificação!", "Error", "");
                return;
            }

            // Only a single whole day (00:00 to 23:59 on one date) is moved to the employee's
            // schedule boundary; any other range is stored as entered.
            if (startDate.Hour == 0 && startDate.Minute == 0 && endDate.Hour == 23 && endDate.Minute == 59 && startDate.Date == endDate.Date)
            {
                // Com hora do meio da noite + quando inicio é igual ao Fim da aprovação / insere nos dias de turno
                DateTime startDateDay = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                bool startPreviousDay = false;
                DataTable table;
                bool definitive;
                bool noSchedule;
                // If there is no schedule, or hourToChangeDay can't be read, startDateDay stays at
                // 00:00, so the shift below adds nothing.
                if (TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startDate, out table, out definitive, out noSchedule))
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        try
                        {
                            DateTime tmp = Convert.ToDateTime(table.Rows[0]["hourToChangeDay"]);
                            startDateDay = new DateTime(startDate.Year, startDate.Month, startDate.Day, tmp.Hour, tmp.Minute, tmp.Second);
                            startPreviousDay = Convert.ToBoolean(table.Rows[0]["startPreviousDay"]);
                        }
                        catch { }
                    }
                }

                // With hourToChangeDay 06:00 and day D, start becomes D 06:00 and end becomes D+1
                // 05:59; with startPreviousDay set, both move back one day to D-1 06:00 and D
                // 05:59.
                startDate = startDate.AddHours(startDateDay.Hour).AddMinutes(startDateDay.Minute);
                endDate = endDate.AddHours(startDateDay.Hour).AddMinutes(startDateDay.Minute);

                if (startPreviousDay)
                {
                    startDate = startDate.AddDays(-1);
                    endDate = endDate.AddDays(-1);
                }
            }

            // updateItem is true for a new absence (insert), not for an edit; the later calls and
            // the messages depend on this meaning.
            bool updateItem = false;
            if (idAbsence == "-1")
            {
                updateItem = true;
                // On insert, any absence the employee already has in the adjusted range blocks the
                // save; on edit no overlap check is made here.
                System.Data.DataTable tableAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsences(idEmployee, startDate, endDate);
                if (tableAbsences.Rows.Count > 0)
                {
                    ShowAlertBox(Localization.Resx.AlreadyScheduledAbsencesForThisDate, "Error", "");
                    return;
                }
            }
            else
            {
                System.Data.DataTable tableAbsences = TimeTrackLogic.Logic.DbMethods.GetAbsence(idAbsence);
                if (tableAbsences != null && tableAbsences.Rows.Count > 0)
                {
                    // When an edit changes the reason, DeleteEmployeeContingent runs with the
                    // stored old reason, and need2Process tells the contingent check and the
                    // processing that the reason changed.
                    if (tableAbsences.Rows[0]["reason"].ToString() != idItemAbsences)
                    {
                        need2Process = true;
                        TimeTrackLogic.Logic.Core.DeleteEmployeeContingent(tableAbsences.Rows[0]["reason"].ToString(), idEmployee, startDate, endDate, insertSatSun);
                    }
                }
                // Editing one's own absence first deletes the first approval record
                // GetApprovalsById returns for it.
                if (loggedIdEmployees == idEmployee)
                {
                    // Se estou a editar para mim... elimino o pedido de alteração
                    DataTable tableApprovals = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(idAbsence);
                    if (tableApprovals != null && tableApprovals.Rows.Count > 0)
                    {
                        TimeTrackLogic.Logic.DbMethods.DeleteApprovals(tableApprovals.Rows[0]["idApprovals"].ToString());
                    }
                }

            }



            bool isItApproved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "absences", idAbsence, loggedIdEmployees, idEmployee, (bool)AutomaticApproval, updateItem, false);

            bool wasItTheAdmin = true;
            // Without the superior-approval setting the save counts as made by the admin;
            // otherwise the AdminApproval value decides.
            if (!TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior)
            {
                wasItTheAdmin = true;
            }
            else
            {
                wasItTheAdmin = (bool)AdminApproval;
            }

            // Any non-empty text is a reason-limit problem, shown as is, and the save stops before
            // anything is processed.
            string resultVerify = TimeTrackLogic.Logic.Core.CheckReasonsContingent(idEmployee, "", idItemAbsences, startDate, endDate, insertSatSun, updateItem, need2Process);
            if (resultVerify != "")
            {
                ShowAlertBox(resultVerify, "Error", "");
                return;
            }

            // Adicionar vários ficheiros decumentos
            string idAbsCreatedOrChangedV2 = ""; // Necessito de enviar o array de ausencias a importar p/ notificar
            string files = "";
            // Temp file paths are joined with a trailing ";", for example "a.pdf;b.png;".
            for (int i = 0; i < filePaths.Length; i++)
            {
                files = files + filePaths[i] + ";"; // Enviar ficheiros separados por ;
            }

            // idEmployee != loggedIdEmployees flags that the absence was entered for another
            // person; idAbsCreatedOrChangedV2 returns the ids of the absences created or changed.
            ArrayList finalResult = TimeTrackLogic.Logic.Core.ProcessAbsencesToDB(idEmployee, startDate, endDate, idItemAbsences, comments, isItApproved, updateItem, idAbsence,
                                     insertSatSun, files, wasItTheAdmin, idEmployee != loggedIdEmployees, out idAbsCreatedOrChangedV2, "", "Portal");

            // Both alerts link to the consult page for the employee and the start date in
            // yyyy-MM-dd form, for example date=2024-03-01. They go out before finalResult is
            // checked below.
            if (!isItApproved) // Then let's notifications: Ausências: pendente de aprovação | Ausências para gerir
            {
                // If processing returns no ids, the edited absence's id is used for the alerts.
                if (idAbsCreatedOrChangedV2 == "")
                    idAbsCreatedOrChangedV2 = idAbsence; // Caso não esteja a vir com informação, atribuo novamente
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeEmployeesVacationsFaults, startDate, "", "", "", "", "", idAbsCreatedOrChangedV2,
                    "", "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployee + "&date=" + startDate.ToString("yyyy-MM-dd"),
                    "", TimeTrackLogic.PortalUrl, Localization.Resx.Absence, nameOfReason);
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeMarkAbsences, startDate, "", "", "", "", "", idAbsCreatedOrChangedV2,
                    "", "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployee + "&date=" + startDate.ToString("yyyy-MM-dd"),
                    "", TimeTrackLogic.PortalUrl, Localization.Resx.Absence, nameOfReason);
            }

            if (arrayActionMessages == null)
                arrayActionMessages = new ArrayList();

            // An empty result means nothing was written: on insert the message also says the days
            // may have no schedule, and on edit a single update-error message is shown.
            if (finalResult.Count == 0)
            {
                if (updateItem)
                {
                    arrayActionMessages.Add(Localization.Resx.AbsencesNotBeenAddedToTheEmployee);
                    arrayActionMessages.Add(Localization.Resx.ThisMayNotHaveSetSchedulesForDaySInQuestion);
                }
                else
                    arrayActionMessages.Add(Localization.Resx.ErrorUpdatingTheAbsenceOfTheEmployee);

                string message = string.Empty;
                for (int i = 0; i < arrayActionMessages.Count; i++)
                {
                    message += arrayActionMessages[i].ToString();
                }
                ShowAlertBox(message, "Info", "");
                return;
            }
            else
            {
                // The negative codes are checked in a fixed order (-2, -3, -4, -5, -6, then -1),
                // so when there are several, only the first one found is reported.
                if (finalResult.Contains(-2))
                {
                    ShowAlertBox(Localization.Resx.NotHaveTheMinimumNumberOfDaysSelectedToUseThisAbsence, "Warning", "");
                    return;
                }
                else if (finalResult.Contains(-3))
                {
                    ShowAlertBox(Localization.Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason, "Warning", "");
                    return;
                }
                else if (finalResult.Contains(-4))
                {
                    ShowAlertBox(Localization.Resx.DoNotHaveTheMinimumTimeSelectedSoYouCanUseThisAbsenceRatio, "Warning", "");
                    return;
                }
                else if (finalResult.Contains(-5))
                {
                    ShowAlertBox(Localization.Resx.SelectedLongerThanAllowedToBeAbleToUseThisAbsenceRatio, "Warning", "");
                    return;
                }
                else if (finalResult.Contains(-6))
                {
                    ShowAlertBox(Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    return;
                }
                else if (finalResult.Contains(-1))
                {
                    if (updateItem)
                        arrayActionMessages.Add(Localization.Resx.ErrorInsertingTheEmployeesAbsence);
                    else
                        arrayActionMessages.Add(Localization.Resx.ErrorUpdatingTheAbsenceOfTheEmployee);
                    string message = string.Empty;
                    for (int i = 0; i < arrayActionMessages.Count; i++)
                    {
                        message += arrayActionMessages[i].ToString();
                    }
                    ShowAlertBox(message, "Error", "");
                    return;
                }
                // The success alert takes FormConsultAbsences.aspx as its third argument.
                if (updateItem)
                    ShowAlertBox(Localization.Resx.TheEmployeesAbsenceHasBeenAdded, "Success", "FormConsultAbsences.aspx");
                else
                    ShowAlertBox(Localization.Resx.EmployeeAbsenceUpdated, "Success", "FormConsultAbsences.aspx");

                // The temp folder and its uploads are removed only after a successful save; every
                // early return leaves them in place for another try.
                try
                {
                    DirectoryInfo directory = new DirectoryInfo(tempPath);
                    directory.Delete(true);
                }
                catch (Exception ex) { Log.Error("Error delete files from temp folder", ex); }
                return;
            }


        }
        catch (Exception ex)
        {
            // Any exception is logged and the user sees the insert-error message, whether this was
            // an insert or an edit.
            Log.Error("Error add new absence", ex);
            ShowAlertBox(Localization.Resx.ErrorInsertingTheEmployeesAbsence, "Error", "");
        }
    }


    protected void ButtonCancel_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("FormConsultAbsences.aspx");
    }

    protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
    {
        DateTime startDay = ASPxDateEdit1.Date;
        DateTime endDay = ASPxDateEdit2.Date;

        // Both date handlers count inclusive days. For example, the 3rd to the 5th gives 2 + 1 =
        // 3. An end date before the start gives 0 or less, so the label keeps its old value.
        int numberDays = CalculateNumberDays(startDay, endDay);
        if (numberDays > 0)
        {
            ASPxLabelNumberDay.Text = System.Convert.ToString(numberDays);
        }
    }

    protected void ASPxDateEdit2_DateChanged(object sender, EventArgs e)
    {
        DateTime startDay = ASPxDateEdit1.Date;
        DateTime endDay = ASPxDateEdit2.Date;
        int numberDays = CalculateNumberDays(startDay, endDay);
        if (numberDays > 0)
        {
            ASPxLabelNumberDay.Text = System.Convert.ToString(numberDays);
        }
    }

    private int CalculateNumberDays(DateTime startDay, DateTime endDay)
    {
        try
        {
            TimeSpan dateInterval = endDay - startDay;
            return Convert.ToInt32(dateInterval.Days) + 1;
        }
        catch
        {
            return -1;
        }
    }

    protected void ImageButtonDownload_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string idJustification = e.CommandArgument.ToString();
            DataRow[] justificationRows = dtJustifications.Select(string.Format("idAbsencesJustification = '{0}'", idJustification));
            if (justificationRows != null && justificationRows.Length > 0)
            {
                byte[] bytes = (byte[])justificationRows[0]["justificationBytes"];
                string appPath = Server.MapPath("~");
                if (!appPath.EndsWith("\\"))
                    appPath += "\\";
                string path = appPath + "Downloads" + "\\" + idJustification;
                // Path.GetFileName keeps only the last part of the stored name, so directory parts
                // in it can't move the file out of the id folder.
                string PathFile = path + "\\" + Path.GetFileName(justificationRows[0]["justificationName"].ToString());
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception exp1) { Log.Error("", exp1); }
                // FileMode.Create replaces a file already there from an earlier download of the
                // same justification.
                var stream = new FileStream(PathFile, FileMode.Create);
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
                FileInfo file = new FileInfo(PathFile);
                if (file.Exists)
                {
                    string script = TimeTrackLogic.PortalUrl + "Downloads/" + idJustification + "/" + file.Name;
                    // The URL is JavaScript-string-encoded before it goes into the window.open
                    // script.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + HttpUtility.JavaScriptStringEncode(script) + "','_blank');", true);
                }
            }

        }
        catch (Exception ex)
        {
            Log.Error("Error download file from server: " + ex.Message, ex);
        }
    }

    protected void ImageButtonDelete_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        if (!CanAccessAbsence())
            return;
        try
        {
            // Deletes only when the client dialog posted back the Confirm text, the same value
            // placed in the public yes field.
            if (Request.Form["confirm_value"] == Localization.Resx.Confirm)
            {
                string idJustification = e.CommandArgument.ToString();
                if (idJustification != "-1" && idJustification != "")
                {
                    TimeTrackLogic.Logic.DbMethods.deleteJustificationFromDatabase(idJustification);
                    // The grid is reloaded from the database for this absence after the delete.
                    dtJustifications = TimeTrackLogic.Logic.DbMethods.getJustificationNameFromDatabase(idAbsence);
                    ASPxGridView1.KeyFieldName = "idAbsencesJustification";
                    ASPxGridView1.DataSource = dtJustifications;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error delete Absence: " + ex.Message, ex);
        }
        return;
    }

    protected void UploadControl_FileUploadComplete(object sender, DevExpress.Web.FileUploadCompleteEventArgs e)
    {
        // The saved file name, or an empty string when the file is refused, is returned to the
        // client as callback data.
        e.CallbackData = SavePostedFile(e.UploadedFile);
    }
    private string SavePostedFile(DevExpress.Web.UploadedFile uploadedFile)
    {
        // An invalid upload or a blocked extension is left unsaved, and the empty result tells the
        // client that nothing was stored.
        if (!uploadedFile.IsValid)
            return string.Empty;

        string fileName = Path.GetFileName(uploadedFile.FileName);
        if (IsBlockedExtension(fileName))
            return string.Empty;
        string filePath = tempPath + "\\" + fileName;
        // The true argument overwrites a temp file of the same name, so uploading the same name
        // twice keeps only the last file.
        uploadedFile.SaveAs(filePath, true);
        return fileName;
    }
    /// <summary>
    /// Server side of the plain upload: the file goes to the temp folder that save collects, and it
    /// is also added as a grid row so it shows before saving.
    /// </summary>
    protected void UploadFile(object sender, EventArgs e)
    {
        string filename = Path.GetFileName(FileUpload1.FileName);
        if (IsBlockedExtension(filename))
            return;
        string filePath = tempPath + "\\" + filename;

        FileUpload1.SaveAs(filePath);

        lblMessage.Visible = true;

        if (dtJustifications != null)
        {
            // Rows.Add is positional: three new Guids fill the first three columns, then come the
            // file name and the uploaded bytes, so the table must keep that column order.
            dtJustifications.Rows.Add(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), filename, FileUpload1.FileBytes);
            ASPxGridView1.KeyFieldName = "idAbsencesJustification";
            ASPxGridView1.DataSource = dtJustifications;
            ASPxGridView1.DataBind();
        }
    }
    /// <summary>
    /// Gives the page a Master of the MasterPage type, so no cast is needed at each use.
    /// </summary>
    new public MasterPage Master { get { return (MasterPage)base.Master; } }
}
