/*
 * Lists employee contact details for the departments picked in a tree inside a dropdown, and
 * exports them to an Excel file. On every request Page_Load rebinds the department tree and
 * applies localized texts. Only the first GET checks the user's permission, writes an audit entry
 * and a log, and fills the grid. ShowContacts rebuilds dtContactEmployees from the selected tree
 * nodes and binds it, later postbacks rebind that same table, and the XLS button writes it to a
 * workbook and opens a download link.
 */
using System;
using System.Data;
using System.Web.UI;
using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using ClosedXML.Excel;
using System.IO;
using time.track.logic.Resources.Localization;
using time.track.logic;

public partial class EmployeeContacts : BasePage
{
    /// <summary>
    /// The tree sits inside ddNodes' template, so it has no designer field and is looked up with
    /// FindControl in Page_Load on each request.
    /// </summary>
    private ASPxTreeList TreeDeps;

    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }


    /// <summary>
    /// Page_Load is attached to Load here, before the base Init logic runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(Page_Load);
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            // A missing TimeTrackLogic is treated as an expired session; the current path is
            // passed to the login redirect, and the return skips all later work.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The tree is bound on every request, including postbacks and callbacks, so
            // ShowContacts can read the selected nodes.
            TreeDeps.DataSource = dtDepartmentsTree;
            TreeDeps.DataBind();

            

            loadLanguageResources();

            // Access check, audit and the first load run only on the initial GET; the consult
            // button checks access again.
            if (!IsCallback && !IsPostBack)
            {
                // Without the contact-list function the user gets an alert pointing to HomeUrl,
                // and no audit or grid load happens.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalContactList))
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }

                TreeDeps.ExpandAll();

                //Audit
                string ptLogAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ContactList", "PT"));
                // One audit text per language, each made from the ViewPage format with the
                // ContactList name in its placeholder.
                string enLogAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ContactList", "EN"));
                string frLogAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ContactList", "FR"));
                string esLogAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ContactList", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptLogAuditDescription, enLogAuditDescription, frLogAuditDescription, esLogAuditDescription, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // The first load fills the grid from whatever nodes the freshly bound tree reports
                // as selected.
                ShowContacts();
            }

            if (IsPostBack)
            {
                // Postbacks rebind the table kept from the last ShowContacts, so paging and
                // grouping work without a new query. If the table is null the grid stays unbound.
                // A consult click runs after this and binds again.
                if (dtContactEmployees != null)
                {
                    ASPxGridView1.KeyFieldName = "idEmployees";
                    ASPxGridView1.DataSource = dtContactEmployees;
                    ASPxGridView1.DataBind();
                }
            }

        }
        catch (Exception ex)
        {
            // Errors are only logged, with an empty message, and the page still renders.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }


    #region Methods

    /// <summary>
    /// Load language resources to the specific UI elements
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set first so every Resx lookup below returns text in the selected
        // language.
        setLanguageFromSelect();

        //Labels
        Label28.Text = Resx.Contacts;
        ASPxLabel3.Text = Resx.SeeDepartmentContacts + ":";

        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;

        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;

        //GridView
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;

        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        //Buttons
        ASPxButtonConsult.Text = Resx.Consult;

        //Columns customization
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // Captions are matched by column Name, not field name. The cast requires every grid
            // column to be a GridViewDataTextColumn.
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Number;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("initials"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Initials;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("phone"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Phone;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("mobile"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Mobile;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("email"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Email;
            }
        }
    }

    private void ShowContacts()
    {
        // A new table replaces the previous results on each call. idEmployees is the grid key and
        // is not shown as a caption.
        dtContactEmployees = new DataTable();
        dtContactEmployees.Columns.Add("idEmployees", typeof(string));
        dtContactEmployees.Columns.Add("initials", typeof(string));
        dtContactEmployees.Columns.Add("number", typeof(string));
        dtContactEmployees.Columns.Add("name", typeof(string));
        dtContactEmployees.Columns.Add("phone", typeof(string));
        dtContactEmployees.Columns.Add("mobile", typeof(string));
        dtContactEmployees.Columns.Add("email", typeof(string));

        string departamentsList = "";

        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (departamentsList != "")
            {
                departamentsList += ", ";
            }
            // Keys A and B give "'A', 'B'". With no selection an empty string is passed on.
            departamentsList += string.Format("'{0}'", node.Key);
        }

        DataTable dtEmployeesContacts = TimeTrackLogic.Logic.DbMethods.GetEmployeesContactsByDepartmentsList(departamentsList);
        // On null, dtContactEmployees stays empty but the grid is not rebound in this call.
        if (dtEmployeesContacts == null)
        {
            return;
        }

        
        
            foreach (DataRow dr in dtEmployeesContacts.Rows)
            {
                string phone___ = "...";
                string company_phone = "...";
                // Empty values, and DBNull, which converts to an empty string, are shown as "..."
                // in place of a number. Email gets no such substitute.
                if (dr["companyMobilePhone"].ToString().CompareTo(string.Empty) != 0)
                {
                    phone___ = dr["companyMobilePhone"].ToString();
                }

                if (dr["companyPhone"].ToString().CompareTo(string.Empty) != 0)
                {
                    company_phone = dr["companyPhone"].ToString();
                }

                // Values must follow the column order above: companyPhone fills phone and
                // companyMobilePhone fills mobile.
                dtContactEmployees.Rows.Add(new Object[] { dr["idEmployees"], dr["initials"], dr["number"], dr["name"], company_phone, phone___, dr["companyEmail"] });
            }


        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataSource = dtContactEmployees;
        ASPxGridView1.DataBind();
    }

    #endregion

    #region Events
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // The permission is checked again because postbacks skip the first-load check in
        // Page_Load.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalContactList))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        //Audit
        string ptLogAuditDescription = string.Format(Shared.Rm_GetString("ConsultContacts", "PT"), Shared.Rm_GetString("ContactList", "PT"), ddNodes.Text);
        // The third placeholder gets the dropdown's displayed text, so the audit records which
        // departments were consulted.
        string enLogAuditDescription = string.Format(Shared.Rm_GetString("ConsultContacts", "EN"), Shared.Rm_GetString("ContactList", "EN"), ddNodes.Text);
        string frLogAuditDescription = string.Format(Shared.Rm_GetString("ConsultContacts", "FR"), Shared.Rm_GetString("ContactList", "FR"), ddNodes.Text);
        string esLogAuditDescription = string.Format(Shared.Rm_GetString("ConsultContacts", "ES"), Shared.Rm_GetString("ContactList", "ES"), ddNodes.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptLogAuditDescription, enLogAuditDescription, frLogAuditDescription, esLogAuditDescription, loggedIdUser, "Portal");

        ShowContacts();
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported when no search has run or it returned no rows.
            if (dtContactEmployees != null && dtContactEmployees.Rows.Count > 0)
            {
                //Folder Root path where the excel will be saved
                string appPath = Server.MapPath("~");
                // A trailing backslash is added so the folder name can be appended to the path
                // directly.
                if (!appPath.EndsWith("\\"))
                {
                    appPath += "\\";
                }

                //Downloads excel folder
                string pathFilesx2 = appPath + "Downloads\\Excel";

                //Full File Name
                string fileName = pathFilesx2 + "\\" + Resx.Contacts + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                // The file name joins the localized Contacts text with a timestamp down to the
                // second, so exports from different seconds do not overwrite each other.
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                // The workbook is disposed after SaveAs, when the using block ends.
                using (XLWorkbook wb = new XLWorkbook())
                {


                DataTable dtFinalReport = new DataTable();
                // Column headers are the localized captions, so the sheet matches the UI language.
                // idEmployees is left out.
                dtFinalReport.Columns.Add(Resx.Number, typeof(string));
                dtFinalReport.Columns.Add(Resx.Initials, typeof(string));
                dtFinalReport.Columns.Add(Resx.Name, typeof(string));
                dtFinalReport.Columns.Add(Resx.Phone, typeof(string));
                dtFinalReport.Columns.Add(Resx.Mobile, typeof(string));
                dtFinalReport.Columns.Add(Resx.Email, typeof(string));

                // Each value is copied as text, in the same order as the headers above.
                for (int i = 0; i < dtContactEmployees.Rows.Count; i++)
                {

                    // The number is copied as text, so empty values and leading zeros are kept.
                    dtFinalReport.Rows.Add(new object[] {dtContactEmployees.Rows[i]["number"].ToString(),
                    dtContactEmployees.Rows[i]["initials"].ToString(),
                    dtContactEmployees.Rows[i]["name"].ToString(),
                    dtContactEmployees.Rows[i]["phone"].ToString(),
                    dtContactEmployees.Rows[i]["mobile"].ToString(),
                    dtContactEmployees.Rows[i]["email"].ToString()
                    });
                }

                // The sheet is named with the localized Contacts text. Column widths are fitted to
                // the data.
                wb.Worksheets.Add(dtFinalReport, Resx.Contacts);
                wb.Worksheet(1).Columns().AdjustToContents();

                // The Downloads\Excel folder is not created here, so it must already exist.
                wb.SaveAs(fileName);
                }

                FileInfo file = new FileInfo(fileName);
                if (file.Exists)
                {
                    // The link uses only the file name, so the Downloads/Excel folder must be
                    // served under PortalUrl.
                    string downloadlink = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;

                    // The startup script opens the file in a new browser window once the response
                    // is loaded.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downloadlink + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Export failures are logged, and no link is opened.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    #endregion
}
