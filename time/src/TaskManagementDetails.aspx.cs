/*
 * Backs the page that creates or edits one managed task: a parent task plus one child task per
 * checked machine, with links to sectors, a responsible employee from a department tree and an
 * optional icon. Page_Load reads idTaskManagement from the query string on every request, checks
 * the session and licence, and fills the lookup controls on the first load. For an existing task
 * it then calls BindDetails, which loads the stored row into dtTask and the form. ButtonAdd_Click
 * validates the form and saves the parent. It then rebuilds the machine children, syncs the
 * sectors and writes a four-language audit entry, comparing against dtTask on update. The icon
 * handlers share iconFileName, iconFileBytes and iconPath with the save and display code, and
 * every icon file path goes through GetIconFilePath.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class TaskManagement_TaskManagementDetails : BasePage
{
    #region Variables

    /// <summary>
    /// Task id taken from the query string, where "-1" means a new task. Page_Load runs before the
    /// button events and resets it on each request, so ButtonAdd_Click sees the id the page was
    /// opened with. ButtonAdd_Click replaces it with the new id after an insert.
    /// </summary>
    public string idTaskManagement = "-1";
    /// <summary>
    /// Tree list that sits inside the ddNodesEmployees dropdown. It is looked up by id in Page_Load
    /// because it lives in that control's template and is not a page field.
    /// </summary>
    private ASPxTreeList TreeDepsEmployees = null;

    #endregion Variables

    #region PageLoad

    /// <summary>
    /// Runs on every request, callbacks and postbacks included. The session, query string, labels,
    /// licence and tree steps run each time, while auditing and filling the lookup lists happen
    /// only on the first GET. Any exception is logged, prefixed with the account id in cloud mode,
    /// and sends the user to the login page as an expired session.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing TimeTrackLogic is treated as an expired session, so nothing below runs
            // without it.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            #region QueryString

            try
            {
                // Without the parameter the id stays "-1" and the page opens as a blank new task.
                if (Request.QueryString["idTaskManagement"] != null)
                    idTaskManagement = Request.QueryString["idTaskManagement"].ToString();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idTaskManagement to add data to form: ", ex);
                idTaskManagement = "-1";
            }

            #endregion QueryString
            // Labels are refreshed on every request, postbacks included, before the licence check
            // can end the request.
            loadLanguageResources();
            // Without the task-management module the user gets a warning that redirects to
            // HomeUrl, and the rest of the page is not set up.
            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased,"Warning",HomeUrl);
                return;
            }
            // Makes the file input call the client-side UploadFileIcon function as soon as a file
            // is chosen.
            FileUploadIcon.Attributes["onchange"] = "UploadFileIcon(this)";
            if (TreeDepsEmployees == null)
            {
                this.TreeDepsEmployees = ddNodesEmployees.FindControl("TreeDepsEmployees") as ASPxTreeList;
            }
            // The tree is bound on each request, not only the first. This way it has its nodes
            // when BindDetails focuses one and when ButtonAdd_Click reads FocusedNode on a
            // postback.
            TreeDepsEmployees.DataSource = dtDepartmentsEmployeesTree;
            TreeDepsEmployees.DataBind();
            // Initial GET only: on postbacks the controls keep the values the user entered.
            if (!IsCallback && !IsPostBack)
            {
                this.TreeDepsEmployees.ExpandAll();
                // Builds the "view page" audit text in PT, EN, FR and ES by putting the localized
                // word for Task into the ViewPage pattern of each language. The same call then
                // logs the page access through SaveLog.
                string management_pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Task", "PT"));
                string management_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Task", "EN"));
                string management_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Task", "FR"));
                string management_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Task", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, management_pt, management_en, management_fr, management_es, loggedIdUser, "Portal"); SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                #region Profile
                ASPxComboBoxProfile.ValueField = "idTaskManagementProfile";
                ASPxComboBoxProfile.TextField = "name";
                ASPxComboBoxProfile.DataSource = TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile;
                ASPxComboBoxProfile.DataBind();
                #endregion Profile
                #region Machines
                DataTable dtMachines = TimeTrackLogic.Logic.DbMethods.getAllMachinesEnabled();
                for (int i = 0; i < dtMachines.Rows.Count; i++)
                {

                }
                #endregion Machines

                #region Unit
                ASPxComboBoxUnit.DataSource = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementUnits();
                ASPxComboBoxUnit.TextField = "name";
                ASPxComboBoxUnit.ValueField = "idTaskManagementUnits";
                ASPxComboBoxUnit.DataBind();
                #endregion Unit
                #region IndexType
                // Fixed in-memory list for the index type combo with ids 0, 1 and 2. BindDetails
                // selects it through the stored taskManagementIndexType, and ButtonAdd_Click turns
                // the selected value back into an int.
                DataTable dtIndexType;
                dtIndexType = new DataTable();
                dtIndexType.Columns.Add("id", typeof(int));
                dtIndexType.Columns.Add("name", typeof(string));

                dtIndexType.Rows.Add(new object[] { 0, "Manual" });
                dtIndexType.Rows.Add(new object[] { 1, "Dias" });
                dtIndexType.Rows.Add(new object[] { 2, "Meses anteriores" });

                ASPxComboBoxIndexType.DataSource = dtIndexType;
                ASPxComboBoxIndexType.TextField = "name";
                ASPxComboBoxIndexType.ValueField = "id";
                ASPxComboBoxIndexType.DataBind();
                #endregion Index Type
                #region CostCenter
                ASPxComboBoxCostCenter.DataSource = TimeTrackLogic.Logic.DbMethods.GetAllCentrosCusto(loggedIdUser);
                ASPxComboBoxCostCenter.TextField = "name";
                ASPxComboBoxCostCenter.ValueField = "idCostCenter";
                ASPxComboBoxCostCenter.DataBind();
                #endregion CostCenter
                #region Machines
                ASPxCheckBoxListMachines.DataSource = TimeTrackLogic.Logic.DbMethods.getAllMachinesEnabled();
                ASPxCheckBoxListMachines.TextField = "name";
                ASPxCheckBoxListMachines.ValueField = "idMachines";
                ASPxCheckBoxListMachines.DataBind();
                #endregion Machines
                #region Sectors
                this.ASPxCheckBoxListSectors.DataSource = TimeTrackLogic.Logic.DbMethods.GetSectors("", -1);
                this.ASPxCheckBoxListSectors.TextField = "name";
                this.ASPxCheckBoxListSectors.ValueField = "idSectors";
                this.ASPxCheckBoxListSectors.DataBind();
                #endregion Sectors

                // Expected hours start at 00:00:00; only the time part is used when saving.
                ASPxTimeEditExpectedHours.DateTime = DateTime.Now.Date;

                // Suggests "11", the lowest code that ButtonAdd_Click accepts, because codes 0 to
                // 10 are refused there.
                ASPxTextBoxCode.Text = "11";
                ASPxTextBoxcodeAuxiliar.Text = "";
                // Clears any icon left from an earlier use of these members, so a new form starts
                // without an image.
                iconFileName = "";
                iconFileBytes = null;
                iconPath = "";

                // Existing tasks are loaded from the database; a new task starts with every
                // enabled machine checked, so each one would get a child task on save.
                if (idTaskManagement != "-1")
                {
                    BindDetails(idTaskManagement);
                }
                else
                {
                    // Only new tasks get this default; for edits BindDetails checks just the
                    // machines that already have child tasks.
                    this.ASPxCheckBoxListMachines.SelectAll();
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud == true ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    #endregion PageLoad

    #region BingDetails

    /// <summary>
    /// Fills the form from the task row and keeps that row in dtTask. ButtonAdd_Click later
    /// compares dtTask with the edited values to build the change list for the audit. If no row is
    /// found the form stays as Page_Load left it.
    /// </summary>
    private void BindDetails(string idTaskManagement)
    {
        dtTask = TimeTrackLogic.Logic.DbMethods.getTaskManagementById(idTaskManagement);
        if (dtTask != null && dtTask.Rows.Count > 0)
        {
            #region Val Globais
            ASPxComboBoxIndexType.Value = dtTask.Rows[0]["taskManagementIndexType"].ToString();
            ASPxTextBoxIndexValue.Text = dtTask.Rows[0]["taskManagementIndexValue"].ToString();
            ASPxTextBoxName.Text = dtTask.Rows[0]["name"].ToString();
            ASPxTextBoxNameDevice.Text = dtTask.Rows[0]["nameDevice"].ToString();
            // An empty abbreviation is filled from the name, cut to 24 characters. For example, a
            // 30-character name shows its first 24 characters and a 10-character name shows whole.
            if(ASPxTextBoxNameDevice.Text == "")
            {
                ASPxTextBoxNameDevice.Text = ASPxTextBoxName.Text.Length > 24 ? ASPxTextBoxName.Text.Substring(0, 24) : ASPxTextBoxName.Text;
            }
            
            ASPxTextBoxCode.Text = dtTask.Rows[0]["code"].ToString();
            ASPxTextBoxcodeAuxiliar.Text = dtTask.Rows[0]["codeAuxiliar"].ToString();
            ASPxTextBoxCard.Text = dtTask.Rows[0]["card"].ToString();
            ASPxTextBoxBarcodeNumber.Text = dtTask.Rows[0]["barcodeNumber"].ToString();
            ASPxTextBoxObservations.Text = dtTask.Rows[0]["observations"].ToString();
            ASPxTimeEditExpectedHours.DateTime = Convert.ToDateTime(dtTask.Rows[0]["expectedHours"]);
            ASPxCheckBoxActive.Checked = Convert.ToBoolean(dtTask.Rows[0]["active"]);
            ASPxComboBoxProfile.Value = dtTask.Rows[0]["idTaskManagementProfile"].ToString();
            // An empty unit id or the empty GUID counts as no unit, so the first unit in the list
            // is shown instead. ButtonAdd_Click uses the same empty GUID when no unit is chosen.
            if (dtTask.Rows[0]["idTaskManagementUnits"].ToString() != "" && dtTask.Rows[0]["idTaskManagementUnits"].ToString() != "00000000-0000-0000-0000-000000000000")
            {
                ASPxComboBoxUnit.Value = dtTask.Rows[0]["idTaskManagementUnits"].ToString();
            }
            else
            {
                ASPxComboBoxUnit.SelectedIndex = 0;
            }
            ASPxSpinEditMinEmployees.Value = Convert.ToInt32(dtTask.Rows[0]["minNumberEmployees"]);
            ASPxSpinEditMaxEmployees.Value = Convert.ToInt32(dtTask.Rows[0]["maxNumberEmployees"]);
            // Each child row records the machine it was created for. The matching machine checkbox
            // is ticked, and the inner loop stops at the first match.
            DataTable dtChildrens = TimeTrackLogic.Logic.DbMethods.getTaskManagementChildrens(idTaskManagement);
            if (dtChildrens != null && dtChildrens.Rows.Count > 0)
            {
                for (int k = 0; k < dtChildrens.Rows.Count; k++)
                {
                    string idMachine = dtChildrens.Rows[k]["idMachine"].ToString();
                    for (int y = 0; y < ASPxCheckBoxListMachines.Items.Count; y++)
                    {
                        if (ASPxCheckBoxListMachines.Items[y].Value.ToString() == idMachine)
                        {
                            ASPxCheckBoxListMachines.Items[y].Selected = true;
                            break;
                        }
                    }
                }
            }
            ASPxComboBoxCostCenter.Value = dtTask.Rows[0]["idCostCenter"].ToString();

            #endregion Val Globais

            #region Sectors
            // Ticks the sector checkboxes whose ids are linked to this task; ids with no matching
            // checkbox are ignored.
            DataTable TaskManagementSectors = TimeTrackLogic.Logic.DbMethods.GetTaskManagementSectors(idTaskManagement);
            if (TaskManagementSectors != null && TaskManagementSectors.Rows.Count > 0)
            {
                for (int k = 0; k < TaskManagementSectors.Rows.Count; k++)
                {
                    string level = TaskManagementSectors.Rows[k]["idSectors"].ToString();
                    for (int y = 0; y < this.ASPxCheckBoxListSectors.Items.Count; y++)
                    {
                        if (this.ASPxCheckBoxListSectors.Items[y].Value.ToString() == level)
                        {
                            this.ASPxCheckBoxListSectors.Items[y].Selected = true;
                            break;
                        }
                    }
                }
            }
            #endregion Sectors
            #region ImagemIcon

            // Database NULL icon bytes become null, and the image file is only rewritten when both
            // a name and bytes are present.
            this.iconFileName = dtTask.Rows[0]["iconName"].ToString();
            this.iconFileBytes = dtTask.Rows[0]["iconBytes"] == System.DBNull.Value ? null : (byte[])dtTask.Rows[0]["iconBytes"];
            if (this.iconFileName != "" && this.iconFileBytes != null)
            {
                try
                {
                    bool b;
                    // Rebuilds the image from the stored bytes, scales it with ScaleImage and
                    // writes it to the pictures folder. This gives the relative URL below a file
                    // to point to.
                    using (var sourceI = time.track.logic.Utils.Bytes2Bitmap(this.iconFileBytes))
                    using (Bitmap bitmapI = time.track.logic.Utils.ScaleImage(sourceI, out b))
                    {
                        string directoryPath = TimeTrackLogic.Logic.Parameters.PicturesLocation + "icons\\";

                        // In cloud mode each client gets its own subfolder named after
                        // Session["ClientID"], both on disk and in the URL.
                        if (TimeTrackLogic.IsCloud())
                        {
                            directoryPath = directoryPath + Session["ClientID"].ToString() + "\\";
                        }

                        if (!Directory.Exists(directoryPath))
                        {
                            Directory.CreateDirectory(directoryPath);
                        }
                        // Checks the stored name and gets the full target path; an invalid name
                        // throws and ends up in the catch below.
                        directoryPath = GetIconFilePath(directoryPath, this.iconFileName);
                        bitmapI.Save(directoryPath);
                    }

                    // A new GUID in Base64, with "=" and "+" removed, becomes a random "r" query
                    // value. The URL changes on each load, so the browser asks for the rewritten
                    // file instead of using a cached copy.
                    Guid g = Guid.NewGuid();
                    string GuidString = Convert.ToBase64String(g.ToByteArray());
                    GuidString = GuidString.Replace("=", "");
                    GuidString = GuidString.Replace("+", "");

                    this.iconPath = "../images/icons/" + this.iconFileName + "?r=" + GuidString;

                    if (TimeTrackLogic.IsCloud())
                    {
                        this.iconPath = "../images/icons/" + Session["ClientID"].ToString() + "/" + this.iconFileName + "?r=" + GuidString;
                    }

                    this.ASPxImagePhoto.ImageUrl = this.iconPath;
                }
                catch (Exception ex)
                {
                    // An icon failure is only logged; the remaining fields and the employee are
                    // still bound.
                    time.track.utils.Shared.Log.Error("Error creating pictures directory or save file!", ex);
                }
            }
            #endregion ImagemIcon
            #region EmployeeEmployees

            // Focuses the stored employee in the tree and shows "number - name" in the dropdown
            // text. For example, number 15 named "Operator" shows "15 - Operator". If the employee
            // is not in loggedEmployeeEmployees, the text is left empty while the node stays
            // focused.
            string idEmployees = dtTask.Rows[0]["idEmployees"].ToString();
            if (!string.IsNullOrEmpty(idEmployees))
            {
                SetFocusedNode(TreeDepsEmployees, idEmployees);
                DataRow[] dre = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmployees));
                if (dre.Length > 0)
                {
                    ddNodesEmployees.Text = dre[0]["number"]?.ToString() + " - " + dre[0]["name"]?.ToString();
                }
                else
                {
                    ddNodesEmployees.Text = "";
                }
            }
            #endregion EmployeeEmployees
        }
    }

    #endregion BingDetails

    #region LoadLanguage

    /// <summary>
    /// Sets the page language, then puts localized text on the labels and buttons, with a trailing
    /// colon on field labels.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.Task;
        ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Return;
        ASPxLabelCode.Text = time.track.logic.Resources.Localization.Resx.Code + ":";
        ASPxLabelName.Text = time.track.logic.Resources.Localization.Resx.Name + ":";
        ASPxLabelUnit.Text = time.track.logic.Resources.Localization.Resx.Units + ":";
        ASPxLabelMinEmployees.Text = time.track.logic.Resources.Localization.Resx.MinOfEmployees + ":";
        ASPxLabelBarcodeNumber.Text = time.track.logic.Resources.Localization.Resx.Barcode + ":";
        ASPxLabelNameDevice.Text = time.track.logic.Resources.Localization.Resx.Abbreviation + ":";
        ASPxLabelCostCenter.Text = time.track.logic.Resources.Localization.Resx.CostCenter + ":";
        ASPxLabelIndexType.Text = time.track.logic.Resources.Localization.Resx.Index + ":";
        ASPxLabelMaxEmployees.Text = time.track.logic.Resources.Localization.Resx.MaxOfEmployees + ":";
        ASPxButtonGenerateBarcode.Text = time.track.logic.Resources.Localization.Resx.GenerateBarcode;
        ASPxLabelExpectedHours.Text = time.track.logic.Resources.Localization.Resx.ExpectedHours + ":";
        ASPxLabelProfile.Text = time.track.logic.Resources.Localization.Resx.Profile + ":";
        ASPxLabelIndexValue.Text = time.track.logic.Resources.Localization.Resx.IndexValue + ":";
        ASPxLabelObservations.Text = time.track.logic.Resources.Localization.Resx.Observations + ":";
        ASPxCheckBoxActive.Text = time.track.logic.Resources.Localization.Resx.ActiveF;
        ASPxLabelCard.Text = time.track.logic.Resources.Localization.Resx.Card + ":";
        ASPxLabelMachines.Text = time.track.logic.Resources.Localization.Resx.Machines + ":";
    }

    #endregion LoadLanguage

    #region Events

    /// <summary>
    /// Saves the task on Save. The steps are: validate required fields, refuse reserved or
    /// duplicate codes, save the parent, collect changes for the audit, then recreate the machine
    /// children and sync the sectors. Alerts report success, with a redirect to the list, or
    /// failure.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Taken before idTaskManagement is replaced by the new id, so the final messages and the
        // outer catch can still tell create from update.
        bool isNewTask = idTaskManagement == "-1";
        try
        {
            #region Fields
            bool fieldError1 = false;
            bool fieldError3 = false;
            bool fieldError5 = false;
            bool fieldError6 = false;
            bool fieldError7 = false;
            string mandatoryFields = "";

            // Each check first clears the error style left by a previous attempt, then marks the
            // field again if it is still empty.
            ASPxTextBoxName.CssClass = "";
            if (ASPxTextBoxName.Text == "")
            {
                mandatoryFields += "</br> - " + time.track.logic.Resources.Localization.Resx.Name;
                ASPxTextBoxName.CssClass = "fieldBorderStyle";
                fieldError1 = true;
            }
            ASPxTextBoxCode.CssClass = "";
            if (ASPxTextBoxCode.Text == "")
            {
                mandatoryFields += "</br> - " + time.track.logic.Resources.Localization.Resx.Code;
                ASPxTextBoxCode.CssClass = "fieldBorderStyle";
                fieldError3 = true;
            }
            ASPxComboBoxUnit.CssClass = "";
            if (ASPxComboBoxUnit.SelectedItem == null)
            {
                mandatoryFields += "</br> - " + time.track.logic.Resources.Localization.Resx.Units;
                ASPxComboBoxUnit.CssClass = "fieldBorderStyle";
                fieldError6 = true;
            }
            ASPxComboBoxCostCenter.CssClass = "";
            if (ASPxComboBoxCostCenter.SelectedItem == null)
            {
                mandatoryFields += "</br> - " + time.track.logic.Resources.Localization.Resx.CostCenter;
                ASPxComboBoxCostCenter.CssClass = "fieldBorderStyle";
                fieldError5 = true;
            }
            ASPxComboBoxProfile.CssClass = "";
            if (ASPxComboBoxProfile.SelectedItem == null)
            {
                mandatoryFields += "</br> - " + time.track.logic.Resources.Localization.Resx.Profile;
                ASPxComboBoxProfile.CssClass = "fieldBorderStyle";
                fieldError7 = true;
            }
            // All missing fields are gathered into one warning. For example, an empty name and no
            // profile give two lines, "- Name" and "- Profile", joined with line-break tags.
            if (fieldError1 || fieldError3 || fieldError5 || fieldError6 || fieldError7)
            {
                string script = "AlertWarning(\"<div class='alertFields' >" + time.track.logic.Resources.Localization.Resx.RequiredFields + ":" + mandatoryFields + "</div>\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertWarning", script, true);
                return;
            }
            #endregion Fields

            #region Variables
            string nameTask;
            string nameDevice;
            string code;
            int active = ASPxCheckBoxActive.Checked == true ? 1 : 0;
            // Safe to read without a null check, because the profile, unit and cost center combos
            // were required above.
            string idProfile = ASPxComboBoxProfile.Value.ToString();
            string idTaskManagementUnits = ASPxComboBoxUnit.Value != null ? ASPxComboBoxUnit.Value.ToString() : "00000000-0000-0000-0000-000000000000";
            string barcodeNumber = ASPxTextBoxBarcodeNumber.Text;
            // Convert.ToInt32 turns a null value into 0, so no index type selected is saved as
            // type 0.
            int indexType = Convert.ToInt32(ASPxComboBoxIndexType.Value);
            // Dots become commas before parsing, so "2.5" is passed to GetDouble as "2,5"; an
            // empty box gives 0 without calling it.
            double indexValue = ASPxTextBoxIndexValue.Text != "" ? SharedUtils.GetDouble(ASPxTextBoxIndexValue.Text.Replace(".", ","), 0) : 0;
            // Keeps only the time of day, fixed to 1 January 2000. For example, 08:30:00 is stored
            // as 2000-01-01 08:30:00.
            DateTime expectedHours = new DateTime(2000, 1, 1, ASPxTimeEditExpectedHours.DateTime.Hour, ASPxTimeEditExpectedHours.DateTime.Minute, ASPxTimeEditExpectedHours.DateTime.Second);
            int minNumberEmployees = Convert.ToInt32(ASPxSpinEditMinEmployees.Value);
            int maxNumberEmployees = Convert.ToInt32(ASPxSpinEditMaxEmployees.Value);
            string card = ASPxTextBoxCard.Text;
            string s_pt = "";
            string s_en = "";
            string s_fr = "";
            string s_es = "";

            #endregion Variables

            nameTask = ASPxTextBoxName.Text;
            nameDevice = ASPxTextBoxNameDevice.Text;
            code = ASPxTextBoxCode.Text;
            // Refuses exactly the strings "0" to "10", which are kept for attendance; "11" and
            // above pass this check.
            if (code == "0" || code == "1" || code == "2" || code == "3" || code == "4" || code == "5" || code == "6" || code == "7" || code == "8" || code == "9" || code == "10")
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouCanNotChooseTaskCodeBelow10TheyAreReservedForAttendance, "Warning", "");
                return;
            }
            // A code may be reused only by the task being edited; any other task with the same
            // code blocks the save.
            var taskManagement = TimeTrackLogic.Logic.DbMethods.getTaskManagementByCode(code);
            if (taskManagement != null && taskManagement.Rows.Count > 0 && taskManagement.Rows[0]["idTaskManagement"].ToString() != idTaskManagement)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheCodeForThisTaskAlreadyExistsChooseAnother, "Warning", "");
                return;
            }
            // Inserts the parent when idTaskManagement is "-1", otherwise updates it, and returns
            // the task id, which is "-1" on failure. The parent passes empty strings for the two
            // arguments that children fill with the parent id and machine id. The employee is the
            // focused tree node's key, or empty if none is focused.
            string id = TimeTrackLogic.Logic.DbMethods.AddOrUpdateTaskManagement(
                     idTaskManagement, code, nameTask,
                     idProfile, active, barcodeNumber, "", "",
                     idTaskManagementUnits, minNumberEmployees, maxNumberEmployees,
                     indexType, indexValue, ASPxComboBoxCostCenter.Value.ToString(), nameDevice,
                     ASPxTextBoxObservations.Text, expectedHours, card, (string)iconFileName, (byte[])iconFileBytes,
                     ASPxTextBoxcodeAuxiliar.Text, TreeDepsEmployees.FocusedNode == null ? "" : TreeDepsEmployees.FocusedNode.Key
                , "", "", "", "", "", "",
                "", "", false);
            DataTable odtTaskManagementSectors = null;

            // After an insert the new id is adopted, so the children and sectors below attach to
            // it. If the insert returned "-1", the id stays "-1" and that block is skipped.
            if (idTaskManagement == "-1")
            {
                //Criação
                idTaskManagement = id;
            }
            else
            {
                //Update
                if (dtTask.Rows[0]["code"].ToString() != code)
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Code", "PT"), dtTask.Rows[0]["code"].ToString(), code);
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Code", "EN"), dtTask.Rows[0]["code"].ToString(), code);
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Code", "FR"), dtTask.Rows[0]["code"].ToString(), code);
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Code", "ES"), dtTask.Rows[0]["code"].ToString(), code);
                };
                if (dtTask.Rows[0]["name"].ToString() != nameTask)
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Name", "PT"), dtTask.Rows[0]["name"].ToString(), nameTask);
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Name", "EN"), dtTask.Rows[0]["name"].ToString(), nameTask);
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Name", "FR"), dtTask.Rows[0]["name"].ToString(), nameTask);
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Name", "ES"), dtTask.Rows[0]["name"].ToString(), nameTask);
                };
                if (dtTask.Rows[0]["active"].ToString() != active.ToString())
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("ActiveM", "PT"), dtTask.Rows[0]["active"].ToString(), active.ToString());
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("ActiveM", "EN"), dtTask.Rows[0]["active"].ToString(), active.ToString());
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("ActiveM", "FR"), dtTask.Rows[0]["active"].ToString(), active.ToString());
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("ActiveM", "ES"), dtTask.Rows[0]["active"].ToString(), active.ToString());
                };
                if (dtTask.Rows[0]["barcodeNumber"].ToString() != barcodeNumber)
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Barcode", "PT"), dtTask.Rows[0]["barcodeNumber"].ToString(), barcodeNumber);
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Barcode", "EN"), dtTask.Rows[0]["barcodeNumber"].ToString(), barcodeNumber);
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Barcode", "FR"), dtTask.Rows[0]["barcodeNumber"].ToString(), barcodeNumber);
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Barcode", "ES"), dtTask.Rows[0]["barcodeNumber"].ToString(), barcodeNumber);
                };
                if (dtTask.Rows[0]["minNumberEmployees"].ToString() != minNumberEmployees.ToString())
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("MinOfEmployees", "PT"), dtTask.Rows[0]["minNumberEmployees"].ToString(), minNumberEmployees.ToString());
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("MinOfEmployees", "EN"), dtTask.Rows[0]["minNumberEmployees"].ToString(), minNumberEmployees.ToString());
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("MinOfEmployees", "FR"), dtTask.Rows[0]["minNumberEmployees"].ToString(), minNumberEmployees.ToString());
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("MinOfEmployees", "ES"), dtTask.Rows[0]["minNumberEmployees"].ToString(), minNumberEmployees.ToString());
                };
                if (dtTask.Rows[0]["maxNumberEmployees"].ToString() != maxNumberEmployees.ToString())
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("MaxOfEmployees", "PT"), dtTask.Rows[0]["maxNumberEmployees"].ToString(), maxNumberEmployees.ToString());
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("MaxOfEmployees", "EN"), dtTask.Rows[0]["maxNumberEmployees"].ToString(), maxNumberEmployees.ToString());
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("MaxOfEmployees", "FR"), dtTask.Rows[0]["maxNumberEmployees"].ToString(), maxNumberEmployees.ToString());
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("MaxOfEmployees", "ES"), dtTask.Rows[0]["maxNumberEmployees"].ToString(), maxNumberEmployees.ToString());
                };
                if (dtTask.Rows[0]["observations"].ToString() != ASPxTextBoxObservations.Text.ToString())
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Observations", "PT"), dtTask.Rows[0]["observations"].ToString(), ASPxTextBoxObservations.Text.ToString());
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Observations", "EN"), dtTask.Rows[0]["observations"].ToString(), ASPxTextBoxObservations.Text.ToString());
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Observations", "FR"), dtTask.Rows[0]["observations"].ToString(), ASPxTextBoxObservations.Text.ToString());
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Observations", "ES"), dtTask.Rows[0]["observations"].ToString(), ASPxTextBoxObservations.Text.ToString());
                };
                if (dtTask.Rows[0]["card"].ToString() != card)
                {
                    s_pt += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "PT"), time.track.logic.Shared.Rm_GetString("Card", "PT"), dtTask.Rows[0]["card"].ToString(), card);
                    s_en += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "EN"), time.track.logic.Shared.Rm_GetString("Card", "EN"), dtTask.Rows[0]["card"].ToString(), card);
                    s_fr += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "FR"), time.track.logic.Shared.Rm_GetString("Card", "FR"), dtTask.Rows[0]["card"].ToString(), card);
                    s_es += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", "ES"), time.track.logic.Shared.Rm_GetString("Card", "ES"), dtTask.Rows[0]["card"].ToString(), card);

                }
                // All existing child tasks are deleted and then recreated below from the machines
                // now checked, so unchecking a machine removes its child. The current sector links
                // are read first so the sector sync can tell what to add and what to delete.
                TimeTrackLogic.Logic.DbMethods.deleteTaskManagementChildrens(idTaskManagement);
                odtTaskManagementSectors = TimeTrackLogic.Logic.DbMethods.GetTaskManagementSectors(idTaskManagement);
            }
            #region Filhos

            if (idTaskManagement != "-1")
            {
                try
                {
                    // One child task per checked machine. Its code is the parent code followed by
                    // the machine code, and its name and abbreviation get " - " plus the machine's
                    // values. Its card and icon come from the machine.
                    for (int i = 0; i < ASPxCheckBoxListMachines.SelectedItems.Count; i++)
                    {
                        string value = ASPxCheckBoxListMachines.SelectedItems[i].Value.ToString();
                        var oMachine = TimeTrackLogic.Logic.DbMethods.getMachineById(value);
                        if (oMachine != null && oMachine.Rows.Count > 0)
                        {
                            string taskcode = code + oMachine.Rows[0]["code"]?.ToString();
                            string taskname = nameTask + " - " + oMachine.Rows[0]["name"]?.ToString();
                            string taskdevicename = nameDevice + " - " + oMachine.Rows[0]["nameDevice"]?.ToString();

                            string barcode = taskcode;

                            string taskcard = oMachine.Rows[0]["card"].ToString();
                            // Makes the barcode base exactly 12 characters: longer codes are cut
                            // to the first 12 and shorter ones get leading zeros. For example,
                            // code "25" plus machine "3" gives "253", then "000000000253", before
                            // calculateBarcodeCheckDigit is applied.
                            while(barcode.Length > 12)
                            {
                                barcode = barcode.Substring(0, 12);
                            }
                            while (barcode.Length < 12)
                            {
                                barcode = "0" + barcode;
                            }
                            barcode = time.track.logic.Utils.calculateBarcodeCheckDigit(barcode);

                            // Inserts the child, "-1" meaning new, with the parent id and machine
                            // id. It shares the profile, unit, employee limits, index, cost
                            // center, observations, expected hours and employee of the parent.
                            TimeTrackLogic.Logic.DbMethods.AddOrUpdateTaskManagement("-1", taskcode, taskname, idProfile, Convert.ToInt32(active)
                                    , barcode, idTaskManagement, value, idTaskManagementUnits, minNumberEmployees, maxNumberEmployees
                                    , indexType, indexValue, ASPxComboBoxCostCenter.Value.ToString(), taskdevicename
                                    , ASPxTextBoxObservations.Text, expectedHours, taskcard, (string)oMachine.Rows[0]["iconName"].ToString(), oMachine.Rows[0]["iconBytes"] == System.DBNull.Value ? null : (byte[])oMachine.Rows[0]["iconBytes"]
                           , "", TreeDepsEmployees.FocusedNode == null ? "" : TreeDepsEmployees.FocusedNode.Key, "", "", "", "", "", "", "",
                           "", false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while creating children is only logged; the sectors are still
                    // synced and the success message is still shown.
                    time.track.utils.Shared.Log.Error("", ex);
                }

                #region Sectors
                try
                {

                    // Links each checked sector that is not yet linked and removes the link for
                    // each unchecked sector that is; unchanged sectors are left alone. For a new
                    // task the sector table is null, so checked sectors are only added.
                    for (int i = 0; i < this.ASPxCheckBoxListSectors.Items.Count; i++)
                    {
                        string value = this.ASPxCheckBoxListSectors.Items[i].Value.ToString();
                        bool existsTM = odtTaskManagementSectors != null && odtTaskManagementSectors.Select("idSectors = '" + value + "'").Length > 0 ? true : false;
                        if (this.ASPxCheckBoxListSectors.Items[i].Selected)
                        {
                            if (!existsTM)
                            {
                                TimeTrackLogic.Logic.DbMethods.AddTaskManagementSectors(idTaskManagement, value, 0, false, true);
                            }
                        }
                        else
                        {
                            if (existsTM)
                            {
                                TimeTrackLogic.Logic.DbMethods.DeleteTaskManagementSectors(idTaskManagement, value);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }
                #endregion Sectors
            }
            #endregion Filhos
            // id holds the parent's save result, so success and failure here are decided by the
            // parent alone, not by the children or sectors.
            if (id != "-1")
            {
                LoadCostCenter();
                if (!isNewTask)
                {
                    // The change list is passed as the argument of string.Format, so it ends up as
                    // literal text after the "TaskChanged" prefix.
                    string s_pt_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskChanged", "PT") + " {0}", s_pt);
                    string s_en_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskChanged", "EN") + " {0}", s_en);
                    string s_fr_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskChanged", "FR") + " {0}", s_fr);
                    string s_es_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskChanged", "ES") + " {0}", s_es);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, s_pt_x, s_en_x, s_fr_x, s_es_x, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TaskUpdateSuccessfully, "Success", "TaskManagementList.aspx");
                }
                else
                {
                    // The creation audit lists the main values separated by " ; ": name, code,
                    // active flag, barcode, employee limits, abbreviation, expected hours,
                    // profile, unit, index type and card. The last separator before the card has
                    // no spaces.
                    string s_pt_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskCreated", "PT") + " {0}", nameTask + " ; " + code + " ; " + active.ToString() + " ; " + barcodeNumber + " ; "
                                    + minNumberEmployees.ToString() + " ; " + maxNumberEmployees.ToString() + " ; " + nameDevice + " ; " + expectedHours.ToString() + " ; "
                                    + ASPxComboBoxProfile.SelectedItem.Text + " ; " + ASPxComboBoxUnit.SelectedItem.Text + " ; " + ASPxComboBoxIndexType.Text + ";" + card);
                    string s_en_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskCreated", "EN") + " {0}", nameTask + " ; " + code + " ; " + active.ToString() + " ; " + barcodeNumber + " ; "
                                    + minNumberEmployees.ToString() + " ; " + maxNumberEmployees.ToString() + " ; " + nameDevice + " ; " + expectedHours.ToString() + " ; "
                                    + ASPxComboBoxProfile.SelectedItem.Text + " ; " + ASPxComboBoxUnit.SelectedItem.Text + " ; " + ASPxComboBoxIndexType.Text + ";" + card);
                    string s_fr_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskCreated", "FR") + " {0}", nameTask + " ; " + code + " ; " + active.ToString() + " ; " + barcodeNumber + " ; "
                                    + minNumberEmployees.ToString() + " ; " + maxNumberEmployees.ToString() + " ; " + nameDevice + " ; " + expectedHours.ToString() + " ; "
                                    + ASPxComboBoxProfile.SelectedItem.Text + " ; " + ASPxComboBoxUnit.SelectedItem.Text + " ; " + ASPxComboBoxIndexType.Text + ";" + card);
                    string s_es_x = string.Format(time.track.logic.Shared.Rm_GetString("TaskCreated", "ES") + " {0}", nameTask + " ; " + code + " ; " + active.ToString() + " ; " + barcodeNumber + " ; "
                                    + minNumberEmployees.ToString() + " ; " + maxNumberEmployees.ToString() + " ; " + nameDevice + " ; " + expectedHours.ToString() + " ; "
                                    + ASPxComboBoxProfile.SelectedItem.Text + " ; " + ASPxComboBoxUnit.SelectedItem.Text + " ; " + ASPxComboBoxIndexType.Text + ";" + card);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, s_pt_x, s_en_x, s_fr_x, s_es_x, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TaskAddedSuccessfully, "Success", "TaskManagementList.aspx");
                }

            }
            else
            {
                // For a failed insert, idTaskManagement was set to the returned "-1" above, so the
                // add error is shown; a failed update keeps the real id and shows the update
                // error.
                if (idTaskManagement != "-1")
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorUpdateTask, "Error", "");
                }
                else
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddTask, "Error", "");
                }

            }
        }
        catch (Exception ex)
        {
            // Any exception is logged and shown as an add or update error, chosen by the isNewTask
            // value taken at the start.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(isNewTask ? time.track.logic.Resources.Localization.Resx.ErrorAddTask : time.track.logic.Resources.Localization.Resx.ErrorUpdateTask, "Error", "");
        }
    }

    /// <summary>
    /// Leaves without saving and returns to the task list.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/TaskManagement/TaskManagementList.aspx");
    }

    #endregion Events

    #region Generate Barcode
    /// <summary>
    /// Fills the barcode box from the code when the code has only digits; any other code, including
    /// an empty one, clears the box.
    /// </summary>
    protected void ASPxButtonGenerateBarcode_Click(object sender, EventArgs e)
    {
        if (Regex.IsMatch(ASPxTextBoxCode.Text, @"^\d+$"))
        {
            string barcode = ASPxTextBoxCode.Text;

            // Same 12-character trim or zero padding as for the child barcodes. For example, "25"
            // becomes "000000000025" before the check digit step.
            while (barcode.Length > 12)
            {
                barcode = barcode.Substring(0, 12);
            }
            while (barcode.Length < 12)
            {
                barcode = "0" + barcode;
            }
            string ean = time.track.logic.Utils.calculateBarcodeCheckDigit(barcode);
            // Drops the first character of the calculateBarcodeCheckDigit result before showing
            // it, unlike the child barcodes, which are saved in full.
            ASPxTextBoxBarcodeNumber.Text = ean.Remove(0, 1);
        }
        else
        {
            ASPxTextBoxBarcodeNumber.Text = "";
        }
    }
    #endregion Generate Barcode

    #region Image
    /// <summary>
    /// Takes the uploaded file's name without any client path and its bytes into the icon members
    /// that ButtonAdd_Click saves. It writes a scaled copy to the icons folder and points the
    /// preview image at it with a random "r" value so the browser does not reuse a cached copy.
    /// </summary>
    protected void UploadFileIcon(object sender, EventArgs e)
    {
        this.iconFileName = Path.GetFileName(this.FileUploadIcon.FileName);
        this.iconFileBytes = this.FileUploadIcon.FileBytes;
        Label2.Visible = true;
        string directoryPath = TimeTrackLogic.Logic.Parameters.PicturesLocation + "icons\\";

        if (TimeTrackLogic.IsCloud())
        {
            directoryPath = directoryPath + Session["ClientID"].ToString() + "\\";
        }

        if (!Directory.Exists(directoryPath))
        {
            Directory.CreateDirectory(directoryPath);
        }

        // Checks the file name before writing; a name that is empty or has folder parts throws
        // ArgumentException, which is not caught in this method.
        directoryPath = GetIconFilePath(directoryPath, this.iconFileName);
        bool b;
        using (System.Drawing.Image uploadedImage = System.Drawing.Image.FromStream(FileUploadIcon.PostedFile.InputStream))
        using (Bitmap uploadedBitmap = new Bitmap(uploadedImage))
        using (Bitmap bitmap = time.track.logic.Utils.ScaleImage(uploadedBitmap, out b))
        {
            // The scaled icon is always written in JPEG format, whatever the uploaded file's
            // extension, under the original file name.
            bitmap.Save(directoryPath, ImageFormat.Jpeg);
        }

        Guid g = Guid.NewGuid();
        string GuidString = Convert.ToBase64String(g.ToByteArray());
        GuidString = GuidString.Replace("=", "");
        GuidString = GuidString.Replace("+", "");

        this.iconPath = "../images/icons/" + this.iconFileName + "?r=" + GuidString;

        if (TimeTrackLogic.IsCloud())
        {
            this.iconPath = "../images/icons/" + Session["ClientID"].ToString() + "/" + this.iconFileName + "?r=" + GuidString;
        }

        ASPxImagePhoto.ImageUrl = this.iconPath;
        ASPxImagePhoto.DataBind();
    }

    /// <summary>
    /// Builds the full path for an icon file inside directoryPath and throws ArgumentException when
    /// the name is not a plain file name. For example, "logo.png" under "C:\pics\icons\" gives
    /// "C:\pics\icons\logo.png". By contrast, "..\logo.png" is rejected because Path.GetFileName
    /// gives back "logo.png", which differs from the input.
    /// </summary>
    private static string GetIconFilePath(string directoryPath, string fileName)
    {
        string basePath = Path.GetFullPath(directoryPath);
        if (string.IsNullOrEmpty(fileName) || Path.GetFileName(fileName) != fileName)
        {
            throw new ArgumentException("Invalid icon file name.", "fileName");
        }
        string filePath = Path.GetFullPath(Path.Combine(basePath, fileName));
        // A second check on the resolved path: it must lie under the base folder and be longer
        // than it, so the result always names a file inside that folder.
        if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || filePath.Length <= basePath.Length)
        {
            throw new ArgumentException("Invalid icon file name.", "fileName");
        }
        return filePath;
    }

    /// <summary>
    /// On a callback of the panel, points the preview image inside the panel at the current
    /// iconPath, so the panel shows the icon set by the last upload, load or delete.
    /// </summary>
    protected void ASPxCallbackPanel1_Callback(object sender, DevExpress.Web.CallbackEventArgsBase e)
    {
        ((ASPxImage)((ASPxCallbackPanel)sender).FindControl("ASPxImagePhoto")).ImageUrl = this.iconPath;
    }

    /// <summary>
    /// Clears the icon members, with the bytes set to an empty array rather than null, and blanks
    /// the preview. The removal reaches the database only when ButtonAdd_Click saves these values.
    /// </summary>
    protected void ASPxButtonDeletePhoto_Click(object sender, EventArgs e)
    {
        this.iconFileBytes = new byte[0];
        this.iconFileName = "";
        this.iconPath = "";
        ASPxImagePhoto.ImageUrl = this.iconPath;
        ASPxImagePhoto.DataBind();
    }

    #endregion Image
}
