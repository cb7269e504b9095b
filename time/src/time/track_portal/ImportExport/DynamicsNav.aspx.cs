/*
 * Lets a user pick employees from a department tree, a date range and an export type, then gathers
 * extra hours, absences and night-work hours into a six-column string table that is shown in a
 * grid and written out as a semicolon-separated text file for download. Page_Load checks the
 * session and licence, binds the tree and, on the first load only, builds the empty table.
 * ButtonImport_Click clears and refills that table through loadData and AddEmployeeRows, and
 * ButtonCreate_Click writes it through BuildConfFile1. The table _finalresult15 and the date
 * filters are shared state that later requests read, and each page view, consult and file creation
 * is written to the system audit in four languages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.Shared;
using System.Web;
using System.Web.UI;
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Shared = time.track.logic.Shared;

namespace time.track_portal.ImportExport
{
    public partial class DynamicsNav : BasePage
    {
        /// <summary>
        /// Tree list held inside the ddNodes dropdown template. It is looked up by ID in Page_Load
        /// whenever this field is null, which is the case at the start of every request because
        /// each request gets a new page instance.
        /// </summary>
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object ends the request here with a redirect to
            // login, passing the current local path.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The data source is set on every request, before the licence check, so that both the
            // first bind and later callbacks or postbacks from the tree have data to work with.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            loadLanguageResources();
            // Cloud installs skip the licence check. On-premises installs need the exportation
            // module, or the page shows a warning that leads back home and loads nothing else.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First GET only. The date editors are refilled from StartDateFilters and
            // EndDateFilters, which ButtonImport_Click saves, and the empty result table is built
            // here. Every later consult relies on this table already existing.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // Each audit text fills the ViewPage template of one language with that language's
                // page name, so the audit gets one entry in PT, EN, FR and ES.
                var audPT = string.Format(Shared.Rm_GetString("ViewPage","PT"), Shared.Rm_GetString("DynamicsNav","PT"));
                var audEN = string.Format(Shared.Rm_GetString("ViewPage","EN"), Shared.Rm_GetString("DynamicsNav","EN"));
                var audFR = string.Format(Shared.Rm_GetString("ViewPage","FR"), Shared.Rm_GetString("DynamicsNav","FR"));
                var audES = string.Format(Shared.Rm_GetString("ViewPage","ES"), Shared.Rm_GetString("DynamicsNav","ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audPT, audEN, audFR, audES, loggedIdUser, "Portal");

                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is bound again to the table kept from
                // earlier requests. When the table is null, the grid is left unbound.
                if (_finalresult15 != null)
                {
                    ASPxGridView1.DataSource = _finalresult15;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the page language first, then writes every caption from Resx. Radio items 0 to 3
        /// are labelled All, extra hours, absences and night work. AddEmployeeRows tests the list's
        /// value against "0" to "3" in that same order.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = Resx.DynamicsNav;
            ASPxLabel3.Text = Resx.ExportType + ":";
            ASPxRadioButtonList1.Items[0].Text = Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Resx.Absences;
            ASPxRadioButtonList1.Items[3].Text = Resx.NightWork;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            Label3.Text = Resx.DataToConsult;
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
            // would throw InvalidCastException here. Captions are matched by column Name, and
            // these names are the same as the table's column names.
            for (var i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Numero"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Number;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Duration;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Horas"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Hours;
                }
            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Replaces any earlier table with a new, empty one that has six string columns. Their
        /// names are the ones the grid columns bind to and the ones BuildConfFile1 reads when it
        /// writes each file line.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult15 = new DataTable();
            _finalresult15.Columns.Add("Numero", typeof(string));
            _finalresult15.Columns.Add("Funcionario", typeof(string));
            _finalresult15.Columns.Add("Data", typeof(string));
            _finalresult15.Columns.Add("Codigo", typeof(string));
            _finalresult15.Columns.Add("Duracao", typeof(string));
            _finalresult15.Columns.Add("Horas", typeof(string));
        }

        /// <summary>
        /// Rejects an end date earlier than the start date. Rows are cleared rather than rebuilt,
        /// so the columns made by BuildFinalTable are kept and the table must already exist. The
        /// grid is bound only after loadData has filled the table.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            ListEmployeesSelected = new List<string>();
            // Saving the filters lets a later first load of the page show the same dates again.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            _finalresult15.Clear();
            loadData();

            // The ConsultPhc template gets, in order, the page name, the chosen export type's
            // text, the dropdown's text and the two date texts, once for each language.
            var newPT = string.Format(Shared.Rm_GetString("ConsultPhc","PT"),
                    Shared.Rm_GetString("DynamicsNav","PT"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var newEN = string.Format(Shared.Rm_GetString("ConsultPhc","EN"),
                    Shared.Rm_GetString("DynamicsNav","EN"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var newFR = string.Format(Shared.Rm_GetString("ConsultPhc","FR"),
                    Shared.Rm_GetString("DynamicsNav","FR"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var newES = string.Format(Shared.Rm_GetString("ConsultPhc","ES"),
                    Shared.Rm_GetString("DynamicsNav","ES"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, newPT, newEN, newFR, newES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            ASPxGridView1.DataSource = _finalresult15;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Walks the whole node tree depth-first, children included even when the parent is
        /// unchecked, and appends "Name - Text" for each checked node to the list it was given. It
        /// returns that same list. For nodes whose Name is one of the logged user's department ids,
        /// hyphens in the text become semicolons. For example, Name "12" with Text "Sales-North"
        /// gives "12 - Sales;North" if 12 is such a department, and "12 - Sales-North" otherwise.
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {
            //Get Nodes that the user is allow to see
            var newEmployeeDepartments = new List<string>();
            // The allowed department list is rebuilt from loggedEmployeeDepartments on every call,
            // recursive calls included.
            for (var k = 0; k < loggedEmployeeDepartments.Rows.Count; k++)
            {
                newEmployeeDepartments.Add(loggedEmployeeDepartments.Rows[k]["idDepartment"].ToString());
            }

            foreach (TreeViewNode newNode in nodeColection)
            {
                if (newNode.Checked)
                {
                    if (newEmployeeDepartments.Contains(newNode.Name))
                    {
                        services.Add(string.Format("{0} - {1}", newNode.Name, newNode.Text.Replace("-", ";")));
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", newNode.Name, newNode.Text));
                    }
                }
                services = getCheckedNodes(newNode.Nodes, services);
            }
            return services;
        }

        #region DynamicsNav

        /// <summary>
        /// Only selected nodes whose key appears as idEmployees in loggedEmployeeEmployees are
        /// used, so department nodes and employees outside that table add no rows. Each accepted
        /// key is recorded in ListEmployeesSelected before its rows are added.
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode newNode in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", newNode.Key)).Length != 0)
                {
                    ListEmployeesSelected.Add(newNode.Key);
                    AddEmployeeRows(newNode.Key);
                }
            }
        }

        /// <summary>
        /// Appends one employee's rows to _finalresult15 in three sections: extra hours, absences
        /// and night work. Each section has its own try, so an error in one is logged and the
        /// others still run. Export type "0" sets the local flag absences, and that flag turns on
        /// all three sections.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            var absences = false;
            // The global night-shift start and end are the defaults. Only their hour, minute and
            // second are used later, to place the night interval on each day.
            var newInitHourNightShift = TimeTrackLogic.Logic.Parameters.ParametersDto.ExtraHourNightShift;
            var newEndHourNightShift = TimeTrackLogic.Logic.Parameters.ParametersDto.ExtraHourNightShiftEnd;

            //GET EMPLOYEE PARAMETERS
            try
            {
                var newEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
                // Per-employee values replace the defaults only when the employee row has
                // differentParameters set. If several rows share a name, the last one wins. Any
                // parse failure is logged and leaves the defaults that were not yet replaced.
                if (newEmployee.Rows.Count > 0 && Convert.ToBoolean(newEmployee.Rows[0]["differentParameters"]))//employee has parameters different, so we need to cahnge te night setings time
                {
                    //Gets employee parameters
                    var newEmployeeParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                    //get Parameters
                    if (newEmployeeParameters != null && newEmployeeParameters.Rows.Count > 0)
                    {
                        for (var k = 0; k < newEmployeeParameters.Rows.Count; k++)
                        {
                            if (newEmployeeParameters.Rows[k]["name"].ToString() == "initHourNightShift")
                            {
                                newInitHourNightShift = Convert.ToDateTime(newEmployeeParameters.Rows[k]["value"]);
                            }
                            else if (newEmployeeParameters.Rows[k]["name"].ToString() == "endHourNightShift")
                            {
                                newEndHourNightShift = Convert.ToDateTime(newEmployeeParameters.Rows[k]["value"]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
            //END GET EMPLOYEE PARAMETERS

            //EXTRAHOURS
            try
            {
                if (((object)ASPxRadioButtonList1.Value).ToString().CompareTo("0") == 0)
                {
                    absences = true;
                }
                if (((object)ASPxRadioButtonList1.Value).ToString().CompareTo("1") == 0 || absences)
                {
                    // The query covers the start date from midnight to 23:59:59 of the end date.
                    // For example, a range from day 1 to day 3 runs from day 1 00:00:00 to day 3
                    // 23:59:59.
                    var newEmployeeExtraHours = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");


                    if (newEmployeeExtraHours != null && newEmployeeExtraHours.Rows.Count > 0)
                    {
                        // Zero means no threshold. A positive minExtraHoursToExport read from the
                        // employee parameters is taken off every extra-hour quantity before
                        // export.
                        var minExtraHoursToExport = 0;

                        try
                        {
                            var newEmployeeParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            //get Parameters
                            if (newEmployeeParameters != null && newEmployeeParameters.Rows.Count > 0)
                            {
                                for (var k = 0; k < newEmployeeParameters.Rows.Count; k++)
                                {
                                    if (newEmployeeParameters.Rows[k]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minExtraHoursToExport = Convert.ToInt32(newEmployeeParameters.Rows[k]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            time.track.utils.Shared.Log.Error("", ex);
                        }


                        for (var k = 0; k < newEmployeeExtraHours.Rows.Count; k++)
                        {
                            // The HR number, trimmed, is used when it is not blank. Otherwise the
                            // internal number column is used. Absence rows and night-work rows
                            // follow the same rule.
                            var newNumber = newEmployeeExtraHours.Rows[k]["rhEmployeeNumber"].ToString().Trim();
                            if (newEmployeeExtraHours.Rows[k]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                newNumber = newEmployeeExtraHours.Rows[k]["number"].ToString();
                            }
                            var newQuantity = newEmployeeExtraHours.Rows[k]["quantity"].ToString();
                            // With a threshold, quantities below it are skipped, a quantity equal
                            // to it leaves 0 and is skipped too, and larger ones keep only the
                            // excess, formatted with two decimals in the current culture. For
                            // example, a minimum of 2 and a quantity of 3.5 give 1.50. If this
                            // block throws, the error is logged and the row is still added with
                            // the unchanged quantity.
                            if (minExtraHoursToExport > 0)
                            {
                                try
                                {
                                    var newExtraHourQuantity = SharedUtils.GetDouble(newEmployeeExtraHours.Rows[k]["quantity"], 0);
                                    if (minExtraHoursToExport > newExtraHourQuantity)
                                    {
                                        continue;
                                    }
                                    var totQuantity = newExtraHourQuantity - minExtraHoursToExport;
                                    if (totQuantity > 0)
                                    {
                                        newQuantity = string.Format("{0:0.00}", totQuantity);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    time.track.utils.Shared.Log.Error("", ex);
                                }
                            }

                            // A blank row is appended and then filled through the last index.
                            // Horas is always "H" for every row type.
                            _finalresult15.Rows.Add();
                            _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Numero"] = newNumber;
                            _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Funcionario"] = newEmployeeExtraHours.Rows[k]["emplName"];
                            _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Data"] = newEmployeeExtraHours.Rows[k]["date"];
                            _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Codigo"] = newEmployeeExtraHours.Rows[k]["code"];
                            _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Duracao"] = newQuantity;
                            _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Horas"] = "H";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Primavera Soft", ex);
            }
            //END EXTRAHOURS

            //ABSENCES
            try
            {
                // Runs for type "2" or All. The true argument is passed through to the data
                // method.
                if (((object)ASPxRadioButtonList1.Value).ToString().CompareTo("2") == 0 || absences)
                {
                    //Gets the absences above 0.2 hours
                    var newEmployeeAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (newEmployeeAbsences != null && newEmployeeAbsences.Rows.Count > 0)
                    {
                        if (newEmployeeAbsences != null && newEmployeeAbsences.Rows.Count > 0)
                        {
                            for (var k = 0; k < newEmployeeAbsences.Rows.Count; k++)
                            {
                                // The duration is built from the hours and minutes columns and
                                // kept only above 0.2 hours (12 minutes). When there are more than
                                // 10 minutes, one hour is added, and only the Hours part is
                                // exported. For example, 3h15 becomes 4h15 and exports 4, 3h10
                                // exports 3, 0h11 is skipped, and 0h13 becomes 1h13 and exports 1.
                                var newDurationTime = new TimeSpan(Convert.ToInt32(newEmployeeAbsences.Rows[k]["hours"]), Convert.ToInt32(newEmployeeAbsences.Rows[k]["minutes"]), 0);
                                if (newDurationTime.TotalHours > 0.2)
                                {
                                    if (newDurationTime.Minutes > 10)//Arredondar a hora caso existam mais que 10 minutos
                                    {
                                        newDurationTime = newDurationTime.Add(new TimeSpan(1, 0, 0));
                                    }

                                    var newNumber = newEmployeeAbsences.Rows[k]["rhEmployeeNumber"].ToString().Trim();
                                    if (newEmployeeAbsences.Rows[k]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                    {
                                        newNumber = newEmployeeAbsences.Rows[k]["number"].ToString();
                                    }

                                    _finalresult15.Rows.Add();
                                    _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Numero"] = newNumber;
                                    _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Funcionario"] = newEmployeeAbsences.Rows[k]["emplName"];
                                    // Absence rows take their date from startDate and their code
                                    // from codeReason, not from the date and code columns used for
                                    // extra hours.
                                    _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Data"] = newEmployeeAbsences.Rows[k]["startDate"];
                                    _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Codigo"] = newEmployeeAbsences.Rows[k]["codeReason"];
                                    _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Duracao"] = newDurationTime.Hours;
                                    _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Horas"] = "H";
                                }
                            }
                        }
                    }
                    newEmployeeAbsences = null;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            }
            //END ABSENCES

            //NIGHT SHIFT
            try
            {
                // Runs for type "3" or All. For each day k, the movement window is the calendar
                // day unless the employee has a schedule for k. In that case it starts at the
                // schedule's hourToChangeDay on k, moves back one day when startPreviousDay is
                // set, and lasts 24 hours minus one second.
                if ((((object)ASPxRadioButtonList1.Value).ToString().CompareTo("3") == 0) || absences)
                {
                    // One pass per day, starting at the start date. The end date is included, and
                    // both dates come from the date editors.
                    for (var k = ASPxDateEdit1.Date; k.Date <= ASPxDateEdit2.Date.Date; k = k.AddDays(1))
                    {
                        var newcalculateStartThisDay = new DateTime(k.Year, k.Month, k.Day, 0, 0, 0);

                        var newStartDateMovements = new DateTime(k.Year, k.Month, k.Day, 0, 0, 0);
                        var newEndDateMovements = new DateTime(k.Year, k.Month, k.Day, 23, 59, 59);
                        var previousDay = false;

                        DataTable newEmployeeSchedule;
                        bool newIsDiffSchedulePeriods, newHasScheduleAssociated;

                        if (TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, k, out newEmployeeSchedule, out newIsDiffSchedulePeriods, out newHasScheduleAssociated))
                        {
                            try
                            {
                                // If hourToChangeDay cannot be read, the value stays at midnight
                                // of k, so the window starts at 00:00.
                                newcalculateStartThisDay = Convert.ToDateTime(newEmployeeSchedule.Rows[0]["hourToChangeDay"]);
                            }
                            catch (Exception ex)
                            {
                                time.track.utils.Shared.Log.Error("Error: hourToChangeDay not defined. Use default (00:00)", ex);
                            }
                            //Startp preivous day
                            try
                            {
                                previousDay = Convert.ToBoolean(newEmployeeSchedule.Rows[0]["startPreviousDay"]);
                            }
                            catch (Exception ex)
                            {
                                previousDay = false;
                                time.track.utils.Shared.Log.Error("Error: startPreviousDay not defined. Use default false", ex);
                            }

                            // Example: with hourToChangeDay 06:00 on day D, the window is D
                            // 06:00:00 to D+1 05:59:59. With startPreviousDay, it is D-1 06:00:00
                            // to D 05:59:59.
                            newStartDateMovements = new DateTime(k.Year, k.Month, k.Day, 0, 0, 0).AddHours(newcalculateStartThisDay.Hour).AddMinutes(newcalculateStartThisDay.Minute);
                            if (previousDay)//In this case we subtract one day
                            {
                                newStartDateMovements = newStartDateMovements.AddDays(-1);
                            }
                            newEndDateMovements = newStartDateMovements.AddDays(1).AddSeconds(-1);
                        }

                        //Hours
                        var newStartShiftDay = new DateTime(k.Year, k.Month, k.Day, newInitHourNightShift.Hour, newInitHourNightShift.Minute, newInitHourNightShift.Second);//hora de inicio da noite
                        // The night interval starts on day k at the start time and ends at the end
                        // time on day k+1. For example, 22:00 and 07:00 on day D give D 22:00 to
                        // D+1 07:00. With previousDay, both move back one day.
                        var newEndShiftDay = new DateTime(k.Year, k.Month, k.Day, newEndHourNightShift.Hour, newEndHourNightShift.Minute, newEndHourNightShift.Second).AddDays(1);//horade inicio da noite mais 1 dia
                        if (previousDay)//If the shiyt starts at previous day change it to previopus day
                        {
                            newStartShiftDay = newStartShiftDay.AddDays(-1);
                            newEndShiftDay = newEndShiftDay.AddDays(-1);//this means that we jump one day, so now we are on the day that matters most for the calculation
                        }

                        // The last entry time starts at DateTime.MinValue. An exit with no earlier
                        // entry in the window is therefore treated like an entry before the night
                        // start.
                        DateTime lastTimeEmployWorks = new DateTime();
                        var newMovements = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, newStartDateMovements, newEndDateMovements, false);
                        //Adding Night Hours

                        var totalTimeWorked = new TimeSpan(0, 0, 0);
                        var fHMinCalculated = false;
                        if (newMovements != null)
                        {
                            // Movements are read in order. Entry types record the entry time, and
                            // each exit type adds the overlap of the span from that last entry to
                            // the exit with the night interval. With a night of 22:00 to 07:00,
                            // entry 20:00 and exit 08:00 add 9h, entry 23:00 and exit 08:00 add
                            // 8h, entry 20:00 and exit 02:00 add 4h, and entry 23:00 and exit
                            // 02:00 add 3h. An exit at or before 22:00 adds nothing in this part.
                            for (var movs = 0; movs < newMovements.Rows.Count; movs++)
                            {
                                var newMoveType = newMovements.Rows[movs]["movimentType"].ToString();
                                var newDate = Convert.ToDateTime(newMovements.Rows[movs]["date"]);

                                if (newMoveType == Oids.oidMovimentsTypeEntryWork || newMoveType == Oids.oidMovimentsTypeEntryAfterBreak || newMoveType == Oids.oidMovimentsTypeEntryExtraHours)
                                {
                                    lastTimeEmployWorks = newDate;

                                    // The night end moved back one day is the morning end of the
                                    // night that finishes on day k, for example 07:00 on k. An
                                    // entry before that time marks the interval as one that may
                                    // hold early-morning night hours.
                                    var lastShiftDayFHMinStay = newEndShiftDay.AddDays(-1);
                                    if (newDate < lastShiftDayFHMinStay)//Descobrir ultima hora que está no trabalho se é anterior a 23h/ultima hora de inicio da noite menos um dia
                                    {
                                        fHMinCalculated = true;
                                    }
                                }
                                else if (newMoveType == Oids.oidMovimentsTypeExitWork || newMoveType == Oids.oidMovimentsTypeExitForBreak || newMoveType == Oids.oidMovimentsTypeExitExtraHours)
                                {
                                    if (newDate > newStartShiftDay)//maior que o inicio da noite
                                    {
                                        if (newDate > newEndShiftDay)//superior ao fim da noite
                                        {
                                            if (lastTimeEmployWorks < newEndShiftDay)//esteve no trabalho antes do fim da noite
                                            {
                                                if (lastTimeEmployWorks < newStartShiftDay) //a hora de início é anterior à hora de inicio da noite
                                                {
                                                    totalTimeWorked = totalTimeWorked + (newEndShiftDay - newStartShiftDay);
                                                    fHMinCalculated = false;
                                                }
                                                else//a ultima hora está depois do inicio da noite
                                                {
                                                    totalTimeWorked = totalTimeWorked + (newEndShiftDay - lastTimeEmployWorks);
                                                    fHMinCalculated = false;
                                                }
                                            }
                                        }
                                        else //superior ao inicio da noite e inferior ao fim
                                        {
                                            if (lastTimeEmployWorks < newStartShiftDay)
                                            {
                                                totalTimeWorked = totalTimeWorked + (newDate - newStartShiftDay);
                                                fHMinCalculated = false;
                                            }
                                            else
                                            {
                                                totalTimeWorked = totalTimeWorked + (newDate - lastTimeEmployWorks);
                                                fHMinCalculated = false;
                                            }
                                        }
                                    }
                                    // Reached only when neither night branch above cleared the
                                    // flag. It adds time from the start to the night end of day k,
                                    // or to the closing time when the interval closed earlier.
                                    if (fHMinCalculated)
                                    {
                                        // Example: with a morning end of 07:00, entry 03:00 and
                                        // exit 09:00 add 4h, because the end is capped at 07:00.
                                        // Entry 04:00 and exit 06:00 add 2h. An entry at or after
                                        // the capped end adds nothing.
                                        var lastShiftDayFHMinStay = newEndShiftDay.AddDays(-1);
                                        var fHMinStayEnd = newDate < lastShiftDayFHMinStay ? newDate : lastShiftDayFHMinStay;
                                        if (lastTimeEmployWorks < fHMinStayEnd) //a última hora no trabalho é antes da hora de inicio da noite menos um dia
                                        {
                                            totalTimeWorked += fHMinStayEnd - lastTimeEmployWorks;
                                        }
                                        fHMinCalculated = false;
                                    }
                                }
                            }
                        }
                        //round time span
                        if (totalTimeWorked.Minutes > 55)
                        {
                            totalTimeWorked = totalTimeWorked.Add(new TimeSpan(1, 0, 0));
                        }

                        // Because only the hour part is checked, a day total under one hour, such
                        // as 0h50, adds no row.
                        if (totalTimeWorked.Hours > 0)//if the employee did not complite a day this counts for nothing
                        {
                            // The employee row is read again for each day that has night hours, to
                            // get the number and name.
                            var newEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);
                            if (newEmployee != null && newEmployee.Rows.Count > 0)
                            {
                                var newEmployeeNumber = newEmployee.Rows[0]["rhEmployeeNumber"].ToString().Trim();
                                if (newEmployee.Rows[0]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    newEmployeeNumber = newEmployee.Rows[0]["number"].ToString();
                                }

                                _finalresult15.Rows.Add();
                                _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Numero"] = newEmployeeNumber;
                                _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Funcionario"] = newEmployee.Rows[0]["name"];
                                // The day is stored as k.ToString() in the current culture.
                                // DateBuilder later parses this text back. The code is always
                                // "TS05".
                                _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Data"] = k.ToString();
                                _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Codigo"] = "TS05";
                                var newTotalHourWorked = totalTimeWorked.Hours;
                                _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Duracao"] = newTotalHourWorked.ToString().Replace('.', ',');
                                _finalresult15.Rows[_finalresult15.Rows.Count - 1]["Horas"] = "H";
                            }
                        }
                    }//fim FOR
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding nightHours Dynamics", ex);
            }
        }

        /// <summary>
        /// Refuses to build a file when the table has no rows. Otherwise the file is built from
        /// whatever the last consult left in _finalresult15.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult15.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        /// <summary>
        /// Writes one line per table row to a new text file under Downloads, then opens it in a new
        /// browser window and reports the result. Errors are logged and shown as an alert instead
        /// of being thrown.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                var newPT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Dynamics Nav");
                var newEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Dynamics Nav");
                var newFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Dynamics Nav");
                var newES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Dynamics Nav");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, newPT, newEN, newFR, newES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                // The name is "Dynamics", the current time to the minute, "_", a random
                // 32-character hex token and ".txt". The token gives files created in the same
                // minute different names. Type 1 adds the ExtraHrs text with spaces removed as a
                // prefix, type 2 adds the Absences text, and types 0 and 3 add no prefix.
                var StrlocalFilename = "Dynamics" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + NewFileToken() + ".txt";

                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1:
                        StrlocalFilename = Resx.ExtraHrs.Replace(" ", "") + StrlocalFilename;
                        break;
                    case 2:
                        StrlocalFilename = Resx.Absences + StrlocalFilename;
                        break;
                    default:
                        break;
                }
                // Builds the Downloads folder path under the application root, adding a backslash
                // to the root when it lacks one.
                string newPath = Server.MapPath("~");
                if (!newPath.EndsWith("\\"))
                {
                    newPath += "\\";
                }
                string strlocal = newPath + "Downloads\\";

                // CreateDirectory does nothing when the folder already exists. If it fails, the
                // error is logged, and the following CreateText failure reaches the outer catch.
                try
                {
                    // Create the directory it does not exist. 
                    Directory.CreateDirectory(strlocal);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }
                // CreateText creates the file, or overwrites one with the same name, and returns a
                // writer that is closed after the inner try.
                var arqLocal = File.CreateText(strlocal + StrlocalFilename);
                try
                {
                    var employeeLine = "";

                    // On this postback Page_Load set the grid's data source to _finalresult15, so
                    // Duracao at index k is read from the same row as the other fields.
                    var newGridConfig = (DataTable)ASPxGridView1.DataSource;
                    // Each line is number;code;date;quantity;H. For example, number "42", code
                    // "TS05", a date on day 5 of month 3 and a quantity of 4 give
                    // "00042;TS05;0503" followed by the year, then ";4;H".
                    for (var k = 0; k < _finalresult15.Rows.Count; k++)
                    {
                        // Código
                        var newNumber = _finalresult15.Rows[k]["Numero"].ToString();
                        // Left-pads the number with zeros to five characters, so "42" becomes
                        // "00042". Longer numbers are kept as they are.
                        while (newNumber.Length < 5)
                        {
                            newNumber = "0" + newNumber;
                        }
                        employeeLine = newNumber;

                        employeeLine += ";";
                        //CodigoTempo
                        var newCode = _finalresult15.Rows[k]["Codigo"].ToString();
                        employeeLine = employeeLine + newCode + ";";
                        //Data Inicio
                        var newDate = _finalresult15.Rows[k]["Data"].ToString();
                        employeeLine = employeeLine + DateBuilder(newDate) + ";";

                        var newQuantity = newGridConfig.Rows[k]["Duracao"].ToString();
                        // After FormatQuantity, any ".00" or ",00" is removed and the remaining
                        // commas become dots. For example, "4,00" becomes "4" and "1,50" becomes
                        // "1.50".
                        newQuantity = Utils.FormatQuantity(newQuantity);
                        newQuantity = newQuantity.Replace(".00", "");
                        newQuantity = newQuantity.Replace(",00", "");
                        employeeLine = employeeLine + newQuantity.Replace(",", ".") + ";";

                        employeeLine += _finalresult15.Rows[k]["Horas"];

                        arqLocal.WriteLine(employeeLine);
                        employeeLine = string.Empty;
                    }
                    // The browser opens the file from PortalUrl plus Downloads and the file name.
                    // The success alert is shown whenever writing did not throw.
                    var file = new FileInfo(strlocal + StrlocalFilename);
                    if (file.Exists)
                    {
                        var fileURL = TimeTrackLogic.PortalUrl + "Downloads/" + file.Name;
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + fileURL + "','_blank');", true);
                    }
                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
                    if (newGridConfig != null)
                    {
                        newGridConfig.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }

                // The inner catch handles every exception from writing, so the writer is closed
                // after both success and failure there.
                if (arqLocal != null)
                {
                    arqLocal.Close();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }

        /// <summary>
        /// Fills 16 bytes from the cryptographic random generator and turns them into 32 lowercase
        /// hex characters, with BitConverter's dashes removed.
        /// </summary>
        private static string NewFileToken()
        {
            var bytes = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        private string DateBuilder(string Date)
        {
            // Calling ToString with a format provider on a string returns the same string, so the
            // text is parsed by Convert.ToDateTime in the current culture. It must read back what
            // was stored in Data, such as k.ToString() for night rows.
            var newDate = Convert.ToDateTime(Date.ToString(CultureInfo.InvariantCulture));

            var newDay = newDate.Day.ToString();
            if (String.Empty == newDay)
            {
                newDay = "  ";
            }
            // Day and month are padded to two digits and the year is appended unpadded, giving
            // ddMMyyyy. For example, day 5 of month 3 gives "0503" followed by the year.
            if (1 == newDay.Length)
            {
                newDay = "0" + newDate.Day;
            }

            var newMonth = newDate.Month.ToString();
            if (String.Empty == newMonth)
            {
                newMonth = "  ";
            }
            if (1 == newMonth.Length)
            {
                newMonth = "0" + newDate.Month;
            }
            var newYear = newDate.Year.ToString();
            if (String.Empty == newYear)
            {
                newYear = "  ";
            }

            return newDay + newMonth + newYear;
        }

        #endregion DynamicsNav
    }
}
