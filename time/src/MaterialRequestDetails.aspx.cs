/*
 * Shows and edits one material request: the employee picked from a department tree, an option,
 * size, quantity, description, attached files and messages. Page_Load checks the session, binds
 * the tree and reads idMaterialRequest from the query string. On the first request only, it audits
 * the view, loads the file table, message table and option list, fills the fields for an existing
 * request and creates a random temp folder. Uploads are saved into that folder and added as rows
 * to dtMaterialRequestFiles, and new messages go into dtMaterialRequestMessages with an inserted
 * flag. ButtonNew_Click then sends the folder's file paths to the add or update call and stores
 * the flagged messages, so the tables and folder path set on the first load are read again on
 * later postbacks.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;
using System.IO;
using Shared = time.track.utils.Shared;

public partial class MaterialRequestDetails : BasePage
{
    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabelSize;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxSize;
    protected DevExpress.Web.ASPxLabel ASPxLabelMaterialRequestOptions;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMaterialRequestOptions;
    protected DevExpress.Web.ASPxLabel ASPxLabelQuantity;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxQuantity;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxLabel ASPxLabelDescription;
    protected DevExpress.Web.ASPxMemo ASPxMemoDescription;
    protected Label LabelMessages;
    protected DevExpress.Web.ASPxLabel ASPxLabelMessage;
    protected DevExpress.Web.ASPxTextBox ASPxTexTBoxMessage;
    protected DevExpress.Web.ASPxButton ASPxButtonAddMessage;
    protected DevExpress.Web.ASPxGridView ASPxGridViewMaterialRequestMessages;
    protected Label LabelFiles;
    protected DevExpress.Web.ASPxGridView ASPxGridViewMaterialRequestFiles;
    protected Button btnUpload;
    protected FileUpload FileUpload1;
    protected Label lblMessage;

    /// <summary>
    /// "-1" means no existing request. ButtonNew_Click adds a request while the value is still "-1"
    /// and updates otherwise, and it also resets the value to "-1" when the update fails, which
    /// makes it show the error alert.
    /// </summary>
    private string idMaterialRequest = "-1";
    /// <summary>
    /// The tree sits inside the ddNodes drop-down and is found by its id, so it stays null until
    /// Page_Load looks it up.
    /// </summary>
    ASPxTreeList TreeDeps = null;

    /// <summary>
    /// These hold the localized delete-confirmation, confirm and cancel texts, and
    /// loadLanguageResources refreshes them on every load.
    /// </summary>
    public string delete, yes, no;

    /// <summary>
    /// Invoked when the page is initialized
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //check if the user is still logged in, if not finish the session and redirect
        //to the login page
        if (TimeTrackLogic == null)
        {
            // Returns at once, so none of the binding below runs without the logic object.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        //load TreeDeps.
        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        // The tree is rebound on every request, callbacks included, so ButtonNew_Click can read
        // TreeDeps.FocusedNode on a postback.
        this.TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        this.TreeDeps.DataBind();
        
        // Picking a file in FileUpload1 runs the client-side UploadFile script.
        FileUpload1.Attributes["onchange"] = "UploadFile(this)";
        
        try
        {
            // When the query value is missing, the id stays "-1" and the page works as a new
            // request.
            if (Request.QueryString["idMaterialRequest"] != null)
                idMaterialRequest = Request.QueryString["idMaterialRequest"].ToString();           
        }
        catch (Exception exerr)
        {
            Shared.Log.Error("Error getting idMaterialRequest to add data to form: ", exerr);
            idMaterialRequest = "-1";
        }

        loadLanguageResources();

        // Only the first GET runs this block. Postbacks and callbacks skip the audit, the table
        // reload and the folder creation, and keep what the first load set up.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            //register system audit
            string oper_pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "PT"));
            // Each language text fills the "ViewPage" format with that language's
            // "MaterialRequest" text, so the audit record carries all four versions.
            string oper_eng = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "EN"));
            string oper_fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "FR"));
            string oper_es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, oper_pt, oper_eng, oper_fr, oper_es, loggedIdUser, "Portal");

            loadInitialData();           

            // In data-only mode the employee picker is hidden, and ButtonNew_Click uses the
            // logged-in employee instead of a tree node.
            if (OnlyIsData)
                ShowHideControls(false);


            // BindDetails runs only for a real id. A new request keeps the empty tables from
            // loadInitialData.
            if (idMaterialRequest != "-1" && idMaterialRequest != null)
                BindDetails(idMaterialRequest);

            // MapPath("~") gives the site root, and a trailing backslash is added so that plain
            // concatenation builds a valid path.
            string p = Server.MapPath("~");
            if (!p.EndsWith("\\"))
                p += "\\";
            
            // For example, a root of C:\site gives C:\site\temp\ followed by 8 random characters.
            // Each first load gets its own folder, and ButtonNew_Click later lists every file in
            // it.
            materialRequestPath = p + "temp\\" +  Utils.RandomString(8);
            
            try
            {
                Directory.CreateDirectory(materialRequestPath);
            }
            catch (Exception err)
            {
                // A failed create is only logged. Directory.GetFiles in ButtonNew_Click would then
                // throw, and its catch would show the error alert.
                Shared.Log.Error("", err);
            }
        }

        // The grids are rebound on every request so they show rows added by uploads and by the
        // message button since the last load.
        if (dtMaterialRequestFiles != null)
        {
            ASPxGridViewMaterialRequestFiles.KeyFieldName = "idMaterialRequestFiles";
            ASPxGridViewMaterialRequestFiles.DataSource = dtMaterialRequestFiles;
            ASPxGridViewMaterialRequestFiles.DataBind();
        }

        if (dtMaterialRequestMessages != null)
        {
            ASPxGridViewMaterialRequestMessages.KeyFieldName = "idMaterialRequestMessages";
            ASPxGridViewMaterialRequestMessages.DataSource = dtMaterialRequestMessages;
            ASPxGridViewMaterialRequestMessages.DataBind();
        }

    }
    
    
    /// <summary>
    /// Master version of the page
    /// </summary>
    public MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }


    /// <summary>
    /// Runs on every load after the language is set, so every caption and pager text follows the
    /// current language choice.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.MaterialRequest;
        ASPxLabelDep.Text = "*" + Resx.Department + "/" + Resx.Employee + ":";        
        btnUpload.Text = Resx.Load;
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Back;
        

        ASPxGridViewMaterialRequestFiles.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridViewMaterialRequestFiles.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridViewMaterialRequestFiles.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridViewMaterialRequestFiles.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridViewMaterialRequestFiles.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridViewMaterialRequestFiles.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridViewMaterialRequestFiles.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridViewMaterialRequestFiles.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridViewMaterialRequestFiles.SettingsPager.PrevPageButton.Text = Resx.Previous;

        ASPxGridViewMaterialRequestMessages.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridViewMaterialRequestMessages.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridViewMaterialRequestMessages.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridViewMaterialRequestMessages.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridViewMaterialRequestMessages.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridViewMaterialRequestMessages.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridViewMaterialRequestMessages.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridViewMaterialRequestMessages.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridViewMaterialRequestMessages.SettingsPager.PrevPageButton.Text = Resx.Previous;

        #region  GridViewMaterialRequestMessages
        for (int i = 0; i < ASPxGridViewMaterialRequestMessages.Columns.Count; i++)
        {
            // Columns are matched by their runtime type name, so only text columns are cast. Other
            // kinds of column keep their markup captions.
            if (ASPxGridViewMaterialRequestMessages.Columns[i].GetType().Name.ToString() == "GridViewDataTextColumn")
            {
                // Captions are chosen by the column's Name, not its data field.
                if (((GridViewDataTextColumn)ASPxGridViewMaterialRequestMessages.Columns[i]).Name == "number")
                    ASPxGridViewMaterialRequestMessages.Columns[i].Caption = Resx.Number;
                if (((GridViewDataTextColumn)ASPxGridViewMaterialRequestMessages.Columns[i]).Name == "name")
                    ASPxGridViewMaterialRequestMessages.Columns[i].Caption = Resx.Name;
                if (((GridViewDataTextColumn)ASPxGridViewMaterialRequestMessages.Columns[i]).Name == "message")
                    ASPxGridViewMaterialRequestMessages.Columns[i].Caption = Resx.Message;
                if (((GridViewDataTextColumn)ASPxGridViewMaterialRequestMessages.Columns[i]).Name == "date")
                    ASPxGridViewMaterialRequestMessages.Columns[i].Caption = Resx.Date;
            }
        }
        #endregion
        
        #region GridViewMaterialRequestFiles
        for (int i = 0; i < ASPxGridViewMaterialRequestFiles.Columns.Count; i++)
        {
            if (ASPxGridViewMaterialRequestFiles.Columns[i].GetType().Name.ToString() == "GridViewDataTextColumn")
            {
                // Matched by the column Name "Apagar" as it stands.
                if (((GridViewDataTextColumn)ASPxGridViewMaterialRequestFiles.Columns[i]).Name == "Apagar")
                    ASPxGridViewMaterialRequestFiles.Columns[i].Caption = Resx.Delete;
                if (((GridViewDataTextColumn)ASPxGridViewMaterialRequestFiles.Columns[i]).Name == "fileName")
                    ASPxGridViewMaterialRequestFiles.Columns[i].Caption = Resx.Name;
            }
        }
        #endregion


        LabelFiles.Text = Resx.File;
        LabelMessages.Text = Resx.Messages;
        ASPxLabelMessage.Text = Resx.Message + ":";
        ASPxLabelDescription.Text = Resx.Description + ":";
        ASPxButtonAddMessage.Text = Resx.Add;

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;


    }

    /// <summary>
    /// Preenche os campos com os dados do MaterialRequests.
    /// </summary>
    private void BindDetails(string id)
    {
        // Reads only the first row of the result. An empty or null table leaves every field and
        // grid as loadInitialData set them.
        System.Data.DataTable tableDados = TimeTrackLogic.Logic.DbMethods.GetMaterialRequest(id);
        
        if (tableDados != null && tableDados.Rows.Count != 0)
        {
            ASPxMemoDescription.Text = tableDados.Rows[0]["description"].ToString();
            ASPxTextBoxSize.Text = tableDados.Rows[0]["size"].ToString();
            ASPxTextBoxQuantity.Text = tableDados.Rows[0]["quantity"].ToString();

            
            // The option is set only when a stored id is present, so a request without one leaves
            // the combo box unselected.
            if (!string.IsNullOrEmpty(tableDados.Rows[0]["idMaterialRequestOptions"].ToString()))
                ASPxComboBoxMaterialRequestOptions.Value = tableDados.Rows[0]["idMaterialRequestOptions"].ToString();
           

            // get MaterialRequestFiles
            dtMaterialRequestFiles = TimeTrackLogic.Logic.DbMethods.GetMaterialRequestFiles(idMaterialRequest);
            ASPxGridViewMaterialRequestFiles.KeyFieldName = "idMaterialRequestFiles";
            ASPxGridViewMaterialRequestFiles.DataSource = dtMaterialRequestFiles;
            ASPxGridViewMaterialRequestFiles.DataBind();
            
            // get MaterialRequestMessages
            dtMaterialRequestMessages = TimeTrackLogic.Logic.DbMethods.GetMaterialRequestMessages(idMaterialRequest);
            ASPxGridViewMaterialRequestMessages.KeyFieldName = "idMaterialRequestMessages";
            ASPxGridViewMaterialRequestMessages.DataSource = dtMaterialRequestMessages;
            ASPxGridViewMaterialRequestMessages.DataBind();


            // Focuses the tree node keyed by the request's employee, so saving without touching
            // the tree keeps that employee.
            SetFocusedNode(TreeDeps, tableDados.Rows[0]["idEmployees"].ToString());

            
            // show the employee of the node
            System.Data.DataRow[] row = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", tableDados.Rows[0]["idEmployees"].ToString()));
            if (row.Length > 0)
            {
                ddNodes.Text = row[0]["number"] + " - " + row[0]["name"];
            }
            else
            {
                ddNodes.Text = "";
            }
        }
    }

    /// <summary>
    /// Any exception while changing the drop-down or tree is swallowed, and the label change made
    /// before it still stands.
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
    }


    protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Page_Load runs through this explicit subscription to the Load event.
        this.Load += new EventHandler(Page_Load);
    }
    /// <summary>
    /// Querying with the empty Guid gives the file and message tables their column layout before
    /// any upload or message row is added. BindDetails replaces both tables for an existing
    /// request.
    /// </summary>
    private void loadInitialData()
    {
        this.dtMaterialRequestFiles = TimeTrackLogic.Logic.DbMethods.GetMaterialRequestFiles(Guid.Empty.ToString());
        this.dtMaterialRequestMessages = TimeTrackLogic.Logic.DbMethods.GetMaterialRequestMessages(Guid.Empty.ToString());
        ASPxComboBoxMaterialRequestOptions.Items.Clear();
        // Option ids become item values and names become item text. ButtonNew_Click sends the
        // selected value as the option id, or "" when nothing is selected.
        this.ASPxComboBoxMaterialRequestOptions.DataSource = TimeTrackLogic.Logic.DbMethods.GetAllMaterialRequestOptions("", false);
        this.ASPxComboBoxMaterialRequestOptions.ValueField = "id";
        this.ASPxComboBoxMaterialRequestOptions.TextField = "name";
        this.ASPxComboBoxMaterialRequestOptions.DataBind();
    }
    
    /// <summary>
    /// The employee is the logged-in one in data-only mode, or else the focused tree node's key.
    /// When no node is focused, an alert is shown and nothing is saved.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        try
        {
            string id = "-1";
            if (OnlyIsData)
                id = loggedIdEmployees;
            else
            {
                if (TreeDeps.FocusedNode == null)
                {
                    this.ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                    return;
                }
                else
                    id = TreeDeps.FocusedNode.Key;
            }

            // Quantity and option are enforced only when this parameter is on. Otherwise both may
            // be sent empty.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.RequiredMaterialRequestOptions)
            {
                if (String.IsNullOrEmpty(ASPxTextBoxQuantity.Text))
                {
                    this.ShowAlertBox(Resx.YouMustSelectQuantity, "Warning", "");
                    return;
                }

                if (ASPxComboBoxMaterialRequestOptions.SelectedItem == null)
                {
                    this.ShowAlertBox(Resx.YouMustSelectMaterialRequestOption, "Warning", "");
                    return;
                }
            }
            
            

            // add MaterialRequestFiles
            string filesList = "";
            // For example, a.pdf and b.png in the folder give
            // "C:\site\temp\x\a.pdf;C:\site\temp\x\b.png;", with a trailing semicolon. An empty
            // folder gives "".
            string[] fi = Directory.GetFiles(materialRequestPath);
            for (int i = 0; i < fi.Length; i++)
            {
                filesList = filesList + fi[i] + ";";                
            }

            
            bool add = false;
            if (idMaterialRequest != "-1")
            {
                // A negative result from the update counts as failure and resets the id to "-1",
                // which leads to the error alert below.
                if (TimeTrackLogic.Logic.DbMethods.UpdateMaterialRequest(this.idMaterialRequest, id, ASPxMemoDescription.Text, 0, filesList,
                        ASPxComboBoxMaterialRequestOptions.SelectedItem != null ? ASPxComboBoxMaterialRequestOptions.SelectedItem.Value.ToString() : "", ASPxTextBoxSize.Text, ASPxTextBoxQuantity.Text) < 0)
                    this.idMaterialRequest = "-1";
            }
            else
            {
                add = true;
                // The returned string becomes the request id, and the checks below treat "-1" as a
                // failed add.
                this.idMaterialRequest = TimeTrackLogic.Logic.DbMethods.AddMaterialRequest(id, ASPxMemoDescription.Text, 0, filesList,
                    ASPxComboBoxMaterialRequestOptions.SelectedItem != null ? ASPxComboBoxMaterialRequestOptions.SelectedItem.Value.ToString() : "", ASPxTextBoxSize.Text, ASPxTextBoxQuantity.Text);
            }

            //send message

            if (idMaterialRequest != "-1" )
            {
                // Only rows whose inserted column is true are stored, as set by
                // ASPxButtonAddMessage_Click. Rows loaded with the request are skipped when their
                // flag is false.
                foreach (System.Data.DataRow rw in dtMaterialRequestMessages.Rows)
                {
                    if (Convert.ToBoolean(rw["inserted"]))
                        TimeTrackLogic.Logic.DbMethods.AddMaterialRequestMessages(idMaterialRequest, loggedIdEmployees, rw["message"].ToString());
                }
            }

            // On success the alert sends the user to MaterialRequestList.aspx. On failure the user
            // stays on the page with the entered data.
            if (this.idMaterialRequest != "-1")
            {
                if (add == true)
                    this.ShowAlertBox(Resx.OrderCreatedSuccessfully, "Success", "MaterialRequestList.aspx");
                else
                    this.ShowAlertBox(Resx.RequestUpdatedSuccessfully, "Success", "MaterialRequestList.aspx");

            }
            else
                this.ShowAlertBox(Resx.ErrorProcessingOrder, "Error", "");
        }
        catch (Exception ex)
        {
            // Any exception in the save path, including a missing temp folder, ends here with a
            // log entry and the generic error alert.
            Shared.Log.Error("Error add MaterialRequest", ex);
            this.ShowAlertBox(Resx.ErrorProcessingOrder, "Error", "");
        }
    }

    protected void ButtonCancel_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("MaterialRequestList.aspx");
    }

    protected void ImageButtonDownload_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string id = e.CommandArgument.ToString();
            DataRow[] row = dtMaterialRequestFiles.Select(String.Format("idMaterialRequestFiles = '{0}'", id));
            if (row != null && row.Length > 0)
            {
                byte[] f_data = (byte[])row[0]["fileBytes"];


                string p = Server.MapPath("~");
                if (!p.EndsWith("\\"))
                    p += "\\";

                // Each file id gets its own folder, so same-named files from different rows don't
                // overwrite each other.
                string pathDown = (p + "Downloads\\" + id);
                string pathTemp = GetPathInFolder(pathDown, row[0]["fileName"].ToString());
                // A file name that can't be placed inside the folder ends the download quietly.
                if (pathTemp == null)
                    return;

                try
                {
                    Directory.CreateDirectory(pathDown);
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("", ex);
                }

                // FileMode.Create replaces any earlier copy of the same file.
                FileStream fs = new FileStream(pathTemp, FileMode.Create);
                fs.Write(f_data, 0, f_data.Length);
                fs.Close();

                FileInfo fi = new FileInfo(pathTemp);
                if (fi.Exists)
                {
                    // The file name is escaped for the URL, and the whole URL is
                    // JavaScript-string-encoded before it goes inside the quoted window.open call.
                    string pURL = TimeTrackLogic.PortalUrl + "Downloads/" + id + "/" + Uri.EscapeDataString(fi.Name);
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + HttpUtility.JavaScriptStringEncode(pURL) + "','_blank');", true);
                }
            }
        }
        catch (Exception er)
        {
            Shared.Log.Error("Error download file from server: " + er.Message, er);
        }

    }
    protected void ImageButtonDelete_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string id = Request.Form["confirm_value"];
        }
        catch (Exception er)
        {
            Shared.Log.Error("Error delete Absence: " + er.Message, er);
        }
    }
    protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
    {
        // The saved file name, or an empty string when nothing was saved, goes back to the client
        // as CallbackData.
        e.CallbackData = SavePostedFile(e.UploadedFile);
    }
    /// <summary>
    /// Returns an empty string, without saving, for an invalid upload, a name that can't be placed
    /// in the temp folder or a blocked extension.
    /// </summary>
    string SavePostedFile(UploadedFile uploadedFile)
    {
        if (!uploadedFile.IsValid)
            return string.Empty;

        string pathTemp = GetPathInFolder(materialRequestPath, uploadedFile.FileName);
        if (pathTemp == null || IsBlockedExtension(pathTemp))
            return string.Empty;

        string fileName = Path.GetFileName(pathTemp);
        // The second argument lets the save overwrite a same-named file already in the temp
        // folder.
        uploadedFile.SaveAs(pathTemp, true);

        if (dtMaterialRequestFiles != null)
        {
            // The values are the new row id, the original file name and the bytes, in the column
            // order of the files table. The copy on disk is what ButtonNew_Click sends, and the
            // table row is what the grid shows and the download reads.
            dtMaterialRequestFiles.Rows.Add(new Object[] { Guid.NewGuid(), uploadedFile.FileName, uploadedFile.FileBytes });
            ASPxGridViewMaterialRequestFiles.KeyFieldName = "idMaterialRequestFiles";
            ASPxGridViewMaterialRequestFiles.DataSource = dtMaterialRequestFiles;
            ASPxGridViewMaterialRequestFiles.DataBind();
        }

        return fileName;
    }
    /// <summary>
    /// Handles the plain FileUpload1 control with the same folder and extension checks as
    /// SavePostedFile, and shows lblMessage after saving.
    /// </summary>
    protected void UploadFile(object sender, EventArgs e)
    {
        string pathTemp = GetPathInFolder(materialRequestPath, FileUpload1.FileName);
        if (pathTemp == null || IsBlockedExtension(pathTemp))
            return;
        FileUpload1.SaveAs(pathTemp);
        lblMessage.Visible = true;
        
         if (dtMaterialRequestFiles != null)
        {
            dtMaterialRequestFiles.Rows.Add(new Object[] { System.Guid.NewGuid(), FileUpload1.FileName, FileUpload1.FileBytes});
            ASPxGridViewMaterialRequestFiles.KeyFieldName = "idMaterialRequestFiles";
            ASPxGridViewMaterialRequestFiles.DataSource = dtMaterialRequestFiles;
            ASPxGridViewMaterialRequestFiles.DataBind();
        }
    }
    
    /// <summary>
    /// Keeps only the last part of the name and returns its full path inside the folder, or null.
    /// For example, "..\..\web.config" becomes "web.config" and resolves to
    /// C:\site\temp\x\web.config.
    /// </summary>
    private static string GetPathInFolder(string folder, string fileName)
    {
        string name = Path.GetFileName(fileName ?? "");
        if (string.IsNullOrEmpty(name) || name == "." || name == "..")
            return null;
        // The trailing separator makes the prefix test strict, so C:\site\tempX can't pass as
        // lying inside C:\site\temp.
        string baseFull = Path.GetFullPath(folder).TrimEnd('\\') + "\\";
        string full = Path.GetFullPath(Path.Combine(baseFull, name));
        // The comparison ignores case, matching Windows paths.
        if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            return null;
        return full;
    }

    protected void ASPxButtonAddMessage_Click(object sender, EventArgs e)
    {
        if (dtMaterialRequestMessages != null)
        {
            // The values are number, name, a new row id, the employee id, the text, the current
            // time and inserted = true, with the sender details taken from the first row of
            // loggedEmployeeDataTable. The message lives only in the table until ButtonNew_Click
            // stores it.
            dtMaterialRequestMessages.Rows.Add(new Object[] { loggedEmployeeDataTable.Rows[0]["number"], loggedEmployeeDataTable.Rows[0]["name"], System.Guid.NewGuid(), loggedIdEmployees, ASPxTexTBoxMessage.Text, System.DateTime.Now, true });
            ASPxGridViewMaterialRequestMessages.KeyFieldName = "idMaterialRequestMessages";
            ASPxGridViewMaterialRequestMessages.DataSource = dtMaterialRequestMessages;
            ASPxGridViewMaterialRequestMessages.DataBind();
        }
    }
}
