/*
 * Lets a user create a warning or edit one, pick the employees who receive it, optionally queue
 * e-mails to them, and attach documents. Page_Load checks the session and permissions, fills the
 * recipient tree inside the ddNodes dropdown, and on first load audits the visit, loads a warning
 * when idWarning is in the query string, and creates a random temp folder for uploads. Upload
 * handlers write files into that folder. ButtonAddNewWarning_Click saves the warning and then
 * moves every file from the folder into the database under the warning id. LoadDepartmentsAll,
 * PopulateTreeAll and PopulateEmployeeAll build the flat parent/child table that backs the "send
 * to all" tree.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using System.IO;
using time.track.logic;
using System.Linq;
using Localization = time.track.logic.Resources.Localization;

public partial class Warnings_AddWarning : BasePage
{
    /// <summary>
    /// Tree of departments and employees that lives inside the ddNodes dropdown template, so it is
    /// looked up with FindControl on each request rather than declared with the other controls.
    /// </summary>
    private ASPxTreeList TreeDeps;
    /// <summary>
    /// Reassigned in every Page_Load from the query string, with "-1" meaning a new warning. Click
    /// handlers run after Page_Load, so they see the value for the current request; after an insert
    /// it holds the new id.
    /// </summary>
    private string idWarning;
    /// <summary>
    /// These three fields hold localized texts for the delete confirmation. Because they are
    /// public, the page markup can read them.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    public new MasterPage Master => (MasterPage)base.Master;

    /// <summary>
    /// Runs on every request, callbacks and postbacks included. The session check, tree binding and
    /// permission check run each time; auditing, form setup and temp folder creation happen only on
    /// the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic is null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // TreeDeps is a template child of ddNodes, so it has to be found inside that control
        // rather than on the page.
        if (TreeDeps is null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        loadLanguageResources();


        // The parameter chooses the tree source. When it is set, the tree holds every department
        // and employee. Otherwise it holds the tree held in dtDepartmentsEmployeesTree.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AllowToSendWarningsToAll)
        {
            // The full tree is built only when it is null or has no rows; otherwise the existing
            // table is reused.
            if (dtAllEmployeesWarnings == null || dtAllEmployeesWarnings.Rows.Count == 0)
                LoadDepartmentsAll();

            TreeDeps.DataSource = dtAllEmployeesWarnings;
        }
        else
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        FileUpload1.Attributes["onchange"] = "UploadFile(this)";

        // A missing or unreadable idWarning falls back to "-1", which the code treats as creating
        // a new warning.
        idWarning = "-1";
        try
        {
            if (Request.QueryString["idWarning"] != null)
            {
                idWarning = Request.QueryString["idWarning"].ToString();
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error getting idWarning to add data to form: ", ex);
            idWarning = "-1";
        }
        // Creating needs the Create function and editing needs the Update function. For example, a
        // user with only Create who opens the page with idWarning=5 gets the alert and leaves for
        // HomeUrl.
        if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalWarningsCreate) && idWarning == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalWarningsUpdate) && idWarning != "-1"))
        {
            ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // The audit entry, log entry, reset of session keys and form setup happen only on the
        // first GET, so postbacks keep the user's edits.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string mensagemIdentificacao_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddWarning", "PT"));
            string mensagemIdentificacao_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddWarning", "EN"));
            string mensagemIdentificacao_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddWarning", "FR"));
            string mensagemIdentificacao_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddWarning", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, mensagemIdentificacao_PT, mensagemIdentificacao_EN, mensagemIdentificacao_FR, mensagemIdentificacao_ES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Clears session data under these keys on each fresh visit, so no earlier list carries
            // over.
            Session["dt"] = null;
            Session["DtServList"] = null;
            Session["arrServId"] = null;

            InitData();

            ASPxComboBoxCat.Enabled = false;
            // Fills the form only in edit mode. A new warning keeps the defaults set by InitData.
            if (idWarning != "-1" && idWarning != null)
            {
                BindDetails(idWarning);
            }

            // Appends a backslash so the temp path below joins correctly. For example, "C:\site"
            // becomes "C:\site\".
            string webDirectoryPath = Server.MapPath("~");
            if (!webDirectoryPath.EndsWith("\\"))
            {
                webDirectoryPath += "\\";
            }

            // Each first load gets its own folder, temp\ plus 8 random characters, under the web
            // root. The upload handlers write into it, and SaveFiles drains it after a save.
            warningPath = webDirectoryPath + @"temp\" + Utils.RandomString(8);
            try
            {
                Directory.CreateDirectory(warningPath);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }

    /// <summary>
    /// Sets the language first, then every caption. An asterisk in front marks the required fields,
    /// title and publication date.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Localization.Resx.AddWarning;
        ASPxLabel6.Text = Localization.Resx.Department + ":";
        ASPxLabel1.Text = "*" + Localization.Resx.Title + ":";
        ASPxLabel4.Text = "*" + Localization.Resx.PublicationDate + ":";
        ASPxLabel2.Text = Localization.Resx.MessageBody + ":";
        ASPxLabel8.Text = Localization.Resx.Category + ":";
        ASPxLabel7.Text = Localization.Resx.WarningsFor + ":";
        ButtonSave.Text = Localization.Resx.Save;
        ButtonBack.Text = Localization.Resx.Back;

        ASPxCheckBoxSendEmail.Text = Localization.Resx.SendEmail;



        btnUpload.Text = Localization.Resx.Load;

        delete = Localization.Resx.DeleteQuestion;
        yes = Localization.Resx.Confirm;
        no = Localization.Resx.Cancel;

        // Radio items are matched by their fixed Value ("Service" or "cat"), not by position, so
        // only their text is localized.
        for (int i = 0; i < RadioButtonList1.Items.Count; i++)
        {
            if (RadioButtonList1.Items[i].Value.Equals("Service"))
                RadioButtonList1.Items[i].Text = Localization.Resx.Department;
            if (RadioButtonList1.Items[i].Value.Equals("cat"))
                RadioButtonList1.Items[i].Text = Localization.Resx.Category;
        }
        // Every grid column is cast to GridViewDataTextColumn to read its Name. A column of
        // another type would throw here.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("documentName"))
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Name;
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Apagar"))
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Delete;
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Download"))
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Download;
        }
    }

    #region Bind Details

    /// <summary>
    /// Loads a warning into the form. It writes a read audit entry, fills the title, body and date,
    /// ticks the tree node of each recipient and lists their names in ddNodes, then binds the
    /// document grid. Nothing happens when the id finds no row.
    /// </summary>
    private void BindDetails(string id)
    {
        dtWarning = TimeTrackLogic.Logic.DbMethods.GetWarningById(id);
        if (dtWarning != null && dtWarning.Rows.Count > 0)
        {
            string mensagemIdentificacao_PT = string.Format(Shared.Rm_GetString("Warning", "PT") + " {0}", dtWarning.Rows[0]["title"].ToString());
            string mensagemIdentificacao_EN = string.Format(Shared.Rm_GetString("Warning", "EN") + " {0}", dtWarning.Rows[0]["title"].ToString()); ;
            string mensagemIdentificacao_FR = string.Format(Shared.Rm_GetString("Warning", "FR") + " {0}", dtWarning.Rows[0]["title"].ToString()); ;
            string mensagemIdentificacao_ES = string.Format(Shared.Rm_GetString("Warning", "ES") + " {0}", dtWarning.Rows[0]["title"].ToString()); ;

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, mensagemIdentificacao_PT, mensagemIdentificacao_EN, mensagemIdentificacao_FR, mensagemIdentificacao_ES, loggedIdUser, "Portal");


            // Double and single quotes are removed before display, matching the same stripping
            // applied when the warning is saved.
            ASPxTextBoxTitle.Text = dtWarning.Rows[0]["title"].ToString().Replace("\"", "").Replace("'", "");
            ASPxMemo1.Text = dtWarning.Rows[0]["description"].ToString().Replace("\"", "").Replace("'", "");
            ASPxDateEditDatePublish.Date = Convert.ToDateTime(dtWarning.Rows[0]["publishDate"].ToString());
            ddNodes.Text = "";

            // Names come from the full employee list or from a copy of the logged employee's
            // employees, following the same parameter that chose the tree source.
            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeesByWarning(id);
            DataTable dtAllEmployees;

            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AllowToSendWarningsToAll)
            {
                dtAllEmployees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
            }
            else
            {
                dtAllEmployees = loggedEmployeeEmployees.Copy();
            }


            // For each recipient, the tree node is selected and the name is appended with a comma.
            // For example, recipients with names A and B give "A, B". Recipients missing from the
            // name list are still selected in the tree but leave no name in the text.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    SetSelectedNode(TreeDeps, dt.Rows[i]["idEmployees"].ToString());
                    DataRow[] drEmployee = dtAllEmployees.Select(string.Format("idEmployees = '{0}'", dt.Rows[i]["idEmployees"].ToString()));
                    if (drEmployee.Length > 0)
                        ddNodes.Text += ddNodes.Text == "" ? drEmployee[0]["name"].ToString() : ", " + drEmployee[0]["name"].ToString() + "";
                }
            }


            // The grid is keyed by document id, and the delete and download buttons receive that
            // id as their command argument.
            DataTable dtDocuments = TimeTrackLogic.Logic.DbMethods.getWarningsDocumentsByWarning(id);
            ASPxGridView1.KeyFieldName = "idWarningsDocuments";
            ASPxGridView1.DataSource = dtDocuments;
            ASPxGridView1.DataBind();

        }
    }

    #endregion

    /// <summary>
    /// Defaults for a new warning: today's date at midnight and the category list.
    /// </summary>
    private void InitData()
    {
        ASPxDateEditDatePublish.Date = DateTime.Now.Date;
        LoadSkills();
    }

    private void LoadSkills()
    {
        DataTable dtSkills = TimeTrackLogic.Logic.DbMethods.getAllSkills();


        ASPxComboBoxCat.ValueField = "idSkill";
        ASPxComboBoxCat.TextField = "name";
        ASPxComboBoxCat.DataSource = dtSkills;
        ASPxComboBoxCat.DataBind();



        // The first category is preselected only when at least one exists, so an empty list has no
        // selection.
        if (dtSkills.Rows.Count > 0)
            ASPxComboBoxCat.SelectedIndex = 0;
    }

    /// <summary>
    /// Saves the form. The permission check and required-field checks come first, then recipients
    /// are gathered from the ticked tree nodes. An id other than "-1" or "0" updates the existing
    /// warning; otherwise a new one is inserted and e-mails may be queued. Attachments are saved
    /// after either path succeeds.
    /// </summary>
    protected void ButtonAddNewWarning_Click(object sender, EventArgs e)
    {
        // Repeats the Page_Load permission rule, because a postback can reach this handler without
        // going through the page again.
        if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalWarningsCreate) && idWarning == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalWarningsUpdate) && idWarning != "-1"))
            return;
        if (ASPxTextBoxTitle.Text.CompareTo(String.Empty) == 0)
        {
            ShowAlertBox(Localization.Resx.PleaseEnterATitleInTheNotice, "Info", "");
            return;
        }

        if (ASPxMemo1.Text.CompareTo(String.Empty) == 0)
        {
            ShowAlertBox(Localization.Resx.PleasePutABodyInTheMessage, "Info", "");
            return;
        }

        // At least one node must be ticked. Whether any ticked node is actually an employee is
        // checked further down.
        if (TreeDeps.GetSelectedNodes().Count == 0)
        {
            ShowAlertBox(Localization.Resx.ItIsNotPossibleToAddTheWarningBecauseNoServiceIsNotAssociatedWithTheCreatedWarning, "Warning", "");
            return;
        }
        DataTable dtAllEmployees;

        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AllowToSendWarningsToAll)
        {
            dtAllEmployees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
        }
        else
        {
            dtAllEmployees = loggedEmployeeEmployees.Copy();
        }
        DataTable dtEmployees = new DataTable();
        dtEmployees.Columns.Add("idEmployees", typeof(string));

        // Ticked nodes can be departments or employees. Only keys found in the employee list are
        // kept, so ticking just a department adds no recipient.
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] drEmployee = dtAllEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

            if (drEmployee.Length > 0)
                dtEmployees.Rows.Add(new object[] { node.Key });
        }

        // "0" and "-1" both take the insert path.
        if (idWarning != "0" && idWarning != "-1")
        {
            // Builds the change description for the audit, once per language. Only fields that
            // differ from the loaded row are added. For example, a title changed from "A" to "B"
            // adds ChangedField formatted with the localized "Title", "A" and "B".
            string ptAuditStr = "", auditLang = "PT";
            if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
            {
                ptAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("Title", auditLang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
            }
            if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
            {
                ptAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("MessageBody", auditLang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
            }
            // The stored date is parsed from text and compared with the editor's date, so a
            // different time of day also counts as a change.
            if (Convert.ToDateTime(dtWarning.Rows[0]["publishDate"].ToString()) != ASPxDateEditDatePublish.Date)
            {
                ptAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("PublicationDate", auditLang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
            }

            // When no field changed, the message is just WarningChanged followed by a space.
            string mensagemIdentificacao_PT = Shared.Rm_GetString("WarningChanged", auditLang) + " " + ptAuditStr;

            string enAuditStr = "";
            auditLang = "EN";
            if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
            {
                enAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("Title", auditLang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
            }
            if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
            {
                enAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("MessageBody", auditLang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
            }
            if (Convert.ToDateTime(dtWarning.Rows[0]["publishDate"].ToString()) != ASPxDateEditDatePublish.Date)
            {
                enAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("PublicationDate", auditLang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
            }

            string mensagemIdentificacao_EN = Shared.Rm_GetString("WarningChanged", auditLang) + " " + enAuditStr;

            string frAuditStr = "";
            auditLang = "FR";
            if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
            {
                frAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("Title", auditLang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
            }
            if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
            {
                frAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("MessageBody", auditLang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
            }
            if (Convert.ToDateTime(dtWarning.Rows[0]["publishDate"].ToString()) != ASPxDateEditDatePublish.Date)
            {
                frAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("PublicationDate", auditLang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
            }

            string mensagemIdentificacao_FR = Shared.Rm_GetString("WarningChanged", auditLang) + " " + frAuditStr;

            string esAuditStr = "";
            auditLang = "ES";
            if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
            {
                esAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("Title", auditLang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
            }
            if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
            {
                esAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("MessageBody", auditLang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
            }
            if (Convert.ToDateTime(dtWarning.Rows[0]["publishDate"].ToString()) != ASPxDateEditDatePublish.Date)
            {
                esAuditStr += string.Format(Shared.Rm_GetString("ChangedField", auditLang),
                    Shared.Rm_GetString("PublicationDate", auditLang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
            }

            string mensagemIdentificacao_ES = Shared.Rm_GetString("WarningChanged", auditLang) + " " + esAuditStr;

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, mensagemIdentificacao_PT, mensagemIdentificacao_EN, mensagemIdentificacao_FR, mensagemIdentificacao_ES, loggedIdUser, "Portal");


            // A result of zero or more counts as success. Files are saved only then, with the
            // recipient table. The alert then takes EditWarning.aspx as its target.
            if (TimeTrackLogic.Logic.DbMethods.UpdateWarningDeps(idWarning, ASPxTextBoxTitle.Text.Replace("\"", "").Replace("'", ""), ASPxMemo1.Text.Replace("\"", "").Replace("'", ""), ASPxDateEditDatePublish.Date, dtEmployees) >= 0)
            {
                SaveFiles(dtEmployees);
                ShowAlertBox(Localization.Resx.DataUpdatedSuccessfully, "Success", "EditWarning.aspx");
            }
            else
            {
                ShowAlertBox(Localization.Resx.AnErrorOccurred, "Error", "");
            }
        }
        else
        {
            // The no-recipient alert below covers the case where ticked nodes matched no employee.
            if (dtEmployees != null)
            {
                if (dtEmployees.Rows.Count > 0)
                {
                    // If reading the editor's date throws, the current time is used as the publish
                    // date instead.
                    DateTime publishDate;
                    try { publishDate = ASPxDateEditDatePublish.Date; }
                    catch { publishDate = DateTime.Now; }

                    string ptAuditStr = Shared.Rm_GetString("WarningCreated", "PT") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date.ToString();
                    string enAuditStr = Shared.Rm_GetString("WarningCreated", "EN") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date.ToString();
                    string frAuditStr = Shared.Rm_GetString("WarningCreated", "FR") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date.ToString();
                    string esAuditStr = Shared.Rm_GetString("WarningCreated", "ES") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date.ToString();

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, ptAuditStr, enAuditStr, frAuditStr, esAuditStr, loggedIdUser, "Portal");



                    // A new id other than "-1" means the insert worked. idWarning is set to it
                    // before SaveFiles, so the documents are stored under the new warning.
                    string newId = TimeTrackLogic.Logic.DbMethods.InsertWarningAndEmployeeDeps(ASPxTextBoxTitle.Text.Replace("\"", "").Replace("'", ""), ASPxMemo1.Text.Replace("\"", "").Replace("'", ""), publishDate.Date, DateTime.Now, dtEmployees, loggedIdEmployees);
                    if (newId != "-1")
                    {
                        idWarning = newId;

                        // For each recipient, the company e-mail is decrypted first, with the
                        // personal e-mail as a fallback. A recipient whose both addresses are
                        // empty gets no e-mail.
                        if (ASPxCheckBoxSendEmail.Checked)
                        {
                            foreach (DataRow dr in dtEmployees.Rows)
                            {
                                DataTable dtEmp = TimeTrackLogic.Logic.DbMethods.getEmployee(dr["idEmployees"].ToString(), false);
                                if (dtEmp != null && dtEmp.Rows.Count > 0)
                                {
                                    string email = CryptorEngine.Decrypt(dtEmp.Rows[0]["companyEmail"].ToString());
                                    if (email == "")
                                        email = CryptorEngine.Decrypt(dtEmp.Rows[0]["personalEmail"].ToString());

                                    if (email != "")
                                    {
                                        TimeTrackLogic.Logic.DbMethods.AddAlertsEmail("00000000-0000-0000-0000-000000000000", email,
                                            ASPxTextBoxTitle.Text.Replace("\"", "").Replace("'", ""), ASPxMemo1.Text.Replace("\"", "").Replace("'", ""),
                                            "", false, false, false);
                                    }
                                }
                            }
                        }

                        // After success the form is reset for another warning, with the date set
                        // to now and the title and body cleared.
                        SaveFiles(dtEmployees);
                        ShowAlertBox(Localization.Resx.NoticeWillComeIntoForceOnTheDay + " " + publishDate.Date.ToString("yyyy-MM-dd HH:mm:ss") + "!", "Success", "");
                        ASPxDateEditDatePublish.Date = DateTime.Now;
                        ASPxTextBoxTitle.Text = "";
                        ASPxMemo1.Text = "";
                    }
                    else
                    {
                        ShowAlertBox(Localization.Resx.ErrorAddingWarning, "Error", "");
                    }
                }
                else
                {
                    ShowAlertBox(Localization.Resx.UnableToAddTheWarningOnceForServicesThatWereNotSelectedIsNoOfficialAssociated, "Warning", "");
                }
            }
        }
    }

    /// <summary>
    /// Reads each file in warningPath into memory, stores it as a document of idWarning for the
    /// given employees, then deletes the temp copy. An exception is logged and ends the loop, so
    /// later files stay in the folder.
    /// </summary>
    private void SaveFiles(DataTable dtEmployees)
    {
        try
        {
            string[] allFiles = Directory.GetFiles(warningPath);
            for (int i = 0; i < allFiles.Length; i++)
            {
                string serverPath = allFiles[i];

                if (File.Exists(serverPath))
                {

                    // Open file for reading
                    System.IO.FileStream _FileStream = new FileStream(serverPath, FileMode.Open);

                    // The whole file is read in one call, so its length has to fit in an int.
                    byte[] bytes = new byte[_FileStream.Length];
                    _FileStream.Read(bytes, 0, (int)_FileStream.Length);
                    _FileStream.Close();

                    TimeTrackLogic.Logic.DbMethods.addWarningsDocuments(Path.GetFileName(serverPath), bytes, idWarning, dtEmployees);
                    File.Delete(allFiles[i]);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error saving warning documents: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Switches the recipient input between the category combo and the department dropdown. The
    /// combo is enabled only while it is visible.
    /// </summary>
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (RadioButtonList1.SelectedValue == "cat")
        {
            ASPxComboBoxCat.ClientVisible = true;
            ASPxLabel8.ClientVisible = true;
            ASPxLabel6.ClientVisible = false;
            ddNodes.ClientVisible = false;
            ASPxComboBoxCat.Enabled = true;
        }
        else
        {
            ASPxComboBoxCat.ClientVisible = false;
            ASPxLabel8.ClientVisible = false;
            ASPxLabel6.ClientVisible = true;
            ddNodes.ClientVisible = true;
            ASPxComboBoxCat.Enabled = false;
        }
    }

    /// <summary>
    /// Shows the clicked node's text as the dropdown's text.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
    }

    /// <summary>
    /// Recursively adds under pNode every department whose idFather equals dr's idDepartment. Each
    /// node's Name holds the department id and the node starts expanded.
    /// </summary>
    public void PopulateTree(DataRow dr, TreeViewNode pNode, DataTable loggedEmployeeDepartments)
    {
        var drFathers = loggedEmployeeDepartments.Select("idFather = '" + dr["idDepartment"].ToString() + "'");
        foreach (DataRow drs in drFathers)
        {
            TreeViewNode cNode = new TreeViewNode(drs["name"].ToString()) { Name = drs["idDepartment"].ToString(), Expanded = true };
            pNode.Nodes.Add(cNode);
            PopulateTree(drs, cNode, loggedEmployeeDepartments);
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Warnings/EditWarning.aspx");
    }

    /// <summary>
    /// Sends the saved file name back to the client as callback data. An empty string means the
    /// file was rejected.
    /// </summary>
    protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
    {
        e.CallbackData = SavePostedFile(e.UploadedFile);
    }

    /// <summary>
    /// An invalid upload or a rejected path returns an empty string. Otherwise the file is saved
    /// into the temp folder, replacing any file with the same name.
    /// </summary>
    string SavePostedFile(UploadedFile uploadedFile)
    {
        if (!uploadedFile.IsValid)
            return string.Empty;

        string serverPath = GetUploadPath(uploadedFile.FileName);
        if (serverPath == null)
            return string.Empty;

        uploadedFile.SaveAs(serverPath, true);

        return Path.GetFileName(serverPath);
    }

    /// <summary>
    /// Builds the destination path inside warningPath, or returns null. Only the last part of the
    /// given name is kept, so "C:\docs\report.pdf" becomes baseFolder plus "report.pdf".
    /// </summary>
    private string GetUploadPath(string fileName)
    {
        string baseFolder = Path.GetFullPath(warningPath + "\\");
        string fullPath = Path.GetFullPath(Path.Combine(baseFolder, Path.GetFileName(fileName ?? string.Empty)));
        // A null or empty name resolves to the folder itself, so it fails the length test. Paths
        // outside the folder and names that IsBlockedExtension rejects also return null.
        if (fullPath.Length <= baseFolder.Length || !fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase) || IsBlockedExtension(fullPath))
            return null;
        return fullPath;
    }

    /// <summary>
    /// Upload path for the plain FileUpload control. It uses the same path rules, and lblMessage is
    /// shown only once the file has been saved.
    /// </summary>
    protected void UploadFile(object sender, EventArgs e)
    {

        string filename = FileUpload1.FileName;
        string serverPath = GetUploadPath(filename);
        if (serverPath == null)
            return;
        FileUpload1.SaveAs(serverPath);
        lblMessage.Visible = true;
    }

    /// <summary>
    /// Deletes a document row by its grid key. The grid is not rebound in this handler.
    /// </summary>
    protected void ImageButtonDelete_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            // Read confirm value
            string value = Request.Form["confirm_value"];
            // Acts only when the posted confirm_value equals the localized Confirm text, which is
            // the same string held in the yes field.
            if (value == Localization.Resx.Confirm)
            {
                string id = e.CommandArgument.ToString();

                if (id != "-1" && id != "")
                {
                    TimeTrackLogic.Logic.DbMethods.deleteWarningsDocuments(id);
                }

            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error delete Absence: " + ex.Message, ex);
        }
    }

        /// <summary>
        /// Writes the stored bytes to Downloads\{id}\{file name} under the web root, then registers
        /// a startup script that opens the matching PortalUrl address in a new window.
        /// </summary>
        protected void ImageButtonDownload_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            try
            {
                string id = e.CommandArgument.ToString();

                if (id != "-1" && id != "")
                {
                    {
                        DataTable dtDocuments = TimeTrackLogic.Logic.DbMethods.getWarningsDocumentsById(id);

                        if (dtDocuments != null && dtDocuments.Rows.Count > 0)
                        {
                            DataRow dr = dtDocuments.Rows[0];

                            byte[] bytes = (byte[])dr["documentBytes"];

                            string webDirectoryPath = Server.MapPath("~");
                            if (!webDirectoryPath.EndsWith("\\"))
                            {
                                webDirectoryPath += "\\";
                            }

                            string file_Url = webDirectoryPath + @"Downloads\" + id;
                            // Path.GetFileName keeps only the last part of the stored name, so the
                            // file lands directly in the id folder.
                            string filepath = file_Url + @"\" + Path.GetFileName(dr["documentName"].ToString());

                            try
                            {
                                Directory.CreateDirectory(file_Url);
                            }
                            catch (Exception ex)
                            {
                                time.track.utils.Shared.Log.Error("", ex);
                            }

                            // FileMode.Create overwrites any earlier copy of the same document.
                            System.IO.FileStream _FileStream =
                               new System.IO.FileStream(filepath, System.IO.FileMode.Create);
                            _FileStream.Write(bytes, 0, bytes.Length);
                            _FileStream.Close();

                            FileInfo f = new FileInfo(filepath);
                            if (f.Exists)
                            {
                                string filepathIIS = TimeTrackLogic.PortalUrl + @"Downloads/" + id + @"/" + f.Name;
                                System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(),
                                    "OpenWindow", "window.open('" + filepathIIS + "','_blank');", true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error download file from server: " + ex.Message, ex);
            }
        }

    /// <summary>
    /// Builds the "send to all" tree as a flat table of idFather, id and name, where departments
    /// and employees share the id column. The root row has an empty idFather, the department root
    /// id and the label AllM.
    /// </summary>
    public void LoadDepartmentsAll()
    {
        DataTable dtDepartments = TimeTrackLogic.Logic.DbMethods.getAllDepartments();
        DataTable dtEmployees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);

        DataTable deps = new DataTable();
        deps.Columns.Add("idFather", typeof(string));
        deps.Columns.Add("id", typeof(string));
        deps.Columns.Add("name", typeof(string));

        deps.Rows.Add(new object[] { "", Oids.oidDepartment, Localization.Resx.AllM });

        // Walks depth first from the root: every reachable department is added, followed by the
        // employees of that department.
        PopulateTreeAll(Oids.oidDepartment, dtDepartments, dtEmployees, ref deps);

        // A department not reached from the root is attached directly under the root, together
        // with its own employees. This step does not recurse, but child departments that were
        // missed are caught by later passes of the loop.
        for (int i = 0; i < dtDepartments.Rows.Count; i++)
        {
            if (dtDepartments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment && deps.Select(string.Format("id = '{0}'", dtDepartments.Rows[i]["idDepartment"].ToString())).Length == 0)
            {
                deps.Rows.Add(new object[] { Oids.oidDepartment, dtDepartments.Rows[i]["idDepartment"].ToString(), dtDepartments.Rows[i]["name"].ToString() });
                PopulateEmployeeAll(dtDepartments.Rows[i]["idDepartment"].ToString(), dtEmployees, ref deps);
            }
        }

        // The finished tree is stored as a copy in dtAllEmployeesWarnings, which Page_Load binds
        // to TreeDeps.
        dtAllEmployeesWarnings = deps.Copy();
    }

    /// <summary>
    /// Adds each child department of idFather, then recurses into it. After the children, it adds
    /// the employees who belong directly to idFather, so each department's subdepartments come
    /// before its people.
    /// </summary>
    public void PopulateTreeAll(string idFather, DataTable dtDepartments, DataTable dtEmployees, ref DataTable deps)
    {
        DataRow[] drDeps = dtDepartments.Select("idFather = '" + idFather + "'");

        for (int i = 0; i < drDeps.Length; i++)
        {
            deps.Rows.Add(new object[] { idFather, drDeps[i]["idDepartment"].ToString(), drDeps[i]["name"].ToString() });
            PopulateTreeAll(drDeps[i]["idDepartment"].ToString(), dtDepartments, dtEmployees, ref deps);
        }

        PopulateEmployeeAll(idFather, dtEmployees, ref deps);
    }
    /// <summary>
    /// Adds one row for each employee of the department, keyed by idEmployees, under that
    /// department.
    /// </summary>
    public void PopulateEmployeeAll(string idDepartment, DataTable dtEmployees, ref DataTable deps)
    {
        DataRow[] drEmps = dtEmployees.Select("idDepartment = '" + idDepartment + "'");

        for (int i = 0; i < drEmps.Length; i++)
        {
            // Labels are the number, a dash, then the name. For example, number 12 gives "12 - "
            // followed by the name.
            deps.Rows.Add(new object[] { idDepartment, drEmps[i]["idEmployees"].ToString(), drEmps[i]["number"].ToString() + " - " + drEmps[i]["name"].ToString() });
        }
    }
}
