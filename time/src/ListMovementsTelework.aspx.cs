/*
 * Lists telework movements for the employees checked in a department tree inside a drop-down, over
 * a date range, with an Excel export and a link to each movement's pictures. Page_Load binds the
 * tree on every request, so its nodes exist when RefreshData reads the selection. On the first
 * request it writes an audit entry, loads initial data, restores the checked employees, and
 * refreshes at once when the user sees only their own data or a department filter is stored.
 * dtTeleworkMovements holds the last result across requests: RefreshData replaces it, postbacks
 * rebind the grid from it and the export reads it. Choosing a movement stores its id in
 * idMovementTelework for ListPicturesTelework.
 */
using System;
using System.Web.UI;
using time.track.logic;
using time.track.utils;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using DevExpress.Web;
using System.IO;
using System.Data;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using DevExpress.Web.ASPxTreeList;

public partial class Telework_ListMovementsTelework : BasePage
{
    #region Declarations

    protected string textMoviments = "Movimentos";

    /// <summary>
    /// Not kept between requests; each page instance looks it up again inside the ddNodes template.
    /// </summary>
    ASPxTreeList TreeDeps;

    #endregion

    #region PageLoad

    protected void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic is null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps is null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTelework)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            string company_log_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Telework", "PT"));
            string company_log_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Telework", "EN"));
            string company_log_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Telework", "FR"));
            string company_log_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Telework", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, company_log_pt, company_log_en, company_log_fr, company_log_es, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);


            LoadInitialData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            // OnlyIsData limits the user to their own records; a stored department filter means
            // earlier criteria exist. Either case shows results without a click.
            if (OnlyIsData || idDepartmentFilterSelected != null)
            {
                RefreshData();
            }
        }

        // Rebinds the grid from the stored table, so grid callbacks such as paging have data.
        if(IsCallback || IsPostBack)
        {
            gridList.DataSource = dtTeleworkMovements;
            gridList.DataBind();
        }
    }
    #endregion

    #region Events

    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
        idDepSelected = e.Node.Name;
    }


    #endregion

    #region LoadData

    void LoadInitialData()
    {
        // With OnlyIsData the tree and its label are hidden, and RefreshData uses the logged
        // employee id instead of the tree.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ASPxLabelDep.Visible = false;
            ddNodes.Visible = false;
        }

        // Loads the initial rows for the editors' dates as they are before the stored
        // StartDateFilters and EndDateFilters are copied into them below; adding one day and
        // subtracting one second makes the end 23:59:59 of the end day.
        dtTeleworkMovements = TimeTrackLogic.Logic.DbMethods.GetTeleworkPictures("'2f890c23-f934-4b95-ad6d-8a7cbda52b22'", ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
        gridList.DataSource = dtTeleworkMovements.Copy();
        gridList.DataBind();

        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;
    }

    /// <summary>
    /// Builds child nodes recursively from rows whose idFather equals the parent's idDepartment,
    /// naming each node by its idDepartment. The recursion stops when a department has no children,
    /// and it sets the drop-down text when a node matches idDepartmentFilterSelected.
    /// </summary>
    public void PopulateTree(DataRow dr, TreeViewNode pNode, DataTable loggedEmployeeDepartments)
    {
        foreach (DataRow child in loggedEmployeeDepartments.Select("idFather = '" + dr["idDepartment"].ToString() + "'"))
        {
            TreeViewNode node = new TreeViewNode(child["name"].ToString())
            {
                Name = child["idDepartment"].ToString()
            };


            if (idDepartmentFilterSelected != null && node.Name == idDepartmentFilterSelected)
            {
                ddNodes.Text = child["name"].ToString();
            }

            pNode.Nodes.Add(node);

            PopulateTree(child, node, loggedEmployeeDepartments);
        }
    }

    #endregion

    protected void ButtonRefreshData_Click(object sender, EventArgs e)
    {
        // The audit text puts the drop-down text into the ConsultContacts format.
        string company_log_pt = string.Format(Shared.Rm_GetString("ConsultContacts", "PT"), Shared.Rm_GetString("Telework", "PT"), ddNodes.Text);
        string company_log_en = string.Format(Shared.Rm_GetString("ConsultContacts", "EN"), Shared.Rm_GetString("Telework", "EN"), ddNodes.Text);
        string company_log_fr = string.Format(Shared.Rm_GetString("ConsultContacts", "FR"), Shared.Rm_GetString("Telework", "FR"), ddNodes.Text);
        string company_log_es = string.Format(Shared.Rm_GetString("ConsultContacts", "ES"), Shared.Rm_GetString("Telework", "ES"), ddNodes.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, company_log_pt, company_log_en, company_log_fr, company_log_es, loggedIdUser, "Portal");

        RefreshData();
    }

    void RefreshData()
    {
        try
        {
            // A start date after the end date shows an error and leaves the grid and stored
            // filters unchanged.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            ListEmployeesSelected = new List<String>();
            string EmployeesSelectedIDs = "";

            if(OnlyIsData)
            {
                EmployeesSelectedIDs = "'" + loggedIdEmployees + "'";
            }
            else
            {
                // Only checked nodes whose key matches a row in loggedEmployeeEmployees count, so
                // department nodes are skipped. Keys A and B give "'A', 'B'" for the query.
                foreach (TreeListNode tln in TreeDeps.GetSelectedNodes())
                {
                    if (loggedEmployeeEmployees.Select("idEmployees = '" + tln.Key + "'").Length > 0)
                    {
                        ListEmployeesSelected.Add(tln.Key);

                        EmployeesSelectedIDs += EmployeesSelectedIDs == "" ? "'" + tln.Key + "'" : ", '" + tln.Key + "'";
                    }

                }
            }


            // No matching employee shows an alert and keeps the previous filters and data.
            if (EmployeesSelectedIDs == "")
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
                return;
            }

            // Stored so that LoadInitialData restores these dates on a later visit.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            dtTeleworkMovements = TimeTrackLogic.Logic.DbMethods.GetMovimentsTeleworkIdEmployees(EmployeesSelectedIDs, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

            // An empty or null result only shows an info alert; the grid is still bound below, to
            // an empty table or to null.
            if(dtTeleworkMovements == null || dtTeleworkMovements.Rows.Count == 0)
            {
                ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
            }
            
            gridList.DataSource = dtTeleworkMovements?.Copy();
            gridList.DataBind();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// Stores the movement id without a query string, so the back button on ListPicturesTelework
    /// returns here.
    /// </summary>
    protected void ImageButtonEdit_Command(object sender, CommandEventArgs e)
    {
        string idMovement = e.CommandArgument.ToString();

        idMovementTelework = idMovement;

        Response.Redirect("~/Telework/ListPicturesTelework.aspx");
    }


    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {

        try
        {
            // The export only runs when the stored table has rows; otherwise the click does
            // nothing.
            if (dtTeleworkMovements != null && dtTeleworkMovements.Rows.Count > 0)
            {
                // The file goes to Downloads\Excel under the application root, named with the
                // localized Telework text and a yyyy-MM-dd_HHmmss timestamp; a time of 14:05:09
                // gives the part 140509.
                string route = Server.MapPath("~");
                if (!route.EndsWith("\\")) route += "\\";
                route = route + "Downloads\\Excel";
                string filename = route + "\\" + Resx.Telework + "_" + System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + filename);

                using (XLWorkbook wb = new XLWorkbook())
                {

                DataTable dtTerm = new DataTable();

                dtTerm.Columns.Add(Resx.Number, typeof(string));
                dtTerm.Columns.Add(Resx.Employee, typeof(string));
                dtTerm.Columns.Add(Resx.Department, typeof(string));
                dtTerm.Columns.Add(Resx.MovementType, typeof(string));
                dtTerm.Columns.Add(Resx.Date, typeof(string));
                dtTerm.Columns.Add(Resx.Hour, typeof(string));
                dtTerm.Columns.Add(Resx.NoCaptures, typeof(string));

                for (int i = 0; i < dtTeleworkMovements.Rows.Count; i++)
                {
                    // Split(null) splits on whitespace, so a value like "date time" gives the date
                    // in aux[0] and the time in aux[1]. A value without whitespace has no aux[1];
                    // the index then throws, and the catch below ends the export.
                    var aux = dtTeleworkMovements.Rows[i]["date"].ToString().Split(null);

                    dtTerm.Rows.Add(dtTeleworkMovements.Rows[i]["number"].ToString(),
                                    dtTeleworkMovements.Rows[i]["name"].ToString(),
                                    dtTeleworkMovements.Rows[i]["depName"].ToString(),
                                    dtTeleworkMovements.Rows[i]["mtName"].ToString(),
                                    aux[0],
                                    aux[1],
                                    dtTeleworkMovements.Rows[i]["totalImages"].ToString());
                }


                // The localized column names added above become the sheet header.
                wb.Worksheets.Add(dtTerm, Resx.Telework);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(filename);
                }

                FileInfo fileOut = new FileInfo(filename);
                if (fileOut.Exists)
                {
                    // The browser opens the saved file through the portal URL in a new window,
                    // using a startup script.
                    string url_save = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileOut.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url_save + "','_blank');", true);
                }

            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxLabelDep.Text = Resx.Dep;
    }
}
