/*
 * Lists the superiors and subordinates of chosen employees in a grid and exports them to Excel.
 * Every request rebinds an employee tree inside the ddNodes drop-down and then binds the grid to
 * dtSuperior. On the first request the page also expands the tree, restores its check marks and
 * writes a view audit. Consult writes an audit and calls GetTable, which turns the ticked
 * employees into an id list, queries their subordinates into dtSuperior and rebinds the grid. The
 * Excel button copies those same dtSuperior rows into a workbook and opens it in a new window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using DevExpress.Data;
using System.IO;
using DevExpress.Web.Data;
using DevExpress.XtraReports.UI;
using ClosedXML.Excel;
using time.track.utils;
using time.track.logic;
using DevExpress.Web.ASPxTreeList;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;

public partial class EmployeesSubordinate : BasePage
{
    /// <summary>
    /// Found inside the ddNodes drop-down in Page_Load rather than declared by the designer, so it
    /// starts null on every request.
    /// </summary>
    private ASPxTreeList TreeDeps;

    /// <summary>
    /// Hooks Page_Load before the base OnInit runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region InitializeComponent
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    /// <summary>
    /// Hides the base Master with a typed cast, which throws if the page's master is of another
    /// type.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // With no logic object the session is treated as expired: the user goes to login with this
        // path and nothing below runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // The tree is bound on every request, callbacks included, so its nodes exist before
        // GetTable reads GetSelectedNodes.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();
        loadLanguageResources();

        // First GET only: expand, restore ticks, audit the view in four languages and clear the
        // result.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            string msgPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Subordinate", "PT"));
            string msgEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Subordinate", "EN"));
            string msgFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Subordinate", "FR"));
            string msgES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Subordinate", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

            // The grid bound below therefore starts empty on a fresh visit.
            dtSuperior = null;
            // Users limited to their own data get no employee picker, and GetTable then queries
            // only loggedIdEmployees.
            if (OnlyIsData)
            {
                ddNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }
        }
        // Rebinding on every request lets paging, grouping and detail callbacks work against the
        // current dtSuperior.
        ASPxGridView1.KeyFieldName = "number";
        ASPxGridView1.DataSource = dtSuperior;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        // Sets the language first so every Resx lookup below returns that language's text.
        setLanguageFromSelect();

        Label28.Text = Resources.Localization.Resx.Subordinate;
        ASPxLabelDepartamento.Text = string.Format("{0}:", Resources.Localization.Resx.Employees);
        ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;
        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resources.Localization.Resx.SeeDetails;
        ASPxButton2.Text = Resources.Localization.Resx.Consult;

        // Captions are matched by column Name, and only text columns are renamed. Any other Name
        // keeps its markup caption. number, name and department take the Subordinate suffix, while
        // numberSup and nameSup take Higher.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Number + " " + Resources.Localization.Resx.Subordinate;
                }
                else if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Name + " " + Resources.Localization.Resx.Subordinate;
                }
                else if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("department"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Department + " " + Resources.Localization.Resx.Subordinate;
                }
                else if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numberSup"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Number + " " + Resources.Localization.Resx.Higher;
                }
                else if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nameSup"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Name + " " + Resources.Localization.Resx.Higher;
                }
            }
        }
    }

    protected void ASPxCheckBoxFilter_CheckedChanged(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Builds the comma-separated, quoted id list for GetAllEmployeeSubordinate; for example,
    /// ticked nodes 12 and 40 give "'12', '40'".
    /// </summary>
    public void GetTable()
    {
        // Reset first so the list and dtSuperior reflect only this query, even when it stops on a
        // warning.
        ListEmployeesSelected = new List<string>();
        dtSuperior = null;
        string idEmployees = "";
        if (OnlyIsData)
        {
            idEmployees = string.Format("'{0}'", loggedIdEmployees);
        }
        else
        {
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // A ticked node counts only if its key appears as idEmployees in
                // loggedEmployeeEmployees; any other ticked node is skipped.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    idEmployees += idEmployees == "" ? string.Format("'{0}'", node.Key) : string.Format(", '{0}'", node.Key);
                }
            }
            // Nothing usable was ticked, so the page warns and returns without querying, leaving
            // dtSuperior null.
            if (idEmployees == "")
            {
                ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
        }
        try
        {
            if (idEmployees != "")
            {
                dtSuperior = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeSubordinate(idEmployees);
            }
            // Page_Load bound the grid before this click handler ran, so rebinding here shows the
            // new rows in the same response.
            ASPxGridView1.DataSource = dtSuperior;
            ASPxGridView1.KeyFieldName = "number";
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
            return;
        }
        // A query that threw has already been reported above, so this only covers a real empty
        // result.
        if (dtSuperior == null || dtSuperior.Rows.Count == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }
    }

    /// <summary>
    /// Every exported cell is drawn white in Arial 7, and header cells are then changed to light
    /// grey with black text.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // Each language's message combines the Subordinate label with ddNodes.Text, the
        // drop-down's displayed text, before the query runs.
        string msgPT = string.Format(Shared.Rm_GetString("ConsultaContacts", "PT"), Shared.Rm_GetString("Subordinate", "PT"), ddNodes.Text);
        string msgEN = string.Format(Shared.Rm_GetString("ConsultaContacts", "EN"), Shared.Rm_GetString("Subordinate", "EN"), ddNodes.Text);
        string msgFR = string.Format(Shared.Rm_GetString("ConsultaContacts", "FR"), Shared.Rm_GetString("Subordinate", "FR"), ddNodes.Text);
        string msgES = string.Format(Shared.Rm_GetString("ConsultaContacts", "ES"), Shared.Rm_GetString("Subordinate", "ES"), ddNodes.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

        GetTable();
    }

    /// <summary>
    /// Does nothing when there is no result. The file is built from dtSuperior rather than from the
    /// grid, so the grid's sorting or grouping does not carry over.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtSuperior!=null && dtSuperior.Rows.Count > 0)
            {
                    // Builds an absolute path under the site root, for example
                    // root\Downloads\Excel\Subordinate_yyyy-MM-dd_HHmmss.xlsx, with the localized
                    // Subordinate text as the prefix.
                    string ServerDir = Server.MapPath("~");
                    if (!ServerDir.EndsWith("\\"))
                        ServerDir += "\\";
                    string FolderDownLoads = ServerDir + "Downloads\\Excel";

                    // The timestamp goes down to the second, so two exports made in the same
                    // second share a file name.
                    string FilePath = FolderDownLoads + "\\" + Resources.Localization.Resx.Subordinate + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                    time.track.utils.Shared.Log.Debug("FileName: " + FilePath);

                    //Create Excel
                    var workbook = new XLWorkbook();
                    // A separate table fixes the column order, superior first, and the localized
                    // headers, whatever the grid's layout is.
                    var ds = new System.Data.DataTable();

                    //Add Columns
                    ds.Columns.Add(Resources.Localization.Resx.Number + " " + Resources.Localization.Resx.Higher, typeof(Int32));
                    ds.Columns.Add(Resources.Localization.Resx.Name + " " + Resources.Localization.Resx.Higher, typeof(string));
                    ds.Columns.Add(Resources.Localization.Resx.Number + " " + Resources.Localization.Resx.Subordinate, typeof(Int32));
                    ds.Columns.Add(Resources.Localization.Resx.Name + " " + Resources.Localization.Resx.Subordinate, typeof(string));
                    ds.Columns.Add(Resources.Localization.Resx.Department + " " + Resources.Localization.Resx.Subordinate, typeof(string));

                    //Get Data Rows
                    for (int i = 0; i < dtSuperior.Rows.Count; i++)
                    {
                        // Convert.ToInt32 throws on DBNull or non-numeric numbers; the catch below
                        // then logs and reports it and no file is offered.
                        ds.Rows.Add(
                            Convert.ToInt32(dtSuperior.Rows[i]["numberSup"]),
                            dtSuperior.Rows[i]["nameSup"].ToString(),
                            Convert.ToInt32(dtSuperior.Rows[i]["number"]),
                            dtSuperior.Rows[i]["name"].ToString(),
                            dtSuperior.Rows[i]["department"].ToString()
                        );
                    }

                    // Add a DataTable as a worksheet
                    workbook.Worksheets.Add(ds, Resources.Localization.Resx.Subordinate);

                    // Worksheet(1) is the sheet just added, because the new workbook had no other
                    // sheets.
                    workbook.Worksheet(1).Columns().AdjustToContents();

                    //Save Excel
                    workbook.SaveAs(FilePath);

                    //Open Workbook
                    FileInfo FileReport = new FileInfo(FilePath);
                    if (FileReport.Exists)
                    {
                        // Opens the file through the portal URL for the same Downloads/Excel
                        // folder, and the concatenation relies on PortalUrl ending with '/'.
                        string PathReport = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + FileReport.Name;
                        // ScriptManager registration makes window.open run after the response
                        // loads, including after UpdatePanel partial postbacks.
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + PathReport + "','_blank');", true);
                    }
            }
        }
        catch (Exception ex) {
            // Any failure while building, saving or checking the file is logged and reported, and
            // no window opens.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
        }
    }
}
