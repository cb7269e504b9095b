/*
 * Lets a user who holds the vacation-approval function pick employees from a dropdown tree and a
 * year, see one summary row per managed employee (days marked, total days, validated and approved
 * flags), and then approve or reject that employee's vacations for the year, open the details
 * page, recalculate the summaries or export them to Excel. Page_Load finds and binds the tree on
 * every request before any event handler runs, because the handlers read its selection. Every
 * data-changing action ends in refreshDataView, which calls GetTable. GetTable rebuilds the
 * summary from the logic layer and stores it in dtWorkResume, which postbacks rebind and the Excel
 * export reads. The idEmpVacSel, idDepVacSel and yearVacSel values carry a selection to
 * Vacations.aspx and back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using time.track.logic;
using time.track.logic.Enums;
using time.track.utils;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using System.Drawing;
using time.track.utils.Shared;

public partial class WorkFlow_AprovVac : BasePage
{
    /// <summary>
    /// Holds the last vacation summary fetched in GetTable. It is reset at the start of each call
    /// and overwritten for each employee, so after the loop it holds only the last employee's data.
    /// </summary>
    DataTable vacs;
    /// <summary>
    /// Employee tree nested inside the ddNodes dropdown. It is not a designer field, so Page_Load
    /// looks it up with FindControl on each request before any handler uses it.
    /// </summary>
    DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session: the user is sent to login with
        // the current path, before anything touches the logic layer.
        if (this.TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }

		// The tree is bound on every request, callbacks included, so its nodes exist when handlers
		// call GetSelectedNodes.
		TreeDeps.DataSource = dtDepartmentsEmployeesTree;
		TreeDeps.DataBind();

        loadLanguageResources();
        
        // Without the vacations-approve-group function, an alert pointing to HomeUrl is shown and
        // the rest of the load is skipped, including the grid rebind.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsApproveGroup))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Runs on the first GET only: it audits the view, clears the cached summary, fills the
        // year combo and uses any selection handed back from Vacations.aspx.
        if (!IsCallback && !IsPostBack)
        {
           
            TreeDeps.ExpandAll();

            // The audit text is stored in four languages, each built from that language's ViewPage
            // format and page name.
            string idMethod = time.track.logic.Shared.Rm_GetString("ApproveVacation", "PT");
            string logPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), idMethod);

            idMethod = time.track.logic.Shared.Rm_GetString("ApproveVacation", "EN");
            string logEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), idMethod);

            idMethod = time.track.logic.Shared.Rm_GetString("ApproveVacation", "FR");
            string logFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), idMethod);

            idMethod = time.track.logic.Shared.Rm_GetString("ApproveVacation", "ES");
            string logES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), idMethod);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

            this.SaveLog(loggedIdUser, loggedUsername, AccountID, this.Request.Url.AbsolutePath);

            // Clearing the cache on a fresh visit stops an earlier visit's summary from being
            // rebound on the next postback.
            dtWorkResume = null;
            InitData();
            try
            {
                // ImageButtonDetails_Command sets these values before redirecting. Here the year
                // is restored in the combo and the values are reset to "0" and 0, so they are used
                // only once. Any error is ignored, which leaves InitData's default year selected.
                if (idEmpVacSel != null && idEmpVacSel != "0")
                {
                    ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfValue(yearVacSel.ToString());
                    idEmpVacSel = "0";
                    idDepVacSel = "0";
                    yearVacSel = 0;
                }
            }
            catch
            {
            }


            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

        }

        // The cached summary is rebound on postbacks so the grid's row templates and command
        // buttons exist when their events fire. Handlers that call refreshDataView bind again
        // afterwards with fresh data.
        if (IsPostBack && dtWorkResume != null)
        {
            ASPxGridView1.KeyFieldName = "idEmployee";
            ASPxGridView1.DataSource = dtWorkResume;
            ASPxGridView1.DataBind();

        }
    }

    /// <summary>
    /// Sets the language first, so that every Resx caption below resolves in the language the user
    /// selected.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.ApproveVacation;
        ASPxLabelDepartamento.Text = Resx.Employees + ":";
        ASPxLabelYear.Text = Resx.Year + ":";
        ButtonLoad.Text = Resx.Load;

        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;

        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resx.SeeDetails;

        ASPxButtonConsult.Text = Resx.Consult;

        // Columns are matched by Name, not by position. Each column is cast to
        // GridViewDataTextColumn, so a grid column of any other type makes the cast throw. Columns
        // not named here keep their markup captions.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("verDetalhes"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.SeeDetails;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nDiasMarcados"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.DaysMarked;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totalDias"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.TotalDays;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("valImg"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Validated;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("appImg"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Approved;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("val/app"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Approve + " / " + Resx.Reject;
            }

        }

    }

    /// <summary>
    /// Fills the year combo from Parameters.Years and preselects the item at index 10. Page_Load
    /// may then replace that choice with a year returned from Vacations.aspx.
    /// </summary>
    private void InitData()
    {
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
        ASPxComboBoxYear.SelectedIndex = 10;

        // When OnlyIsData is true, the tree, its label and the dropdown are hidden; otherwise all
        // three are shown.
        if (OnlyIsData)
        {
            TreeDeps.Visible = false;
            ASPxLabelDepartamento.Visible = false;
            ddNodes.Visible = false;
        }
            
        else
        {
            TreeDeps.Visible = true;
            ASPxLabelDepartamento.Visible = true;
            ddNodes.Visible = true;
        }
     }


    /// <summary>
    /// Builds one row for each selected employee who is managed by the logged user and has a
    /// summary for the year. The result is also stored in dtWorkResume for postback rebinding and
    /// the Excel export.
    /// </summary>
    private DataTable GetTable()
    {
        vacs = new DataTable();

        DataTable dt = new DataTable();
        dt.Columns.Add("idEmployee", typeof(string));
        dt.Columns.Add("emplName", typeof(string));
        dt.Columns.Add("nDiasMarcados", typeof(string));
        dt.Columns.Add("totalDias", typeof(string));
        dt.Columns.Add("app", typeof(bool));
        dt.Columns.Add("val", typeof(bool));

        // The combo value must be numeric for Convert.ToInt32.
        int selectedYear = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);

        // Selected nodes whose key is not in loggedEmployeeEmployees are skipped without notice.
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode keyEmployee in TreeDeps.GetSelectedNodes())
        {
          {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", keyEmployee.Key)).Length > 0)
                {
                    string idEmployee = keyEmployee.Key;
                    // The logged user's own row is left out unless AutomaticApproval is on, the
                    // same rule IsManagedEmployee applies.
                    if (loggedIdEmployees == idEmployee && !this.AutomaticApproval) continue;

                    vacs = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, selectedYear);

                    DataTable dtEmp = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
                    string name = "";
                    string diasMarcados = "0";
                    string diasTotal = "0";
                    bool approved = false;
                    bool validated = false;
                    // An employee with no summary row produces no grid row at all, rather than a
                    // row of zeros.
                    if (vacs != null && vacs.Rows.Count > 0)
                    {
                        name = dtEmp.Rows[0]["name"].ToString(); ;
                        // Example: total 22, older 3 with olderApproved true gives totalDias "25";
                        // with olderApproved false it gives "22". Values that are missing or
                        // unreadable count as 0 through GetDouble.
                        double totalNoYear = SharedUtils.GetDouble(vacs.Rows[0]["total"], 0);

                        double usedVacs = SharedUtils.GetDouble(vacs.Rows[0]["used"], 0);
                        double olderVacs = SharedUtils.GetDouble(vacs.Rows[0]["older"], 0);

                        if (!Convert.ToBoolean(vacs.Rows[0]["olderApproved"]))
                            olderVacs = 0;

                         double total = totalNoYear + olderVacs;

                        diasMarcados = usedVacs.ToString();
                        diasTotal = total.ToString();

                       
                        // A null table sets both flags to false. Otherwise both start as true: any
                        // row with approvedBySuperior false clears validated, and any row with
                        // approved false clears approved. For example, rows (true,true) and
                        // (true,false) give validated true and approved false. An empty table
                        // leaves both true.
                        DataTable dtYearVacs = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllVacationsYear(idEmployee, selectedYear);
                        if (dtYearVacs == null) 
                        {
                            approved = false;
                            validated = false;
                        }
                        else
                        {
                            approved = true; 
                            validated = true;

                            for (int j = 0; j < dtYearVacs.Rows.Count; j++)
                            {
                                try
                                {
                                    if (!Convert.ToBoolean(dtYearVacs.Rows[j]["approvedBySuperior"]))
                                        validated = false;
                                    if (!Convert.ToBoolean(dtYearVacs.Rows[j]["approved"]))
                                        approved = false;
                                }
                                catch (Exception ex)
                                {
                                    // A row that fails to convert is logged, and its flags are not
                                    // counted.
                                    time.track.utils.Shared.Log.Error("", ex);
                                }
                            }
                        }
                        dt.Rows.Add(new object[] { idEmployee, name, diasMarcados, diasTotal, approved, validated });
                        // With idEmployee as the primary key, adding a second row for the same
                        // employee throws on Rows.Add.
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["idEmployee"] };
                    }

                    
                }
            }
        }

        // An empty result shows an info alert but is still cached and returned, so the grid shows
        // its empty-data text.
        if (dt.Rows.Count == 0)
        {
            ShowAlertBox(string.Format(Resx.NoDataForEmployeesSelected, Resx.Vacations), "Info", "");
        }
        
        dtWorkResume = dt;
        return dt;
    }

    /// <summary>
    /// Rechecks the employee id that arrives in a grid command before approve or reject act on it.
    /// The id must be non-empty, must not be the user's own unless AutomaticApproval is on, and
    /// must be listed in loggedEmployeeEmployees. Quotes are doubled for the filter expression, so
    /// a'b becomes 'a''b'.
    /// </summary>
    private bool IsManagedEmployee(string idEmployee)
    {
        if (string.IsNullOrEmpty(idEmployee)) return false;
        if (loggedIdEmployees == idEmployee && !this.AutomaticApproval) return false;
        return loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmployee.Replace("'", "''"))).Length > 0;
    }

    /// <summary>
    /// The grid is always rebuilt from the logic layer; rows are never edited in place.
    /// </summary>
    protected void refreshDataView()
    {
        DataTable dt = GetTable();
        ASPxGridView1.DataSource = dt;
        ASPxGridView1.KeyFieldName = "idEmployee";
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Shows the boolean cells of valImg and appImg as localized Yes or No. The comparison is
    /// case-insensitive, and any other value keeps its default text.
    /// </summary>
    protected void GridView_CustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridViewColumnDisplayTextEventArgs e)
    {
        switch (e.Column.Name)
        {
            case "valImg": 
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {

                    e.DisplayText = Resx.Yes;
                }
                break;

            case "appImg":
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {

                    e.DisplayText = Resx.Yes;
                }
                break;
        }
    }

    protected void ASPxGridView1_HtmlRowCreated(Object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        try
        {
          // Only data rows carry the image templates; header, footer and group rows are left
          // alone.
          if(e.RowType != DevExpress.Web.GridViewRowType.Data) return;

          DevExpress.Web.ASPxGridView gvUpdates = (sender as DevExpress.Web.ASPxGridView);
          System.Web.UI.WebControls.Image imgNotApp = (System.Web.UI.WebControls.Image)gvUpdates.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApp");
          System.Web.UI.WebControls.Image imgApp = (System.Web.UI.WebControls.Image)gvUpdates.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApp");
          System.Web.UI.WebControls.Image imgButtonApp = (System.Web.UI.WebControls.Image)gvUpdates.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageButtonApp");
          System.Web.UI.WebControls.Image imgButtonNotApp = (System.Web.UI.WebControls.Image)gvUpdates.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageButtonNotApp");

          imgButtonApp.ToolTip = Resx.Approve;   
          imgButtonNotApp.ToolTip = Resx.Reject;

          // Both status images start hidden and exactly one is then shown.
          imgNotApp.Visible = false;
          imgApp.Visible = false;

          bool app = SharedUtils.GetBool(gvUpdates.GetRowValues(e.VisibleIndex, "app"), false);
          bool val = SharedUtils.GetBool(gvUpdates.GetRowValues(e.VisibleIndex, "val"), false);
          // A row that is both validated and approved shows the approved image and offers only
          // Reject. Any other row shows the not-approved image and hides Reject, while the Approve
          // button keeps its markup visibility. Errors, such as a missing template control, are
          // swallowed so rendering continues.
          if (val && app)
          {
              imgApp.Visible = true;
              imgButtonApp.Visible = false;
              imgButtonNotApp.Visible = true;
          }
          else
          {
              imgNotApp.Visible = true;
              imgButtonNotApp.Visible = false;          
          }
        }
        catch
        {
        }


    }

    protected void ButtonLoad_Click(object sender, EventArgs e)
    {
        refreshDataView();
    }

    /// <summary>
    /// The command argument is the employee id, and ids that are not managed are ignored without
    /// notice. The audit entry is written before the change, using the name from
    /// loggedEmployeeDataTable. If the audit fails, the error is logged and the approval still goes
    /// ahead.
    /// </summary>
    protected void ImageButtonApp_Command(object sender, CommandEventArgs e)
    {
        string idEmployee = e.CommandArgument.ToString();
        if (!IsManagedEmployee(idEmployee)) return;
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);

        try
        {
            DataRow[] drs = loggedEmployeeDataTable.Select(string.Format("idEmployees = '{0}'", idEmployee));
            if (drs.Length > 0)
            {
                string name = drs[0]["name"].ToString();
                string logPT = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedVacationsOfTheYear1ForEmployee0", "PT"), name, year);
                string logEN = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedVacationsOfTheYear1ForEmployee0", "EN"), name, year);
                string logFR = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedVacationsOfTheYear1ForEmployee0", "FR"), name, year);
                string logES = string.Format(time.track.logic.Shared.Rm_GetString("ApprovedVacationsOfTheYear1ForEmployee0", "ES"), name, year);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }

        // Both flags are set to true; rejecting makes the same call with false, false.
        TimeTrackLogic.Logic.DbMethods.approvVacsByAdmin(idEmployee, year, true, true);

        // Two alerts are queued for the employee, each linking to Vacations.aspx with the employee
        // and year. The grid is then rebuilt, so the row shows the new flags.
        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveVacations, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
        
        refreshDataView();

        
    }

    /// <summary>
    /// Mirrors approval, except that it passes false, false and also queues an UnmarkVacations
    /// alert.
    /// </summary>
    protected void ImageButtonNotApp_Command(object sender, CommandEventArgs e)
    {
        string idEmployee = e.CommandArgument.ToString();
        if (!IsManagedEmployee(idEmployee)) return;
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);

        try
        {
            DataRow[] drs = loggedEmployeeDataTable.Select(string.Format("idEmployees = '{0}'", idEmployee));
            if (drs.Length > 0)
            {
                string name = drs[0]["name"].ToString();
                string logPT = string.Format(time.track.logic.Shared.Rm_GetString("DisapprovedVacationsOfTheYear1ForTheEmployee0", "PT"), name, year);
                string logEN = string.Format(time.track.logic.Shared.Rm_GetString("DisapprovedVacationsOfTheYear1ForTheEmployee0", "EN"), name, year);
                string logFR = string.Format(time.track.logic.Shared.Rm_GetString("DisapprovedVacationsOfTheYear1ForTheEmployee0", "FR"), name, year);
                string logES = string.Format(time.track.logic.Shared.Rm_GetString("DisapprovedVacationsOfTheYear1ForTheEmployee0", "ES"), name, year);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }

        TimeTrackLogic.Logic.DbMethods.approvVacsByAdmin(idEmployee, year, false, false);

        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeApproveVacations, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee, Oids.oidAlertsTypeUnmarkVacations, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee + "&year=" + year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");

        refreshDataView();

        
         
    }

    /// <summary>
    /// Stores the employee, the department (or "0" if the employee is not found) and the year in
    /// the shared selection values, then redirects. No management check is made here.
    /// </summary>
    protected void ImageButtonDetails_Command(object sender, CommandEventArgs e)
    {
        string idEmployee = e.CommandArgument.ToString();
        DataTable dtEmp = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
        string idDep = "0";
        if (dtEmp != null && dtEmp.Rows.Count > 0)
              idDep = dtEmp.Rows[0]["idDepartment"].ToString();

        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
        
        idEmpVacSel = idEmployee;
        idDepVacSel = idDep;
        yearVacSel = year;

        // Response.Redirect(string) ends the current response, so nothing after it runs.
        Page.Response.Redirect("../WorkFlow/Vacations.aspx");
    }

    /// <summary>
    /// Clicking a node or changing the year rebuilds the grid at once from the current selection.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, DevExpress.Web.TreeViewNodeEventArgs e)
    {
        refreshDataView();
    }

    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        refreshDataView();
    }

    /// <summary>
    /// Every exported cell gets a white background and 7pt Arial; footer cells get WhiteSmoke with
    /// black text.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);

        if (e.RowType == DevExpress.Web.GridViewRowType.Footer)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    /// <summary>
    /// The audit is written before the selection check, so a consult with nothing selected is still
    /// logged. The entry uses the dropdown text and the year text.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string logPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultVacationsApprove", "PT"), time.track.logic.Shared.Rm_GetString("ApproveVacation", "PT"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);
        string logEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultVacationsApprove", "EN"), time.track.logic.Shared.Rm_GetString("ApproveVacation", "EN"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);
        string logFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultVacationsApprove", "FR"), time.track.logic.Shared.Rm_GetString("ApproveVacation", "FR"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);
        string logES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultVacationsApprove", "ES"), time.track.logic.Shared.Rm_GetString("ApproveVacation", "ES"), ddNodes.Text, ASPxComboBoxYear.SelectedItem.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

        if (TreeDeps.GetSelectedNodes().Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;

        }
        
        refreshDataView();
    }

    /// <summary>
    /// Exports the cached dtWorkResume rather than running a new query, so the file matches what
    /// the grid last showed. Nothing happens when the cache is null or empty.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtWorkResume != null && dtWorkResume.Rows.Count > 0)
            {
                string path = Server.MapPath("~");
                // MapPath may return the root with or without a trailing backslash, so one is
                // added when it is missing.
                if (!path.EndsWith("\\"))
                    path = path + "\\";
                string folderDownloads = path + "Downloads\\Excel";

                // The timestamp has one-second resolution, so file names from separate seconds do
                // not collide.
                string fileName = folderDownloads + "\\" + Resx.ApproveVacation + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook workbook = new XLWorkbook())
                {
                
                
                // The sheet is headed by localized captions and holds only name, marked days,
                // total days and approved. The app check relies on a boolean rendering as "True".
                DataTable dtGrid = new DataTable();
                dtGrid.Columns.Add(Resx.Name, typeof(string));
                dtGrid.Columns.Add(Resx.DaysMarked, typeof(string));
                dtGrid.Columns.Add(Resx.TotalDays, typeof(string));
                dtGrid.Columns.Add(Resx.Approved, typeof(string));

                for (int i = 0; i < dtWorkResume.Rows.Count; i++)
                {
                    string app = "";
                    if (dtWorkResume.Rows[i]["app"].ToString() == "True") app = Resx.Yes;
                    else app = Resx.No;

                    dtGrid.Rows.Add(new object[] { dtWorkResume.Rows[i]["emplName"].ToString(), 
                                                dtWorkResume.Rows[i]["nDiasMarcados"].ToString(), 
                                                dtWorkResume.Rows[i]["totalDias"].ToString(), 
                                                app });

                }

                workbook.Worksheets.Add(dtGrid, Resx.ApproveVacation);

                // Sizes every column of the single sheet to fit its content.
                workbook.Worksheet(1).Columns().AdjustToContents();

                workbook.SaveAs(fileName);
                }

                // The file is opened only if it was written. It opens in a new window through the
                // portal URL for the same Downloads/Excel folder. Errors are only logged, with no
                // message to the user.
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
    /// For each selected employee managed by the logged user, the summary is recalculated and then
    /// refreshed with "-1", in that order. The user's own entry is not excluded here.
    /// ListEmployeesSelected is replaced with the processed keys, and the grid is then rebuilt.
    /// </summary>
    protected void ASPxButtonRecalc_Click(object sender, EventArgs e)
    {
        if (TreeDeps.GetSelectedNodes().Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }

        ListEmployeesSelected = new List<string>();

        foreach (DevExpress.Web.ASPxTreeList.TreeListNode keyEmployee in TreeDeps.GetSelectedNodes())
        {
            if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", keyEmployee.Key)).Length > 0)
            {
                ListEmployeesSelected.Add(keyEmployee.Key);

                int selectedYear = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
                TimeTrackLogic.Logic.Core.CalcVacationsResume(keyEmployee.Key, selectedYear);
                TimeTrackLogic.Logic.Core.RefreshVacationsResume(keyEmployee.Key, selectedYear, "-1");
            }
        }

        refreshDataView();
    }
}
