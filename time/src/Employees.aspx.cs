/*
 * Code-behind for a page that lists employees, filters them, and lets users enable or disable
 * them. On the first load it checks the read right, may stream an employee picture, and writes
 * audit and access-log entries. It then calls GetTable to fill allEmployees with each employee's
 * current profile name, and RefreshGridView to filter that table into dtFilterEmployees, which the
 * grid binds to. Every postback rebinds the grid from dtFilterEmployees. The enable and disable
 * handlers change an employee directly or through the approval path, and then call GetTable and
 * RefreshGridView in that order. The Excel export writes whatever dtFilterEmployees holds.
 */
using System;
using System.Data;
using DevExpress.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using time.track.utils;
using time.track.logic.Resources.Localization;
using time.track.logic;
using Shared = time.track.logic.Shared;

using System.IO;
using System.Diagnostics;
using ClosedXML.Excel;

public class Employees : BasePage
{

    protected Panel MainPanel;
    protected Panel GridPanel;
    protected Image ImageTitle;
    protected Label Label1;
    protected UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel000;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDisable;
    protected Button Button2;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxButton Button1;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    /// <summary>
    /// Hides the base Master with the same object cast to MasterPage, so callers can use it without
    /// their own cast.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// Page_Load is attached before base.OnInit runs, so the handler is in place before the Load
    /// event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Runs on every request, including callbacks and postbacks; only the block guarded by
    /// IsCallback/IsPostBack is limited to the first GET.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // Without a TimeTrackLogic instance the session counts as expired, and the user is sent to
        // login with the current path to return to.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // TreeDeps is not a page-level control; it sits inside the ddNodes drop-down template and
        // is found there once per request.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }

        // The tree is rebound on every request so that GetSelectedNodes in RefreshGridView has
        // nodes to read on postbacks.
        TreeDeps.DataSource = dtDepartmentsTree;
        TreeDeps.DataBind();
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {



            // A user without the read right gets an alert and the method returns before any data
            // is loaded or audited.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesRead))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesCreate))
            {
                Button1.Visible = false;
            }

            // When a Picture id is in the request, PostImage writes the image and calls
            // Response.End, so the rest of this method does not run for that request.
            if (!string.IsNullOrEmpty(Request.Params["Picture"]))
            {
                PostImage(Request.Params["Picture"]);
            }

            TreeDeps.ExpandAll();

            // The audit text is built in all four languages, each as the ViewPage format filled
            // with that language's EmployeesList string.
            string pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("EmployeesList", "PT"));
            string en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("EmployeesList", "EN"));
            string fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("EmployeesList", "FR"));
            string es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("EmployeesList", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // GetTable must run before RefreshGridView, because RefreshGridView filters the
            // allEmployees table that GetTable fills.
            dtFilterEmployees = null;
            GetTable();

            RefreshGridView();
        }

        // The grid does not keep its data source across postbacks, so it is rebound here from the
        // last filtered table; when that table is null or empty the grid is not rebound.
        if (dtFilterEmployees != null && dtFilterEmployees.Rows.Count > 0)
        {
            ASPxGridView1.DataSource = dtFilterEmployees;
            ASPxGridView1.KeyFieldName = "idEmployees";
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Loads all employees, keys them by idEmployees and sets each row's profileName from the
    /// profiles valid now. Example: for an employee with id 42, dt_p.Select("idEmployee = '42'") is
    /// run and the first match's name is used; with no match, or when no profile table came back,
    /// the name is "". Any exception is logged and swallowed, so allEmployees may be left null or
    /// only partly filled.
    /// </summary>
    public void GetTable()
    {
        try
        {
            allEmployees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(loggedIdUser, true, false);

            // Setting the primary key needs unique, non-null idEmployees values; otherwise it
            // throws, and the catch below logs the error.
            if (allEmployees != null)
                allEmployees.PrimaryKey = new DataColumn[] { allEmployees.Columns["idEmployees"] };

            if (allEmployees != null)
            {
                DataTable dt_p = TimeTrackLogic.Logic.DbMethods.GetProfilesByDate(DateTime.Now);

                for (int i = 0; i < allEmployees.Rows.Count; i++)
                {
                    if (dt_p != null)
                    {
                        // If an employee has several profiles on the date, only the first matching
                        // row's name is taken.
                        DataRow[] aux = dt_p.Select(String.Format("idEmployee = '{0}'", allEmployees.Rows[i]["idEmployees"].ToString()));

                        if (aux != null && aux.Length > 0)
                            allEmployees.Rows[i]["profileName"] = aux[0]["name"];
                        else
                            allEmployees.Rows[i]["profileName"] = "";
                    }
                    else
                        allEmployees.Rows[i]["profileName"] = "";
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Re-enables the employee given in the command argument, which must have the form "id;text";
    /// the text goes into the audit message. Both the read and the update rights are required.
    /// </summary>
    protected void ImageButtonEnable_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesRead) || !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesUpdate))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Enabling is refused once the employee count reaches the licence limit: with UsersLimit
        // 50, a count of 50 already blocks it.
        if (TimeTrackLogic.Logic.DbMethods.getEmployeesCount() >= TimeTrackLogic.fLicence.UsersLimit)
        {
            ShowAlertBox(string.Format(Resx.Version0OnlySupports1Employees, TimeTrackLogic.Logic.Parameters.TimeTrackPermitions.AppVersionName, TimeTrackLogic.fLicence.UsersLimit), "Warning", "");
            return;
        }

        string[] name = e.CommandArgument.ToString().Split(';');
        string rowId = name[0];
        string txt = name[1];

        string if_pt = string.Format(Shared.Rm_GetString("EmployeePassedActiveState", "PT"), txt);
        string if_en = string.Format(Shared.Rm_GetString("EmployeePassedActiveState", "EN"), txt);
        string if_fr = string.Format(Shared.Rm_GetString("EmployeePassedActiveState", "FR"), txt);
        string if_es = string.Format(Shared.Rm_GetString("EmployeePassedActiveState", "ES"), txt);

        string if_ok = Resx.EmployeeSuccessfullyActivated;
        string if_ko = Resx.ErrorEnableEmployee;
        bool ApproveMe = true;

        // When AdminApproval is set the change is approved at once; otherwise CheckApprovedOrNot
        // decides whether it can go ahead now.
        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
        {
            ApproveMe = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "deleteEmployee", rowId, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, rowId, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, false, true);
        }
        if (ApproveMe)
        {
            // delEmployee is called with false here to enable; the disable handler passes true. A
            // result of 0 or more counts as success.
            if (TimeTrackLogic.Logic.DbMethods.delEmployee(rowId, false) >= 0)
            {
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, if_pt, if_en, if_fr, if_es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                ShowAlertBox(if_ok, "Success", "");

                // The shared employee table is reloaded, and the logged user's table becomes a
                // Copy, so later edits to one do not change the other. Departments are then
                // reloaded.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
                loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();
                LoadDepartments();
            }
            else
            {
                // The early return skips GetTable and RefreshGridView, so the grid keeps the data
                // it showed before.
                ShowAlertBox(if_ko, "Error", "");
                return;
            }
        }
        else
        {
            // If the change is not approved now, it is recorded for approval with type 3 and the
            // tracking requests are checked, instead of calling delEmployee.
            TimeTrackLogic.Logic.DbMethods.UpdateEmployeeTypeOfApproval(rowId, 3, true);
            TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("deleteEmployee", rowId, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, rowId, ApproveMe, true);
            TimeTrackLogic.Logic.Core.CheckTrackingRequests(rowId, "deleteEmployee", rowId, ApproveMe, false, "");
        }

        // The table is reloaded and filtered again so the grid shows the employee's new state.
        GetTable();
        RefreshGridView();
    }

    /// <summary>
    /// Same flow as ImageButtonEnable_Command, but with no licence check, and delEmployee is called
    /// with true to disable.
    /// </summary>
    protected void ImageButtonDisable_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesRead) || !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesUpdate))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        string[] name = e.CommandArgument.ToString().Split(';');
        string rowId = name[0];
        string txt = name[1];

        string if_pt = string.Format(Shared.Rm_GetString("EmployeePassedStateDisable", "PT"), txt);
        string if_en = string.Format(Shared.Rm_GetString("EmployeePassedStateDisable", "EN"), txt);
        string if_fr = string.Format(Shared.Rm_GetString("EmployeePassedStateDisable", "FR"), txt);
        string if_es = string.Format(Shared.Rm_GetString("EmployeePassedStateDisable", "ES"), txt);

        string if_ok = Resx.EmployeeDisableSuccessfully;
        string if_ko = Resx.ErrorDisableEmployee;
        bool ApproveMe = true;

        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
        {
            ApproveMe = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "deleteEmployee", rowId, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, rowId, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, false, true);
        }

        if (ApproveMe)
        {
            if (TimeTrackLogic.Logic.DbMethods.delEmployee(rowId, true) >= 0)
            {
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, if_pt, if_en, if_fr, if_es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                ShowAlertBox(if_ok, "Success", "");

                TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, false, false);
                loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();
                LoadDepartments();
            }
            else
            {
                ShowAlertBox(if_ko, "Error", "");
                return;
            }
        }
        else
        {
            TimeTrackLogic.Logic.DbMethods.UpdateEmployeeTypeOfApproval(rowId, 3, true);
            TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("deleteEmployee", rowId, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, rowId, ApproveMe, true);
            TimeTrackLogic.Logic.Core.CheckTrackingRequests(rowId, "deleteEmployee", rowId, ApproveMe, false, "");
        }


        GetTable();
        RefreshGridView();
    }

    /// <summary>
    /// Builds dtFilterEmployees from allEmployees in two steps. First it keeps rows whose enable
    /// value is the opposite of the checkbox: unchecked gives "enable = 'True'", so only active
    /// employees show. Then it keeps rows in any selected department. Example: with nodes 3 and 7
    /// selected, the second filter is "idDepartment = '3' OR idDepartment = '7'".
    /// </summary>
    private void RefreshGridView()
    {
        dtFilterEmployees = null;
        DataTable source = FilterTable(allEmployees, string.Format("enable = '{0}'", !ASPxCheckBoxDisable.Checked));
        string filter = "";

        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // " OR " is added only between terms, so there is none before the first node.
            if (filter != "")
                filter += " OR ";

            filter += string.Format("idDepartment = '{0}'", node.Key);
        }

        source = FilterTable(source, filter);

        // Sorting the view by number and calling ToTable gives a new sorted table, which later
        // postbacks and the export reuse as stored.
        DataView dataView = source.DefaultView;
        dataView.Sort = "number";
        dtFilterEmployees = dataView.ToTable();

        ASPxGridView1.DataSource = dtFilterEmployees;
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Fetches the stored picture bytes for the employee id and hands them to WriteBinaryImage,
    /// which ends the response.
    /// </summary>
    private void PostImage(string id)
    {
        byte[] pic = TimeTrackLogic.Logic.DbMethods.getEmployeePicture(id);
        WriteBinaryImage(pic);
    }

    /// <summary>
    /// Decodes the bytes as an image and writes them out again as JPEG; null bytes give an empty
    /// body with a GIF content type. Response.End stops the request in both cases.
    /// </summary>
    private void WriteBinaryImage(byte[] image)
    {
        if (image != null)
        {
            Response.ContentType = "image/jpeg";
            using (MemoryStream m = new MemoryStream(image))
            {
                using (System.Drawing.Bitmap bmp =
                    (System.Drawing.Bitmap)System.Drawing.Image.FromStream(m))
                {
                    bmp.Save(Response.OutputStream, ImageFormat.Jpeg);
                }
            }
        }
        else
        {
            Response.ContentType = "image/gif";
        }

        Response.End();
    }

    /// <summary>
    /// Binds the unfiltered allEmployees without setting KeyFieldName. Page_Load has already bound
    /// the filtered table on this postback, so this binding replaces it.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        ASPxGridView1.DataSource = allEmployees;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// The command argument is added to the query string as the idEmployee to edit.
    /// </summary>
    protected void ImageEditUsers_Command(object sender, CommandEventArgs e)
    {
        string idEmployee = e.CommandArgument.ToString();

        Response.Redirect("~/Employees/AddNewEmployee.aspx?idEmployee=" + idEmployee);
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("AddNewEmployee.aspx");
    }

    /// <summary>
    /// For data rows only, puts the row's idEmployees value as a rowId attribute on that row's edit
    /// button, if the edit column and button are there.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType == DevExpress.Web.GridViewRowType.Data)
        {
            ASPxGridView gv = sender as ASPxGridView;
            if (gv != null)
            {
                object rowValue = gv.GetRowValues(e.VisibleIndex, new string[] { "idEmployees" });

                if (rowValue != null)
                {
                    string rowId = rowValue.ToString();
                    var column = gv.Columns["edit"] as GridViewDataColumn;

                    if (column != null)
                    {
                        var label = gv.FindRowCellTemplateControl(e.VisibleIndex, column, "ImageEditUsers") as ImageButton;

                        if (label != null)
                        {
                            label.Attributes.Add("rowId", rowId);
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Toggling the checkbox switches the grid between active and disabled employees.
    /// </summary>
    protected void ASPxCheckBoxDisable_CheckedChanged(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    /// <summary>
    /// Audits the search, including the text shown in the department drop-down, and then filters
    /// again.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string if_pt = string.Format(Shared.Rm_GetString("ConsultEmployees", "PT"), Shared.Rm_GetString("EmployeesList", "PT"), ddNodes.Text, Shared.Rm_GetString("ShowInactiveUsers", "PT"));
        string if_en = string.Format(Shared.Rm_GetString("ConsultEmployees", "EN"), Shared.Rm_GetString("EmployeesList", "EN"), ddNodes.Text, Shared.Rm_GetString("ShowInactiveUsers", "EN"));
        string if_fr = string.Format(Shared.Rm_GetString("ConsultEmployees", "FR"), Shared.Rm_GetString("EmployeesList", "FR"), ddNodes.Text, Shared.Rm_GetString("ShowInactiveUsers", "FR"));
        string if_es = string.Format(Shared.Rm_GetString("ConsultEmployees", "ES"), Shared.Rm_GetString("EmployeesList", "ES"), ddNodes.Text, Shared.Rm_GetString("ShowInactiveUsers", "ES"));
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, if_pt, if_en, if_fr, if_es, loggedIdUser, "Portal");

        RefreshGridView();
    }

    /// <summary>
    /// Shows only Enable while disabled employees are listed, and only Disable otherwise. Without
    /// the update right, both buttons stay as the markup set them. Errors are logged and not
    /// rethrown, so the grid still renders.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesUpdate))
                return;

            if (!(sender is ASPxGridView))
                return;

            var column = ASPxGridView1?.Columns["btEnableDisable"] as GridViewDataColumn;

            if (column == null)
                return;

            ImageButton ImageButtonEnable = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, column, "ImageButtonEnable") as ImageButton;
            ImageButton ImageButtonDisable = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, column, "ImageButtonDisable") as ImageButton;

            // The row-type check comes after the lookups; for rows other than data rows the
            // buttons are left as they are.
            if (e.RowType != DevExpress.Web.GridViewRowType.Data)
                return;

            if (ASPxCheckBoxDisable != null && ASPxCheckBoxDisable.Checked == true)
            {
                if (ImageButtonEnable != null)
                    ImageButtonEnable.Visible = true;
                if (ImageButtonDisable != null)
                    ImageButtonDisable.Visible = false;
            }
            else
            {
                if (ImageButtonEnable != null)
                    ImageButtonEnable.Visible = false;
                if (ImageButtonDisable != null)
                    ImageButtonDisable.Visible = true;
            }

        }
        catch (Exception exp)
        {
            time.track.utils.Shared.Log.Error("", exp);
        }
    }

    /// <summary>
    /// Writes the rows of dtFilterEmployees to an .xlsx file under the application root's
    /// Downloads\Excel folder and opens it in a new browser window. The file name has a timestamp
    /// in the yyyy-MM-dd_HHmmss format so exports do not overwrite each other. The folder is not
    /// created here; if saving fails, the error is logged and no window opens.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtFilterEmployees != null && dtFilterEmployees.Rows.Count > 0)
            {
                string rootPath = Server.MapPath("~");
                if (!rootPath.EndsWith("\\"))
                    rootPath += "\\";

                string folder = rootPath + "Downloads\\Excel";
                string fileName = folder + "\\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook workbook = new XLWorkbook())
                {
                // Every column is typed as string with a localized header; the profileName values
                // go under the MonthlyPlan header.
                DataTable table = new DataTable();
                table.Columns.Add(Resx.Number, typeof(string));
                table.Columns.Add(Resx.Name, typeof(string));
                table.Columns.Add(Resx.Department, typeof(string));
                table.Columns.Add(Resx.City, typeof(string));
                table.Columns.Add(Resx.MonthlyPlan, typeof(string));

                for (int i = 0; i < dtFilterEmployees.Rows.Count; i++)
                {
                    table.Rows.Add(
                        dtFilterEmployees.Rows[i]["number"].ToString(),
                        dtFilterEmployees.Rows[i]["name"].ToString(),
                        dtFilterEmployees.Rows[i]["department"].ToString(),
                        dtFilterEmployees.Rows[i]["city"].ToString(),
                        dtFilterEmployees.Rows[i]["profileName"].ToString());
                }

                workbook.Worksheets.Add(table, Resx.Employees);
                // Worksheet 1 is the only sheet, the one added just above, and its columns are
                // sized to fit their contents.
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(fileName);
                }

                // The window is opened only when the file really exists, using PortalUrl plus the
                // same relative folder and the file name.
                FileInfo file = new FileInfo(fileName);
                if (file.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxLabel000.Text = Resx.Employees;
        ASPxCheckBoxDisable.Text = Resx.Disable;
        ASPxButtonConsult.Text = Resx.Consult;
    }
}
