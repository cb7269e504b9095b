/*
 * Lists, day by day, whether the selected employees' days are closed within a date range and
 * exports that list to Excel. The flow matches the employee custom export: Page_Load rebinds the
 * department tree and the grid from dtSuperior on every request, and on the first GET it audits
 * the view and sets both dates to today. Consult audits and calls GetTable, which builds the
 * quoted ID list and fetches rows from GetWorkResume, optionally only closed days. The Excel
 * handler builds a five-column table from dtSuperior when clicked, and HtmlRowCreated shows a
 * closed or not-closed icon on each grid row.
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
using time.track.utils.Shared;

public partial class EmployeesDaysClosed : BasePage
{

    /// <summary>
    /// Tree list inside the ddNodes drop-down template, found by ID in Page_Load.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected override void OnInit(EventArgs e)
    {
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
        // Without TimeTrackLogic the user is sent to login with a SessionExpired reason, and the
        // rest of the load is skipped.
        if(TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // Rebinding on every request keeps the nodes available when GetTable reads the selection
        // on a postback.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            CheckSelectedEmployeesTree((ASPxTreeList)TreeDeps, (ASPxDropDownEdit)ddNodes);

            // Auditoria
            String ptDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Subordinate", "PT"));
            String enDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Subordinate", "EN"));
            String frDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Subordinate", "FR"));
            String esDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Subordinate", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptDescricao, enDescricao, frDescricao, esDescricao, loggedIdUser, "Portal");

            // The result is cleared on the first GET, so the grid starts empty.
            dtSuperior = null;

            if (OnlyIsData)
            {
                ddNodes.Visible = false; 
                ASPxLabelDepartamento.Visible = false;
            }

            // Both dates default to today, so a first Consult covers only the current day.
            ASPxDateEditStartDate.Date = DateTime.Now;
            ASPxDateEditEndDate.Date = DateTime.Now;
        }

        ASPxGridView1.KeyFieldName = "number";
        ASPxGridView1.DataSource = dtSuperior;
        ASPxGridView1.DataBind();
    }

    protected void ASPxCheckBoxFilter_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Builds a list of quoted IDs the same way as the employee custom export, for example "'12',
    /// '40'". It then asks GetWorkResume for rows within the chosen dates, with the "only closed
    /// days" checkbox passed as the last argument.
    /// </summary>
    public void GetTable()
    {
        ListEmployeesSelected = new List<String>();
        dtSuperior = null;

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

                // A checked node is kept only when its key appears as idEmployees in
                // loggedEmployeeEmployees.
                if (loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", idEmployees)).Length == 0) continue;

                ListEmployeesSelected.Add(idEmployees);

                stSelectedValue += stSelectedValue == "" ? String.Format("'{0}'", idEmployees) : String.Format(", '{0}'", idEmployees);

            }
            // With no allowed employee selected, the user is warned and the method returns,
            // leaving the result null.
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

                // The range runs from midnight of the start date to one second before midnight
                // after the end date. For example, start and end both on one day cover 00:00:00 to
                // 23:59:59 of that day.
                dtSuperior = TimeTrackLogic.Logic.DbMethods.GetWorkResume(ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1), "", stSelectedValue, false, false, false, false, false, ASPxCheckBoxOnlyDaysClosed.Checked);
            }

            ASPxGridView1.DataSource = dtSuperior;
            ASPxGridView1.KeyFieldName = "number";
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            // Only logged here. If the query itself threw, dtSuperior is still null from the reset
            // above, so the user gets the no-data message below instead of an error alert.
            time.track.utils.Shared.Log.Error("", ex);
        }

        if (dtSuperior == null || dtSuperior.Rows.Count == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }
    }
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Styles each exported cell as white with 7-point Arial; title rows get WhiteSmoke with
        // black text.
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
        // The audit text combines the "ConsultaContacts" template, the "Subordinate" text and the
        // drop-down's selection text, in each of the four languages.
        String ptDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "PT"), time.track.logic.Shared.Rm_GetString("Subordinate", "PT"), ddNodes.Text);
        String enDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "EN"), time.track.logic.Shared.Rm_GetString("Subordinate", "EN"), ddNodes.Text);
        String frDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "FR"), time.track.logic.Shared.Rm_GetString("Subordinate", "FR"), ddNodes.Text);
        String esDescricao = String.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "ES"), time.track.logic.Shared.Rm_GetString("Subordinate", "ES"), ddNodes.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptDescricao, enDescricao, frDescricao, esDescricao, loggedIdUser, "Portal");

        GetTable();
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
      
        try
        {
            // Exports only when the last query returned rows.
            if (dtSuperior != null && dtSuperior.Rows.Count > 0)
            {
                String folder = Server.MapPath("~");

                if (!folder.EndsWith(@"\"))
                {
                    folder += @"\";
                }
                
                String folderDown = folder + @"Downloads\Excel";

                // The name is the localized "Days" text, a space, the lower-cased "Validated" text
                // and a timestamp to the second.
                String fileName = folderDown + "\\" + time.track.logic.Resources.Localization.Resx.Days + " " + time.track.logic.Resources.Localization.Resx.Validated.ToLower() + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                var wb = new XLWorkbook();

                // Built on each click from dtSuperior. The five values are added by position in
                // column order, with the date converted to DateTime and the closed flag to
                // Boolean.
                DataTable dtToExport = new DataTable();
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(System.Int32));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Department, typeof(System.String));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Date, typeof(System.DateTime));
                dtToExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Validated, typeof(System.Boolean));

                for (int i = 0; i < dtSuperior.Rows.Count; i++)
                {
                    dtToExport.Rows.Add(Convert.ToInt32(dtSuperior.Rows[i]["number"]),
                        dtSuperior.Rows[i]["emplName"].ToString(),
                        dtSuperior.Rows[i]["depName"].ToString(),
                        Convert.ToDateTime(dtSuperior.Rows[i]["date"]),
                        Convert.ToBoolean(dtSuperior.Rows[i]["closed"]));
                }

                // The sheet gets the same localized name as the file, and its header row comes
                // from the column names.
                wb.Worksheets.Add(dtToExport, time.track.logic.Resources.Localization.Resx.Days + " " + time.track.logic.Resources.Localization.Resx.Validated.ToLower());

                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName);

                FileInfo theFile = new FileInfo(fileName);

                if (theFile.Exists)
                {
                    // The download URL repeats the Downloads/Excel path under PortalUrl, which
                    // must serve that folder.
                    String downUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + theFile.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downUrl + "','_blank');", true);
                }

            }
        }
        catch (Exception ex)
        {
            // Failures are only logged, so no file opens and no alert is shown.
            time.track.utils.Shared.Log.Error("", ex);
        }
        

    }

    /// <summary>
    /// For each data row, both template images are hidden first, and then exactly one is shown
    /// according to the row's "closed" value.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, group and other non-data rows return here.
            if (e.RowType != DevExpress.Web.GridViewRowType.Data) return;

            ASPxGridView View = sender as ASPxGridView;

            System.Web.UI.WebControls.Image ImageNotApp = (System.Web.UI.WebControls.Image)View.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApp");
            System.Web.UI.WebControls.Image ImageApp = (System.Web.UI.WebControls.Image)View.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApp");

            ImageNotApp.Visible = false;
            ImageApp.Visible = false;

            // SharedUtils.GetBool is called with false as its fallback, so a row whose "closed"
            // value it cannot read as true gets the not-closed icon.
            if (SharedUtils.GetBool(View.GetRowValues(e.VisibleIndex, new string[] { "closed" }), false))
            {
                ImageApp.Visible = true;
            }
            else
            {
                ImageNotApp.Visible = true;
            }


        }
        catch (Exception ex)
        {

            // If a template image is missing, the lookup returns null and setting Visible throws.
            // The error is logged, and that row keeps its default images.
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
        // The language is set first so that the Resx lookups for the date labels and the Consult
        // button use the chosen culture.
        setLanguageFromSelect();
        ASPxLabelStartDate.Text = Resx.StartDate;
        ASPxLabelEndDate.Text = Resx.EndDate;
        ASPxButton2.Text = Resx.Consult;
    }
}
