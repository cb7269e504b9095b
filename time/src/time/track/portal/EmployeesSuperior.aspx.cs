/*
 * Lists each chosen employee with their superior, or only the employees that have no superior, in
 * a DevExpress grid, and exports that list to Excel. Employees are picked in a department tree
 * inside the ddNodes dropdown, which Page_Load finds and rebinds on every request.
 * ASPxButtonConsult_Click writes an audit entry and calls GetTable. GetTable turns the selected
 * nodes the logged user may see into a quoted id list, and the checkbox decides which query runs.
 * The result is held in dtSuperior, which Page_Load rebinds on each request and
 * ImageButtonXLS_Click writes to a workbook under Downloads\Excel. When OnlyIsData is set, the
 * picker is hidden and only the logged employee is queried.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic;

namespace time.track.portal
{
    public partial class EmployeesSuperior : BasePage
    {
        /// <summary>
        /// The tree lives inside the ddNodes dropdown template, so it is not a designer field.
        /// Page_Load looks it up with FindControl, and GetTable reads its selected nodes
        /// afterwards.
        /// </summary>
        ASPxTreeList TreeDeps;

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }
        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            if (TreeDeps == null)
            {
                // The as-cast yields null if no control named "TreeDeps" of that type exists. The
                // DataSource line below would then throw.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The tree is rebound on every request, before the click handlers run. This gives
            // GetTable the selection state it needs from GetSelectedNodes.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                // On a first load the whole tree is expanded. CheckSelectedEmployeesTree then
                // receives the tree and the dropdown, which sets any preselected nodes.
                TreeDeps.ExpandAll();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                string labelPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Leadership", "PT"));
                string labelEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Leadership", "EN"));
                string labelFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Leadership", "FR"));
                string labelES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Leadership", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, labelPT, labelEN, labelFR, labelES, loggedIdUser, "Portal");
                // Clearing dtSuperior makes the first view show an empty grid. It also makes the
                // export do nothing until a query has run.
                dtSuperior = null;
                if (OnlyIsData)
                {
                    // Employees limited to their own data get no picker. GetTable then uses their
                    // own id instead of the tree.
                    ddNodes.Visible = false;
                    ASPxLabelDepartamento.Visible = false;
                }
            }
            // Rows are keyed by the employee "number" column, which must be present in both query
            // results.
            ASPxGridView1.KeyFieldName = "number";
            ASPxGridView1.DataSource = dtSuperior;
            ASPxGridView1.DataBind();
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = time.track.logic.Resources.Localization.Resx.Leadership;
            ASPxLabelDepartamento.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
            ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;
            ASPxGridView1.Images.DetailCollapsedButton.AlternateText = time.track.logic.Resources.Localization.Resx.SeeDetails;
            ASPxButton2.Text = time.track.logic.Resources.Localization.Resx.Consult;
            // Captions are set by column Name, and only for columns whose runtime type name is
            // exactly GridViewDataTextColumn. The superior columns numberSup and nameSup get the
            // same Number and Name captions as the employee columns.
            for (int x = 0; x < ASPxGridView1.Columns.Count; x++)
            {
                if (ASPxGridView1.Columns[x].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
                {
                    if (((GridViewDataTextColumn)ASPxGridView1.Columns[x]).Name.Equals("number"))
                    {
                        ASPxGridView1.Columns[x].Caption = time.track.logic.Resources.Localization.Resx.Number;
                    }
                    else if (((GridViewDataTextColumn)ASPxGridView1.Columns[x]).Name.Equals("name"))
                    {
                        ASPxGridView1.Columns[x].Caption = time.track.logic.Resources.Localization.Resx.Name;
                    }
                    else if (((GridViewDataTextColumn)ASPxGridView1.Columns[x]).Name.Equals("department"))
                    {
                        ASPxGridView1.Columns[x].Caption = time.track.logic.Resources.Localization.Resx.Department;
                    }
                    else if (((GridViewDataTextColumn)ASPxGridView1.Columns[x]).Name.Equals("numberSup"))
                    {
                        ASPxGridView1.Columns[x].Caption = time.track.logic.Resources.Localization.Resx.Number;
                    }
                    else if (((GridViewDataTextColumn)ASPxGridView1.Columns[x]).Name.Equals("nameSup"))
                    {
                        ASPxGridView1.Columns[x].Caption = time.track.logic.Resources.Localization.Resx.Name;
                    }
                }
            }
            ASPxCheckBoxShowEmployeesWithoutSuperior.Text = time.track.logic.Resources.Localization.Resx.EmployeesWithoutChef;
        }

        protected void ASPxCheckBoxFilter_CheckedChanged(object sender, EventArgs e)
        {

        }

        //Feito Load da Table
        public void GetTable()
        {
            // Each query starts with an empty list of selected employees and a null result. A
            // warning or error return therefore leaves no stale data for the export.
            ListEmployeesSelected = new List<string>();
            dtSuperior = null;
            string empIDs = "";
            if (OnlyIsData)
            {
                empIDs = string.Format("'{0}'", loggedIdEmployees);
            }
            else
            {
                var nodes = TreeDeps.GetSelectedNodes();
                foreach (var node in nodes)
                {
                    // Only tree nodes whose key matches an idEmployees row of
                    // loggedEmployeeEmployees count. Department nodes and employees outside that
                    // table are skipped. For selected keys A, B and C where only A and C match,
                    // empIDs becomes "'A', 'C'".
                    if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        empIDs += empIDs == "" ? string.Format("'{0}'", node.Key) : string.Format(", '{0}'", node.Key);
                    }
                }
                if (empIDs == "")
                {
                    // If no usable employee was selected, a warning is shown and no query runs.
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
            }
            try
            {
                if (empIDs != "")
                {
                    // The checkbox picks the query. The without-superior result may lack the
                    // superior columns, and the export checks for that.
                    if (ASPxCheckBoxShowEmployeesWithoutSuperior.Checked)
                    {
                        dtSuperior = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeWithoutSuperior(empIDs);
                    }
                    else
                    {
                        dtSuperior = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeSuperior(empIDs);
                    }
                }
                ASPxGridView1.DataSource = dtSuperior;
                ASPxGridView1.KeyFieldName = "number";
                ASPxGridView1.DataBind();
            }
            catch (Exception ex)
            {
                // On a query error the user sees a generic error alert. The return skips the
                // no-data message below.
                time.track.utils.Shared.Log.Error("", ex);
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error", "");
                return;
            }
            // Reached only when the query succeeded, so the no-data message means an empty result.
            if (dtSuperior == null || dtSuperior.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
            }
        }

        protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
        {
            // Export styling matches the history page: white 7-point Arial cells, with WhiteSmoke
            // headers in black text.
            e.BrickStyle.BackColor = System.Drawing.Color.White;
            e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);
            if (e.RowType == GridViewRowType.Header)
            {
                e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                e.BrickStyle.ForeColor = System.Drawing.Color.Black;
            }
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            // The audit text fills the "ConsultaContacts" template of each language with the
            // Leadership text and the dropdown's current text, so the record shows which employees
            // were consulted.
            string labelPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "PT"), time.track.logic.Shared.Rm_GetString("Leadership", "PT"), ddNodes.Text);
            string labelEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "EN"), time.track.logic.Shared.Rm_GetString("Leadership", "EN"), ddNodes.Text);
            string labelFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "FR"), time.track.logic.Shared.Rm_GetString("Leadership", "FR"), ddNodes.Text);
            string labelES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultaContacts", "ES"), time.track.logic.Shared.Rm_GetString("Leadership", "ES"), ddNodes.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, labelPT, labelEN, labelFR, labelES, loggedIdUser, "Portal");
            GetTable();
        }

        protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                // Nothing happens without a non-empty result, so the button is silent before a
                // successful query.
                if (dtSuperior != null && dtSuperior.Rows.Count > 0)
                {
                    // The trailing backslash is added only when missing, so the folder path joins
                    // correctly.
                    string AppPath = Server.MapPath("~");
                    if (!AppPath.EndsWith("\\"))
                    {
                        AppPath += "\\";
                    }
                    String _filepath = AppPath + "Downloads\\Excel";
                    // The file name takes the current-language Leadership text plus a timestamp to
                    // the second and a unique suffix, so each export gets its own name.
                    String _pathWithFilename = _filepath + @"\" + time.track.logic.Resources.Localization.Resx.Leadership + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                    time.track.utils.Shared.Log.Debug("FileName: " + _pathWithFilename);
                    using (ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook())
                    {

                    System.Data.DataTable dt = new System.Data.DataTable();
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(Int32));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Department, typeof(string));
                    // A superior number column is typed as Int32; a missing superior number, or
                    // the list of employees without a superior, which has no superior columns, is
                    // written as empty cells.
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number + " " + time.track.logic.Resources.Localization.Resx.Higher, typeof(Int32));
                    dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name + " " + time.track.logic.Resources.Localization.Resx.Higher, typeof(string));


                    // The check is made once per export rather than per row. It decides whether
                    // the superior cells come from the data or are left empty.
                    bool hasSuperior = dtSuperior.Columns.Contains("numberSup");
                    for (int i = 0; i < dtSuperior.Rows.Count; i++)
                    {
                        // Convert.ToInt32 on "number" throws for DBNull or non-numeric values.
                        // That aborts the export with the ErrorCreatingFile alert.
                        dt.Rows.Add(Convert.ToInt32(dtSuperior.Rows[i]["number"]),
                           dtSuperior.Rows[i]["name"].ToString(),
                           dtSuperior.Rows[i]["department"].ToString(),
                           !hasSuperior || dtSuperior.Rows[i]["numberSup"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt32(dtSuperior.Rows[i]["numberSup"]),
                           hasSuperior ? dtSuperior.Rows[i]["nameSup"].ToString() : "");
                    }

                    // The sheet is named after the localized Leadership text. It is the only
                    // sheet, so Worksheet(1) below is the one being sized.
                    workbook.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.Leadership);
                    workbook.Worksheet(1).Columns().AdjustToContents();
                    workbook.SaveAs(_pathWithFilename);
                    }

                    System.IO.FileInfo fileInfoPortal = new System.IO.FileInfo(_pathWithFilename);
                    // The download script is registered only once the saved file is confirmed on
                    // disk.
                    if (fileInfoPortal.Exists)
                    {

                        // The link points at the Downloads/Excel folder under PortalUrl, which
                        // matches the folder the file was saved to.
                        string pathDownload = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfoPortal.Name;
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + pathDownload + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }

        /// <summary>
        /// This property hides the inherited Master with a cast to MasterPage. It throws if the
        /// page's master is of another type.
        /// </summary>
        public MasterPage Master // Sobrepõe o Master
        {
            get { return (MasterPage)base.Master; }
        }
    }
}
