/*
 * Lets a user pick employees from a department tree and a date range, view their absences in a
 * grid, and write those absences to a comma-separated text file for download. Page_Load checks the
 * session and the export licence and binds the tree; on the first request it also records an audit
 * entry and creates two empty tables through LoadInitialData. ButtonImport_Click clears and
 * refills both tables through loadData and AddEmployeeRows: _finalresult13 holds the raw export
 * values, and _finalresultForm10 holds a relabelled copy that is bound to the grid.
 * ButtonCreate_Click needs a prior consult, because BuildConfFile1 reads _finalresult13 and the
 * grid's data source row by row with the same index, formatting the quantity and date through
 * QuantityBuilder and DateBuilder.
 */
using DevExpress.Web;
using System;
using System.Data;
using DevExpress.Utils;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using time.track_portal;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// The class is not partial, so members used here but not declared, such as TimeTrackLogic,
    /// ShowAlertBox, _finalresult13, _finalresultForm10 and the date filter fields, come from
    /// BasePage.
    /// </summary>
    public class SendysExport : BasePage
    {
        /// <summary>
        /// Not declared by the page markup; it is resolved inside the ddNodes template on each
        /// request and then reused for the rest of that request.
        /// </summary>
        ASPxTreeList TreeDeps;
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxLabel ASPxLabel5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxButton ButtonImport;
        protected ASPxGridView ASPxGridView1;
        protected ASPxButton ButtonCreate;

        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs before anything else because every later step reads TimeTrackLogic. The current
            // path is passed so the login page can send the user back here.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // The tree sits inside the drop-down's template, so the page has to find it by ID
            // instead of getting a generated field.
            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

            // The data source is assigned on every request, including postbacks and callbacks, so
            // the tree can rebuild its nodes. DataBind itself is only called on the first load.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            loadLanguageResources();
            // The module check applies only outside the cloud. For example, an on-premises licence
            // without the export module shows the warning and stops here, while a cloud install
            // continues whatever the licence says.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.DataBind();

                TreeDeps.ExpandAll();
                // Restores the range from the fields that ButtonImport_Click stores, so the last
                // consulted period reappears when the user returns to the page.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // Each audit text is built from the same two resource keys, read in one of four
                // languages, so the audit entry can be shown in any of them.
                string description = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SendysExportMoviments", "PT"));
                string descriptionEn = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SendysExportMoviments", "EN"));
                string descriptionFr = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SendysExportMoviments", "FR"));
                string descriptionEs = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SendysExportMoviments", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description, descriptionEn, descriptionFr, descriptionEs, this.loggedIdUser, "Portal");

                // Creates both tables. ButtonImport_Click calls Clear on them and never creates
                // them, so this must have run first.
                LoadInitialData();

                // Runs after DataBind and ExpandAll, so the tree already holds its nodes when
                // their checked state is applied.
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to _finalresultForm10 when it is not
                // null. ButtonImport_Click then binds the grid to _finalresultForm10.
                if (_finalresultForm10 != null)
                {
                    ASPxGridView1.DataSource = _finalresultForm10;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Runs on every request, before the licence check, so captions follow the selected
        /// language even when the page then stops with a warning.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = Resx.SendysExportMoviments;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;

            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
            // Every grid column is cast to GridViewDataTextColumn, so a column of any other type
            // in the markup would make this throw. Captions are matched on the column Name. A
            // column whose Name matches none of these cases keeps its markup caption.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("HorasFaltas"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TimeFaults;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.IdEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.FaultTimeType;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Duration;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Horas"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.DaysHours;
                }
            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Both tables get twelve string columns in the same order. Storing numbers as strings lets
        /// the values be pre-formatted for the file and for display.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult13 = new DataTable();
            _finalresult13.Columns.Add("HorasFaltas", typeof(string));
            _finalresult13.Columns.Add("Funcionario", typeof(string));
            _finalresult13.Columns.Add("Data", typeof(string));
            _finalresult13.Columns.Add("Codigo", typeof(string));
            _finalresult13.Columns.Add("Duracao", typeof(string));
            _finalresult13.Columns.Add("Horas", typeof(string));
            _finalresult13.Columns.Add("Subs.Alimentacao", typeof(string));
            _finalresult13.Columns.Add("Subs.Turno", typeof(string));
            _finalresult13.Columns.Add("ExcluiEstatisticas", typeof(string));
            _finalresult13.Columns.Add("ExcluiProcessamento", typeof(string));
            _finalresult13.Columns.Add("Departamento", typeof(string));
            _finalresult13.Columns.Add("SubDepartamento", typeof(string));

            _finalresultForm10 = new DataTable();
            _finalresultForm10.Columns.Add("HorasFaltas", typeof(string));
            _finalresultForm10.Columns.Add("Funcionario", typeof(string));
            _finalresultForm10.Columns.Add("Data", typeof(string));
            _finalresultForm10.Columns.Add("Codigo", typeof(string));
            _finalresultForm10.Columns.Add("Duracao", typeof(string));
            _finalresultForm10.Columns.Add("Horas", typeof(string));
            // Column names here use "Sub." while _finalresult13 uses "Subs.". The ItemArray copy
            // in AddEmployeeRows maps values by position, so both tables must keep the same column
            // order.
            _finalresultForm10.Columns.Add("Sub.Alimentacao", typeof(string));
            _finalresultForm10.Columns.Add("Sub.Turno", typeof(string));
            _finalresultForm10.Columns.Add("ExcluiEstatisticas", typeof(string));
            _finalresultForm10.Columns.Add("ExcluiProcessamento", typeof(string));
            _finalresultForm10.Columns.Add("Departamento", typeof(string));
            _finalresultForm10.Columns.Add("SubDepartamento", typeof(string));
        }

        /// <summary>
        /// Equal start and end dates are accepted; only an end date before the start date is
        /// rejected.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // Rebuilt for each consult, so it only lists the employees added in this run.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes the rows but keeps the columns that BuildFinalTable defined.
            _finalresult13.Clear();
            _finalresultForm10.Clear();

            string description = String.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), Shared.Rm_GetString("SendysExportMoviments", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text); ;
            string descriptionEn = String.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), Shared.Rm_GetString("SendysExportMoviments", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text); ;
            string descriptionFr = String.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), Shared.Rm_GetString("SendysExportMoviments", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text); ;
            string descriptionEs = String.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), Shared.Rm_GetString("SendysExportMoviments", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text); ;

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description, descriptionEn, descriptionFr, descriptionEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            // The grid is bound to the display table, not the file table, so users see the
            // relabelled Sim/Não and Dias/Horas values.
            loadData();
            ASPxGridView1.DataSource = _finalresultForm10;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Walks the tree recursively and appends "Name - Text" for each checked node to the same
        /// ArrayList it was given, then returns that list. For departments listed in
        /// loggedEmployeeDepartments, hyphens in the text become semicolons: with Name "12" in that
        /// list and Text "Sales-North", it adds "12 - Sales;North".
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {
            // Rebuilt on every call, including each recursive call, from the idDepartment column
            // as strings, so it can be compared with node names.
            List<string> DepartmentsNotZ = new List<string>();
            for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                DepartmentsNotZ.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }
            foreach (TreeViewNode node in nodeColection)
            {
                if (node.Checked == true)
                {
                    if (!DepartmentsNotZ.Contains(node.Name))
                    {
                        services.Add(node.Name + " - " + node.Text);
                    }
                    else
                    {
                        services.Add(node.Name + " - " + node.Text.Replace("-", ";"));
                    }
                }
                // Recurses into every node, checked or not, so checked children under an unchecked
                // parent are still collected.
                services = getCheckedNodes(node.Nodes, services);
            }
            return services;
        }

        /// <summary>
        /// Only selected nodes whose key matches an idEmployees row in loggedEmployeeEmployees are
        /// processed. Any other selected node is skipped.
        /// </summary>
        private void loadData()
        {
            foreach (var item in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", item.Key)).Length != 0)
                {
                    ListEmployeesSelected.Add(item.Key);
                    AddEmployeeRows(item.Key);
                }
            }
        }

        private void AddEmployeeRows(string idEmployee)
        {
            try
            {
                // Covers whole days: it starts at midnight of the start date and ends one second
                // before the next midnight after the end date. With days 2 to 5, the query runs
                // from 00:00:00 on day 2 to 23:59:59 on day 5.
                DataTable absences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                // A null or empty result adds nothing for this employee.
                if (absences != null && absences.Rows.Count > 0)
                {
                    if (absences != null && absences.Rows.Count > 0)
                    {
                        for (int i = 0; i < absences.Rows.Count; i++)
                        {
                            // Rows.Add with no arguments appends an empty row. Each field below is
                            // then written through the last index.
                            _finalresult13.Rows.Add();
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["HorasFaltas"] = "F";
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Funcionario"] = absences.Rows[i]["number"];
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Data"] = absences.Rows[i]["endDate"];
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Codigo"] = absences.Rows[i]["codeReason"];
                            // Hours and minutes become a decimal number of hours: 7 hours and 30
                            // minutes give 7.5, which is written as "7,5000". A value that
                            // Convert.ToInt32 cannot convert throws to the outer catch. That logs
                            // the error and skips this employee's remaining absences, while rows
                            // already added stay in the tables.
                            TimeSpan ts = new TimeSpan(Convert.ToInt32(absences.Rows[i]["hours"]), Convert.ToInt32(absences.Rows[i]["minutes"]), 0);
                            double duration = ts.TotalHours;
                            // Four decimals and a comma separator are forced here. QuantityBuilder
                            // later turns the comma back into a dot for the file.
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Duracao"] = duration.ToString("F4").Replace('.', ',');
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Horas"] = "1";
                            // Only whole hours count: 7 hours 59 minutes give "0", and 8 hours 0
                            // minutes give "1".
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Subs.Alimentacao"] = (Convert.ToInt32(absences.Rows[i]["hours"].ToString()) >= 8 ? 1 : 0).ToString();
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Subs.Turno"] = "0";
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                            _finalresult13.Rows[_finalresult13.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                            try
                            {
                                // The description is split on ';' into department and
                                // subdepartment, so "Sales;North" gives "Sales" and "North". With
                                // no ';', reading depDes[1] throws, and the catch blanks both
                                // fields, including the department that was already set.
                                string[] depDes = absences.Rows[i]["depDescription"].ToString().Split(';');
                                _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Departamento"] = depDes[0].Trim();
                                _finalresult13.Rows[_finalresult13.Rows.Count - 1]["SubDepartamento"] = depDes[1].Trim();
                            }
                            catch
                            {
                                _finalresult13.Rows[_finalresult13.Rows.Count - 1]["Departamento"] = "";
                                _finalresult13.Rows[_finalresult13.Rows.Count - 1]["SubDepartamento"] = "";
                            }

                            // The display row starts as a copy of the file row. It then relabels
                            // the flag columns, where "0" becomes "Não" and any other value
                            // becomes "Sim", and for Horas "0" becomes "Dias" and anything else
                            // becomes "Horas". This is for display only; the file never reads
                            // these columns.
                            _finalresultForm10.Rows.Add(_finalresult13.Rows[_finalresult13.Rows.Count - 1].ItemArray);
                            // These lines rewrite values that the ItemArray copy already brought
                            // over with the same content.
                            _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["HorasFaltas"] = "F";
                            _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Codigo"] = absences.Rows[i]["codeReason"];
                            _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Duracao"] = duration.ToString("F4").Replace('.', ',');
                            _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Funcionario"] = absences.Rows[i]["number"];
                            _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Data"] = absences.Rows[i]["endDate"];
                            // The file row always holds "0" in ExcluiProcessamento,
                            // ExcluiEstatisticas and Subs.Turno, so these three always show "Não".
                            // Only the meal flag can become "Sim", and Horas, always "1", shows
                            // "Horas".
                            if (_finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                            }
                            if (_finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                            }
                            if (_finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Sub.Turno"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Sub.Turno"] = "Não";
                            }
                            if (_finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                            }
                            if (_finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Horas"] = "Dias";
                            }
                            else
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Horas"] = "Horas";
                            }
                            try
                            {
                                string[] depDes = absences.Rows[i]["depDescription"].ToString().Split(';');
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Departamento"] = depDes[0].Trim();
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["SubDepartamento"] = depDes[1].Trim();
                            }
                            catch
                            {
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["Departamento"] = "";
                                _finalresultForm10.Rows[_finalresultForm10.Rows.Count - 1]["SubDepartamento"] = "";
                            }
                        }
                    }
                }
                absences = null;
            }
            catch (Exception ex5)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex5);
            }
        }

        /// <summary>
        /// Only the file table's row count is checked, so a consult that found no absences leads to
        /// the error alert here.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult13.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        private void BuildConfFile1()
        {
            try
            {
                StreamWriter FileConf;
                string description = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Sendys");
                string descriptionEn = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Sendys");
                string descriptionFr = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Sendys");
                string descriptionEs = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Sendys");

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description, descriptionEn, descriptionFr, descriptionEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The file name uses minutes plus a random part, so each export writes to its own
                // path. File.CreateText overwrites an existing file.
                string fileName1 = "Sendys" + Resx.Absences + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";
                // MapPath gives a Windows path, so a trailing backslash is added before
                // "Downloads\\" is appended.
                string rootPath = Server.MapPath("~");
                if (!rootPath.EndsWith("\\"))
                {
                    rootPath += "\\";
                }
                string downPath = rootPath + "Downloads\\";
                try
                {
                    // Does nothing if the folder already exists. A failure is only logged;
                    // CreateText below would then throw, and the outer catch shows the error
                    // alert.
                    System.IO.Directory.CreateDirectory(downPath);
                }
                catch (Exception dirEx)
                {
                    time.track.utils.Shared.Log.Error("", dirEx);
                }
                FileConf = File.CreateText(downPath + fileName1);
                try
                {
                    string line;
                    string quantity;
                    string dateText;
                    // On this postback Page_Load has already rebound the grid to
                    // _finalresultForm10, so dt is that display table. If it is null, reading
                    // dt.Rows throws into the inner catch.
                    DataTable dt = (DataTable)ASPxGridView1.DataSource;
                    for (int i = 0; i < _finalresult13.Rows.Count; i++)
                    {
                        // HorasFaltas is always "F" for rows added by AddEmployeeRows, so every
                        // such row is written.
                        if (_finalresult13.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0 || _finalresult13.Rows[i]["Funcionario"].ToString().CompareTo("") != 0 || _finalresult13.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                        {
                            // Each line has 27 comma-separated fields: department, subdepartment,
                            // employee number, code, "0.00", "0.0000", the negated quantity,
                            // "0.0", "0.00", department and subdepartment again, eight empty
                            // fields, the date as yyyyMMdd, and seven empty trailing fields.
                            line = _finalresult13.Rows[i]["Departamento"].ToString();
                            line += ",";
                            line += _finalresult13.Rows[i]["SubDepartamento"].ToString();
                            line += ",";
                            line += _finalresult13.Rows[i]["Funcionario"].ToString();
                            line += ",";

                            line += _finalresult13.Rows[i]["Codigo"].ToString();
                            line += ",";
                            line += "0.00";
                            line += ",";
                            line += "0.0000";
                            line += ",";

                            // The quantity is read from the grid's data source by the same index i
                            // as _finalresult13. This relies on both tables having the same row
                            // count and order, which holds only while AddEmployeeRows adds one row to
                            // each per absence.
                            quantity = dt.Rows[i]["Duracao"].ToString();
                            quantity = Utils.FormatQuantity(quantity);
                            quantity = QuantityBuilder(quantity);
                            // A "-" is put in front of the quantity, so this field is written as a
                            // negative amount.
                            line = line + "-" + quantity;
                            line += ",";

                            line += "0.0";
                            line += ",";
                            line += "0.00";
                            line += ",";
                            line += _finalresult13.Rows[i]["Departamento"].ToString();
                            line += ",";
                            line += _finalresult13.Rows[i]["SubDepartamento"].ToString();
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";

                            // Data holds the absence's endDate, copied as text in AddEmployeeRows.
                            dateText = _finalresult13.Rows[i]["Data"].ToString();
                            line += DateBuilder(dateText);
                            line += ",";

                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";
                            line += ",";

                            FileConf.WriteLine(line);
                            line = string.Empty;
                        }
                    }
                    // The open-window script is only registered when the file exists on disk. The
                    // URL is built from PortalUrl, not from the local path, so the Downloads
                    // folder must be served under the portal root.
                    FileInfo file = new FileInfo(downPath + fileName1);
                    if (file.Exists)
                    {
                        string url = TimeTrackLogic.PortalUrl + "Downloads/" + file.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                    }
                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                }
                catch (Exception writeEx)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", writeEx);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }
                // Close flushes the buffered lines to disk. It runs after the inner try, whether
                // the writing succeeded or failed.
                if (FileConf != null)
                {
                    FileConf.Close();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }

        /// <summary>
        /// Turns the comma decimal from AddEmployeeRows back into a dot: "7,5000" becomes "7.5000".
        /// </summary>
        private string QuantityBuilder(string Quantity)
        {
            Quantity = Quantity.Replace(",", ".");
            return Quantity;
        }

        /// <summary>
        /// Parses the stored text with the current culture and returns year, month and day with no
        /// separators. Month and day are padded to two digits: day 3 of month 7 gives the year
        /// followed by "0703". Text that cannot be parsed throws to the caller's catch.
        /// </summary>
        private string DateBuilder(string Date)
        {
            DateTime DatePrimavera = Convert.ToDateTime((Date).ToString());
            string PrimaveraDay = DatePrimavera.Day.ToString();
            if (PrimaveraDay == string.Empty)
            {
                PrimaveraDay = "  ";
            }
            if (PrimaveraDay.Length == 1)
            {
                PrimaveraDay = "0" + DatePrimavera.Day.ToString();
            }
            string PrimaveraMonth = DatePrimavera.Month.ToString();
            if (PrimaveraMonth == string.Empty)
            {
                PrimaveraMonth = "  ";
            }
            if (PrimaveraMonth.Length == 1)
            {
                PrimaveraMonth = "0" + DatePrimavera.Month.ToString();
            }
            string PrimaveraYear = DatePrimavera.Year.ToString();
            if (PrimaveraYear == string.Empty)
            {
                PrimaveraYear = "  ";
            }

            string PrimaveraDate = PrimaveraYear + PrimaveraMonth + PrimaveraDay;

            return PrimaveraDate;
        }
    }
}
