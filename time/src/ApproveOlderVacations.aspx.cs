/*
 * Lets a user with the right function pick employees from a department tree and a year, shows
 * their older vacation records awaiting approval in a grid, and approves or deletes them one at a
 * time or in bulk, with an Excel export. Page_Load checks the session and the permission, binds
 * the tree, and rebinds the grid from dtOlderVacations on every request. GetTable rebuilds that
 * table from the selected tree nodes and the chosen year. Consult, single approve and delete each
 * call GetTable again afterwards, so the grid shows current data. Page views, consults, single
 * approvals and deletions also add a system audit entry with text in four languages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DevExpress.Web;

using Geekees.Common.Controls;
using log4net;
using System.Drawing;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class ApproveOlderVacations : BasePage
{
    /// <summary>
    /// Filled from Resx in loadLanguageResources on every load. Being protected, they are reachable
    /// from the page markup.
    /// </summary>
    protected string questionApprove = "";
    protected string questionDelete = "";
    /// <summary>
    /// The tree sits inside the ddNodes dropdown template, so Page_Load finds it with FindControl
    /// instead of it being a wired page field.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;

    protected Panel MainPanel;
    protected Panel GridPanel;

    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;

    protected UpdatePanel UpdatePanel1;

    protected DevExpress.Web.ASPxLabel ASPxLabelDepartamento;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected DevExpress.Web.ASPxLabel ASPxLabelYear;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected DevExpress.Web.ASPxButton ASPxButton2;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;

    protected DevExpress.Web.ASPxGridViewExporter gridExport;
    protected ImageButton ImageButtonXLS;

    /// <summary>
    /// Set at the end of loadLanguageResources from Resx texts for the delete and confirm prompts.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected Export btnExport;

    protected DevExpress.Web.ASPxButton ASPxButtonApproveSelected;
    protected DevExpress.Web.ASPxButton ASPxButtonDeleteSelected;

    protected override void OnInit(EventArgs e)
    {
        // Load is hooked up before base.OnInit runs, so Page_Load is attached before the load
        // phase.
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += Page_Load;
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session. The redirect passes the current
        // path, and the return stops any later code from using the missing logic object.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The lookup runs only once per page instance. It is needed on every request because the
        // field is not restored between requests.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // The tree is bound on every request, postbacks included, before any event handler reads
        // its selected nodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree; TreeDeps.DataBind();

        loadLanguageResources();
        // The permission check runs after the language resources load, so the alert text is in the
        // chosen language. Users without the function are sent to HomeUrl.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveOlderVacations))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Runs only on the first GET: it expands the tree, audits the page view, fills the year
        // list and restores any saved employee selection into the tree.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string descPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ApproveVacation", "PT"));
            string descEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ApproveVacation", "EN"));
            string descFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ApproveVacation", "FR"));
            string descES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ApproveVacation", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // Selects the item at position 10 of the Years list as the starting year. This
            // requires the list to have at least eleven entries.
            ASPxComboBoxYear.SelectedIndex = 10;

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // The grid is rebound from the current table on every request so paging, selection and row
        // events see the same rows. The key field set here is what GetSelectedFieldValues returns
        // in the bulk handlers.
        ASPxGridView1.KeyFieldName = "idVacationsResume";
        ASPxGridView1.DataSource = dtOlderVacations;
        ASPxGridView1.DataBind();
    }
    private void loadLanguageResources()
    {
        // The language is set first so every Resx lookup below uses it.
        setLanguageFromSelect();
        Label28.Text = Resx.ApproveOlderVacations;
        ASPxLabelDepartamento.Text = Resx.Employees + ":";
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resx.SeeDetails;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resx.SeeDetails;


        ASPxButton2.Text = Resx.Consult;
        ASPxButtonApproveSelected.Text = Resx.ApproveSelected;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;

        questionApprove = Resx.WantApproveSelectedRecords;
        questionDelete = Resx.WantDeleteSelectedRecords;

        // Columns are matched by runtime type name and then by Name. Only GridViewDataTextColumn
        // entries get new captions, and other column types keep their markup captions.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Number;
                }
                
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Employee;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("depName"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Department;
                }
                
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("year"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Year;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("older"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.NumberOfDays;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("AlterarEstado"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Approve;
                }
            }
        }
        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
        ASPxLabelYear.Text = Resx.Year + ":";
    }

    /// <summary>
    /// Clears the existing rows first. Because of this, the early return for an empty selection
    /// leaves the grid empty instead of showing the previous result.
    /// </summary>
    private System.Data.DataTable GetTable()
    {
        if (dtOlderVacations != null)
        {
            dtOlderVacations.Rows.Clear();
        }
        try
        {

            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");

                return dtOlderVacations;
            }

            ListEmployeesSelected = new List<string>();

            // A node is used only if its key also appears in loggedEmployeeEmployees. Checked
            // nodes outside the logged user's employees are ignored.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    // ListEmployeesSelected is rebuilt from scratch on each call, so it holds only
                    // employees kept by the filter above.
                    ListEmployeesSelected.Add(node.Key);
                    DataTable dtVacs = GetEmployeeOlderVacationsToApprove(node.Key);

                    // The first non-empty result is copied whole to take its schema. Later results
                    // are appended by ItemArray, which depends on every query returning columns in
                    // the same order. For example, 2 rows for one employee and 3 for the next give
                    // 5 rows.
                    if (dtOlderVacations == null || dtOlderVacations.Rows.Count == 0)
                    {
                        dtOlderVacations = dtVacs.Copy();
                    }
                    else
                    {
                        foreach (DataRow row in dtVacs.Rows)
                        {
                            dtOlderVacations.Rows.Add(row.ItemArray);
                        }
                    }
                }
            }

            ASPxGridView1.DataSource = dtOlderVacations;
            ASPxGridView1.KeyFieldName = "idVacationsResume";
            ASPxGridView1.DataBind();

            if (dtOlderVacations == null || dtOlderVacations.Rows.Count == 0)
            {
                ShowAlertBox(string.Format(Resx.NoDataForEmployeesSelected, Resx.Vacations), "Info", "");
            }

        }
        catch (Exception err)
        {
            // Errors are logged and not rethrown, so the method still returns whatever the table
            // holds at that point.
            time.track.utils.Shared.Log.Error("GetTable erro:" + err);
        }

        return dtOlderVacations;
    }

    private DataTable GetEmployeeOlderVacationsToApprove(string idEmployee)
    {
        // The year comes from the Value of the selected combo item. Convert.ToInt32 throws if no
        // item is selected.
        return TimeTrackLogic.Logic.DbMethods.GetOlderVacationsToApprove(idEmployee, Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value));
    }

    protected void TreeDeps_OnCheckedNodeChanged(object src, ASTreeViewNodeCheckedEventArgs e)
    {

    }


    /// <summary>
    /// Prepares the per-row approve button. It adds a confirmation prompt, then hides the button in
    /// data-only mode, or when the row's employee is the logged user and AutomaticApproval is off.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        ImageButton ibtnAprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar");
        if (e.RowType != DevExpress.Web.GridViewRowType.Data)
            return;
        if (ibtnAprove == null)
            return;
        // The Resx text is placed inside a single-quoted JavaScript literal, so the prompt relies
        // on that text containing no unescaped single quote.
        ibtnAprove.Attributes.Add("onclick", "return confirm('" + Resx.YouWillApproveTheRequestForVacationIntendsToContinue + "');");
        string idEmployee = e.GetValue("idEmployee").ToString();
        if (this.OnlyIsData)
        {
           ibtnAprove.Visible = false;
           return;
        }
        if (!AutomaticApproval && loggedIdEmployees == idEmployee)
        {
            ibtnAprove.Visible = false;
            return;
        }
    }

    protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void ASPxComboBoxEmployee_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    protected void ImageButtonDelete_Click(object sender, ImageClickEventArgs e)
    {
    }

    protected void ImageButtonEdit_Click(object sender, ImageClickEventArgs e)
    {

    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Every exported cell gets a white background and Arial 7. Group rows then switch to
    /// WhiteSmoke with black text.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);
        if (e.RowType == GridViewRowType.Group)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            try
            {
                // CommandArgument is expected as four ';'-separated fields: vacation id, employee
                // id, name and year. Fewer fields or a non-numeric year throw and are caught by
                // the inner catch.
                string[] key = e.CommandArgument.ToString().Split(';');
                string idVacation = key[0];
                string idEmployee = key[1];
                string name = key[2];
                int year = Convert.ToInt32(key[3]);
                string descPT = string.Format("Aprovadas férias anteriores para o funcionário {0}, ano {1}", name, year);
                string descEN = string.Format("Aprovadas férias anteriores para o funcionário {0}, ano {1}", name, year);
                string descFR = string.Format("Aprovadas férias anteriores para o funcionário {0}, ano {1}", name, year);
                string descES = string.Format("Aprovadas férias anteriores para o funcionário {0}, ano {1}", name, year);


                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

                TimeTrackLogic.Logic.DbMethods.UpdateVacationsResumeOlderApproved(idVacation, true);
            }
            catch (Exception err)
            {
                // A failed approval is only logged. GetTable still runs so the grid is refreshed
                // either way.
                time.track.utils.Shared.Log.Error("", err);
            }
            GetTable();
        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("Error aprove absence", err);
        }
    }

    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // Reads the comma-separated hidden form field confirm_value. Only its last entry is
            // compared to the localized Confirm text. If the field is absent, Split on null throws
            // and the outer catch logs it.
            string[] confirm_value = Request.Form["confirm_value"].Split(',');
            string[] key = e.CommandArgument.ToString().Split(';');

            if (confirm_value[confirm_value.Length - 1] == Resx.Confirm)
            {
                GetTable();
            }
        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("Error refuse absence", err);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {

        // The audit text includes the dropdown's displayed text, which shows the selected
        // employees, and the selected year's display text.
        string descPT = string.Format(Shared.Rm_GetString("ConsultVacationsApprove", "PT"), Shared.Rm_GetString("ApproveVacation", "PT"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);
        string descEN = string.Format(Shared.Rm_GetString("ConsultVacationsApprove", "EN"), Shared.Rm_GetString("ApproveVacation", "EN"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);
        string descFR = string.Format(Shared.Rm_GetString("ConsultVacationsApprove", "FR"), Shared.Rm_GetString("ApproveVacation", "FR"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);
        string descES = string.Format(Shared.Rm_GetString("ConsultVacationsApprove", "ES"), Shared.Rm_GetString("ApproveVacation", "ES"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

        GetTable();
    }

    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        try
        {
            // Returns the idVacationsResume value of each selected grid row, across all pages.
            List<object> selectedValues = ASPxGridView1.GetSelectedFieldValues(new string[] { "idVacationsResume" });

            if (selectedValues.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            }
            else
            {
                foreach (var item in selectedValues)
                {
                    // Each key is looked up in dtOlderVacations, so only rows loaded by the last
                    // GetTable can be approved. A key with no matching row is skipped.
                    DataRow[] dr = dtOlderVacations.Select(string.Format("idVacationsResume = '{0}'", item.ToString()));
                    if (dr.Length > 0)
                    {
                        string idVacation = item.ToString();
                        string idEmployee = dr[0]["idEmployee"].ToString();
                        // Self-approval is skipped without notice unless AutomaticApproval is on.
                        // The success alert below is still shown once, after the loop.
                        if (AutomaticApproval || loggedIdEmployees != idEmployee)
                        {
                            TimeTrackLogic.Logic.DbMethods.UpdateVacationsResumeOlderApproved(idVacation, true);
                        }
                    }
                }

                ShowAlertBox(Resx.SuccessfullyApproved, "Success", "");

                // The table is reloaded so approved rows drop out of the grid, as long as the
                // query returns only unapproved records.
                GetTable();
            }
        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
        }
    }

    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> selectedValues = ASPxGridView1.GetSelectedFieldValues(new string[] { "idVacationsResume" });

            if (selectedValues.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            }
            else
            {
                foreach (var item in selectedValues)
                {
                    // Rows are matched on the idVacations column. The employee id, name and start
                    // date for the audit and the delete call come from the idEmployees, name and
                    // startDate columns.
                    DataRow[] dr = dtOlderVacations.Select(string.Format("idVacations = '{0}'", item.ToString()));
                    if (dr.Length > 0)
                    {
                        string idVacation = item.ToString();
                        string idEmployee = dr[0]["idEmployees"].ToString();

                        string name = dr[0]["name"].ToString();
                        DateTime startDate = Convert.ToDateTime(dr[0]["startDate"]);
                        string descPT = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "PT"), name, startDate.ToString("yyyy-MM-dd"));
                        string descEN = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "EN"), name, startDate.ToString("yyyy-MM-dd"));
                        string descFR = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "FR"), name, startDate.ToString("yyyy-MM-dd"));
                        string descES = string.Format(Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "ES"), name, startDate.ToString("yyyy-MM-dd"));

                        // The audit entry is written before the delete, and one entry is written
                        // per matched row.
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

                        TimeTrackLogic.Logic.DbMethods.delEmployeeVacations(idEmployee, idVacation);
                    }
                }
                // Reloaded even when no row matched, so the grid always reflects the database
                // after the call.
                GetTable();
            }
        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported when the table is null or empty, and no message is shown in that
            // case.
            if (dtOlderVacations != null && dtOlderVacations.Rows.Count > 0)
            {
                string local = Server.MapPath("~");
                // Server.MapPath may return the root without a trailing backslash. Adding one
                // keeps the Downloads\Excel path valid.
                if (!local.EndsWith("\\"))
                {
                    local += "\\";
                }

                string dir = local + "Downloads\\Excel";
                // The file name combines the localized page title and a timestamp with second
                // resolution.
                string strFile = dir + "\\" + Resx.ApproveOlderVacations + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + strFile);

                //Excel file
                using (XLWorkbook wb = new XLWorkbook())
                {

                //Excel for display on the system
                DataTable dtInformation = new DataTable();
                // Header captions come from Resx in the same order as the grid columns. The
                // "older" column is exported under the NumberOfDays caption.
                dtInformation.Columns.Add(Resx.Number);
                dtInformation.Columns.Add(Resx.Employee);
                dtInformation.Columns.Add(Resx.Department);
                dtInformation.Columns.Add(Resx.Year);

                dtInformation.Columns.Add(Resx.NumberOfDays);

                for (int j = 0; j < dtOlderVacations.Rows.Count; j++)
                {
                    dtInformation.Rows.Add(dtOlderVacations.Rows[j]["number"].ToString(),
                                        dtOlderVacations.Rows[j]["name"].ToString(),
                                        dtOlderVacations.Rows[j]["depName"].ToString(),
                                        dtOlderVacations.Rows[j]["year"].ToString(),
                                        dtOlderVacations.Rows[j]["older"].ToString());
                }

                // The sheet takes the localized page title as its name. Worksheet(1) below refers
                // to this single sheet.
                wb.Worksheets.Add(dtInformation, Resx.ApproveOlderVacations);
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(strFile);
                }

                FileInfo fi = new FileInfo(strFile);
                // The browser is pointed at the file only if it was actually written. The URL is
                // built from PortalUrl plus the same Downloads/Excel folder and file name.
                if (fi.Exists)
                {

                    string urlDown = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;

                    // A startup script opens the file in a new window after the postback
                    // completes.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlDown + "','_blank');", true);
                }
            }
        }
        catch (Exception err)
        {
            // Any export error, including a failed write to the folder, is only logged, and the
            // user gets no message.
            time.track.utils.Shared.Log.Error("", err);
        }
    }
}
