/*
 * Lets a user pick employees from a department tree in a drop-down, or only themselves when
 * OnlyIsData is set, then loads one row of personal, contract and balance data per employee into a
 * grid and offers it as an Excel download. Page_Load rebinds the tree and the grid from
 * dtDepartmentsEmployeesTree and dtEmployeesCustomExport on every request, and on the first GET it
 * records an audit entry and clears the result. The Consult button records another audit entry and
 * calls GetTable, which queries the data, fills in age and years of service, and copies each row
 * into dtToExport under localized headers. The Excel button needs GetTable to have filled those
 * tables first: it saves dtToExport under Downloads\Excel and opens the file's URL in a new
 * window.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Web.ASPxTreeList;
using ClosedXML.Excel;

using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.logic.Resources;
using time.track.utils;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography.X509Certificates;

public partial class EmployeesCustomExport : BasePage
{

    /// <summary>
    /// The tree list sits inside the ddNodes drop-down template, so it has no designer field;
    /// Page_Load finds it by ID the first time it is needed.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected override void OnInit(EventArgs e)
    {
        // Page_Load is registered here, before the base class runs its own initialization.
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    private void Page_Load(object sender, EventArgs e)
    {
        // With no TimeTrackLogic the user goes to the login page with a SessionExpired reason and
        // the current path; the return stops the page before the bindings below would use it.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            // FindControl returns null when no control has that ID, and the DataSource assignment
            // below would then throw.
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // The tree is rebound on postbacks and callbacks as well, so its nodes are there when
        // GetTable reads the selection.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // This runs only on the first plain GET. Later postbacks keep the tree's expansion and
        // checks and are not audited again as a view.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // The concrete tree and drop-down are passed to CheckSelectedEmployeesTree, so the
            // tree's checked nodes and the drop-down are set up together.
            CheckSelectedEmployeesTree((ASPxTreeList)TreeDeps, (ASPxDropDownEdit)ddNodes);

            // Auditoria
            String ptDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Leadership", "PT"));
            String enDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Leadership", "EN"));
            String frDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Leadership", "FR"));
            String esDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Leadership", "ES"));

            // Stores the four language versions of the view message together with the logged-in
            // user and the "Portal" source.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptDescricao, enDescricao, frDescricao, esDescricao, loggedIdUser, "Portal");

            // Clearing the result means the grid stays empty until Consult runs GetTable.
            dtEmployeesCustomExport = null;

            // In own-data mode the picker and its label are hidden, and GetTable uses
            // loggedIdEmployees instead of the tree selection.
            if (OnlyIsData)
            {
                ddNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }
        }

        // The grid is rebound on every request from the stored result, so paging and sorting
        // postbacks still show the last query.
        ASPxGridView1.KeyFieldName = "number";
        ASPxGridView1.DataSource = dtEmployeesCustomExport;
        ASPxGridView1.DataBind();
    }

    protected void ASPxCheckBoxFilter_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Turns the selection into a list of quoted IDs and passes it to GetEmployeesCustomExport. For
    /// example, checked nodes with keys 12 and 40 give "'12', '40'". The raw result is bound to the
    /// grid, and a positional copy is kept in dtToExport for the Excel export.
    /// </summary>
    public void GetTable()
    {
        // Both the selection list and the old result are reset first, so an early return or a
        // failure leaves no rows from an earlier query.
        ListEmployeesSelected = new List<String>();
        dtEmployeesCustomExport = null;
      
        String stSelectedValue = "";

        if (OnlyIsData)
        {
            stSelectedValue = String.Format("'{0}'", loggedIdEmployees); 
        }
        else
        {
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                var idEmployees = node.Key;

                // A node key is kept only when loggedEmployeeEmployees has a row with that
                // idEmployees; every other checked node is skipped.
                if (loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", idEmployees)).Length == 0) continue;

                ListEmployeesSelected.Add(idEmployees);

                stSelectedValue += stSelectedValue == "" ? String.Format("'{0}'", idEmployees) : String.Format(", '{0}'", idEmployees);

            }
            // When no node passes the filter, the user gets a warning and the method returns with
            // the result still null, so the grid shows nothing.
            if (stSelectedValue == "")
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
        }


        try
        {   
            if (stSelectedValue != "")
            {
                dtEmployeesCustomExport = TimeTrackLogic.Logic.DbMethods.GetEmployeesCustomExport(stSelectedValue, true);
            }

            if (dtEmployeesCustomExport != null)
            {
                // A new table is built on each call. The column names come from the localized
                // resources, so the headers follow the language in use, except for the literal "Nº
                // CC".
                dtToExport = new DataTable();

                // Criar as colunas a exportar
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(System.Int32));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Gender, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.MaritalStatus, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.DateBirth, typeof(System.DateTime));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Age, typeof(System.Int32));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.JoinDate, typeof(System.DateTime));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.ServiceYears, typeof(System.Int32));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Department, typeof(System.String));
                dtToExport.Columns.Add("Nº CC", typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.ExpirationDate, typeof(System.DateTime));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.FiscalNumber, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.SocialSecurity, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Qualifications, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Nationality, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Address, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.PostalCode, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Locality, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.MobilePhone, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Email, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Vacations + " - " + time.track.logic.Resources.Localization.Resx.Balance, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.ValueInPackage, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Training + " - " + time.track.logic.Resources.Localization.Resx.NumberOfHours, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Contract + " - " + time.track.logic.Resources.Localization.Resx.Bond, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Contract + " - " + time.track.logic.Resources.Localization.Resx.AdmissionDate, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.ProfessionalCategory, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Salary, typeof(System.String));

                for (int i = 0; i < dtEmployeesCustomExport.Rows.Count; i++)
                {
                    // Age is counted up to today, while service years use exitDate, which
                    // Convert.ToDateTime requires to be a valid date; a DBNull in any converted
                    // date field throws, and the catch below then drops the table and tells the user.
                    dtEmployeesCustomExport.Rows[i]["age"] = time.track.logic.Utils.CalculateYearsToDate(Convert.ToDateTime(dtEmployeesCustomExport.Rows[i]["dateBirth"]), DateTime.Now);
                    dtEmployeesCustomExport.Rows[i]["yearsService"] = time.track.logic.Utils.CalculateYearsToDate(Convert.ToDateTime(dtEmployeesCustomExport.Rows[i]["joinDate"]), Convert.ToDateTime(dtEmployeesCustomExport.Rows[i]["exitDate"]));

                    // Values go in by position, so the 27 arguments must stay in the same order as
                    // the 27 columns above. A new column needs a value at the same index.
                    dtToExport.Rows.Add(Convert.ToInt32(dtEmployeesCustomExport.Rows[i]["number"]),
                        dtEmployeesCustomExport.Rows[i]["name"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["gender"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["maritalStatus"].ToString(),
                        time.track.logic.Utils.DateTimeToStringOnlyDate(Convert.ToDateTime(dtEmployeesCustomExport.Rows[i]["dateBirth"])),
                        Convert.ToInt32(dtEmployeesCustomExport.Rows[i]["age"]),
                        time.track.logic.Utils.DateTimeToStringOnlyDate(Convert.ToDateTime(dtEmployeesCustomExport.Rows[i]["joinDate"])),
                        Convert.ToInt32(dtEmployeesCustomExport.Rows[i]["yearsService"]),
                        dtEmployeesCustomExport.Rows[i]["department"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["identityTicket"].ToString(),
                        time.track.logic.Utils.DateTimeToStringOnlyDate(Convert.ToDateTime(dtEmployeesCustomExport.Rows[i]["identityTicketDate"])),
                        dtEmployeesCustomExport.Rows[i]["fiscalNumber"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["socialSecurity"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["academicDegreeName"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["nationalityName"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["address"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["postalCode"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["cityName"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["personalMobilePhone"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["personalEmail"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["vacations"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["hourspackage"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["training"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["contractName"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["contractDate"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["category"].ToString(),
                        dtEmployeesCustomExport.Rows[i]["salary"].ToString()
                        );
                }
            }

            // The grid shows the query table itself, with age and yearsService written back into
            // it; dtToExport is used only for the Excel file.
            ASPxGridView1.DataSource = dtEmployeesCustomExport;
            ASPxGridView1.KeyFieldName = "number";
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            // On any failure the error is logged, the result is cleared and an error alert is
            // shown. The return keeps the no-data message below from also appearing.
            time.track.utils.Shared.Log.Error("", ex);
            dtEmployeesCustomExport = null;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error", "");
            return;
        }

        // A query that succeeds but returns no rows gets an information alert, not an error.
        if (dtEmployeesCustomExport == null || dtEmployeesCustomExport.Rows.Count == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }
    }
    /// <summary>
    /// Styles each exported cell as white with 7-point Arial; title rows get a WhiteSmoke
    /// background and black text.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7F);
        if (e.RowType == GridViewRowType.Title)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // Each audit description is filled from the "ConsultaContacts" template with the
        // "Leadership" text and the drop-down's selection text.
        String ptDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "PT"), time.track.logic.Shared.Rm_GetString("Leadership", "PT"), ddNodes.Text);
        String enDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "EN"), time.track.logic.Shared.Rm_GetString("Leadership", "EN"), ddNodes.Text);
        String frDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "FR"), time.track.logic.Shared.Rm_GetString("Leadership", "FR"), ddNodes.Text);
        String esDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "ES"), time.track.logic.Shared.Rm_GetString("Leadership", "ES"), ddNodes.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptDescricao, enDescricao, frDescricao, esDescricao, loggedIdUser, "Portal");

        // The audit entry is written before GetTable runs, so it is recorded even when GetTable
        // then warns that nothing was selected.
        GetTable();
    }

    /// <summary>
    /// Does nothing unless the last GetTable left rows in the result. The workbook is written from
    /// dtToExport, not from the grid.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
      
        try
        {
            if (dtEmployeesCustomExport != null && dtEmployeesCustomExport.Rows.Count > 0)
            {
                String folder = Server.MapPath("~");

                // MapPath may or may not end with a backslash, so one is added before the relative
                // folder is appended.
                if (!folder.EndsWith(@"\"))
                {
                    folder += @"\";
                }
                
                String folderDown = folder + @"Downloads\Excel";

                // The name is the localized CustomExport text plus a timestamp to the second, for
                // example "_yyyy-MM-dd_HHmmss.xlsx".
                String fileName = folderDown + "\\" + time.track.logic.Resources.Localization.Resx.CustomExport + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                var wb = new XLWorkbook();

                // ClosedXML writes the DataTable column names as the header row, on a sheet named
                // with the same localized text as the file.
                wb.Worksheets.Add(dtToExport, time.track.logic.Resources.Localization.Resx.CustomExport);

                // Column widths are fitted to the written contents.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName);

                FileInfo theFile = new FileInfo(fileName);

                // The window opens only when the file exists on disk. The URL repeats the
                // Downloads/Excel path under PortalUrl, so that folder must be served at the same
                // relative place.
                if (theFile.Exists)
                {
                    String downUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + theFile.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downUrl + "','_blank');", true);
                }

            }
        }
        catch (Exception ex)
        {
            // Failures are only logged, so the user sees no file and no alert.
            time.track.utils.Shared.Log.Error("", ex);
        }
        

    }

    /// <summary>
    /// Hides the base Master property and returns it as the site's MasterPage type.
    /// </summary>
    public MasterPage Master { get { return (MasterPage)base.Master; } }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set first so that the Resx lookups below resolve in the chosen culture.
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
    }
}
