/*
 * Builds a year grid of schedules: each selected employee gets twelve rows, one per month, laid
 * out over 37 weekday columns. The columns start on the weekday of the first day of the year, so
 * every month's days line up under the same weekday headings. The tree handlers keep check boxes
 * in step, and closing the popup or refreshing turns the checks into the employee list.
 * RefreshResults pads each month row with "\" before its 1st and after its last day, and marks
 * days as vacation, absence or holiday in that order. It appends the day's schedule abbreviation
 * and gathers the schedule and absence-reason legends. The grid paints padding, vacation and
 * holiday cells, and the same tables feed the report preview and designer. setFormMainReference
 * must run before any button.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ClosedXML.Excel;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraScheduler;
using time.track.logic;
using time.track.logic.Resources.Localization;
namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class RepEmployeesSchedulesYear : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host form that supplies the logic layer, the employee list, parameters, message boxes
        /// and the cursor. It stays null until setFormMainReference runs.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Grid data source: twelve rows per selected employee found, rebuilt on every refresh that
        /// has a selection.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Legend of the schedules met in the last refresh, one row per distinct name, with its
        /// colours and its entry and exit times formatted as HH:mm.
        /// </summary>
        private DataTable schedulesDetails;
        private DataTable dtReasonsDetails;
        /// <summary>
        /// Weekday number (Sunday = 1 to Saturday = 7) of the year's first day. Week column groups
        /// start on this weekday.
        /// </summary>
        int firstDayWeek;
        /// <summary>
        /// Weekday number of the 37th, last column. It tells the trailing padding where to stop.
        /// </summary>
        int lastDayWeek;
        /// <summary>
        /// Number of week groups in the column layout. The 37 columns make five full weeks plus two
        /// days of a sixth, so it is 6.
        /// </summary>
        int lastWeekCount;
        /// <summary>
        /// Ids of checked nodes whose type column is "d", refilled each time
        /// popupContainerEdit1_Closed runs.
        /// </summary>
        readonly ArrayList selectedDepartments;
        /// <summary>
        /// Ids of checked nodes whose type column is "e", each held once. Each id found in the main
        /// employee list yields twelve grid rows.
        /// </summary>
        readonly ArrayList selectedEmployees;
        /// <summary>
        /// True only while setFormMainReference fills the tree, so treeList1_MouseUp leaves the
        /// loaded check states alone.
        /// </summary>
        private bool isAction = false;
        XRDesignMdiController mdiController;

        public RepEmployeesSchedulesYear()
        {
            // Must run first, because the calls after it set captions, handlers and items on
            // controls that the designer code creates.
            InitializeComponent();
            InitializeLanguageResource();
            InitializeTreeListCollections();
            AddYearsToComboBox();
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();
            result = new DataTable();
            schedulesDetails = new DataTable();
            dtReasonsDetails = new DataTable();
            dtReasonsDetails.Columns.Add("idEmployee", typeof(int));
            dtReasonsDetails.Columns.Add("date", typeof(DateTime));
            dtReasonsDetails.Columns.Add("type", typeof(string));
            dtReasonsDetails.Columns.Add("reason", typeof(string));
        }

        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.ReportMonthlyScale;
            layoutControlItem6.Text = Resx.Year;
            layoutControlItem7.Text = Resx.Employees;
            simpleButtonRefresh.Text = Resx.Refresh;
            simpleButtonGenerateReport.Text = Resx.GenerateReport;
            simpleButtonCancel.Text = Resx.Close;
            checkEditShowAbsences.Text = Resx.Absences;
            checkEditShowHolidays.Text = Resx.Holidays;
            checkEditShowVacations.Text = Resx.Vacations;
            // All three markers start switched on, so the first refresh shows vacations, absences
            // and holidays.
            checkEditShowAbsences.Checked = checkEditShowHolidays.Checked = checkEditShowVacations.Checked = true;
            gridColumnNumber.Caption = Resx.Number;
            gridColumnName.Caption = Resx.Name;
            gridColumnMonth.Caption = Resx.Month;
            gridColumnIdEmployee.Visible = false;
            treeListColumnId.Visible = false;
            treeListColumnType.Visible = false;
        }

        /// <summary>
        /// Stores the host form and loads the employee tree from it. It must run before a refresh,
        /// because RefreshResults calls through main without a null check.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            isAction = true;
            ReportEmployeesTree.Fill(main, treeList1);
            isAction = false;
        }

        void InitializeTreeListCollections()
        {
            treeList1.GetStateImage += treeList1_GetStateImage;
            treeList1.KeyUp += treeList1_KeyUp;
            treeList1.MouseUp += treeList1_MouseUp;
        }

        /// <summary>
        /// Offers the current year and the two before it, newest first, with the current year
        /// selected.
        /// </summary>
        void AddYearsToComboBox()
        {
            DateTime today = DateTime.Today;
            comboBoxEditYear.Properties.Items.Clear();

            comboBoxEditYear.Properties.Items.Add(today.Year.ToString());
            comboBoxEditYear.Properties.Items.Add((today.Year - 1).ToString());
            comboBoxEditYear.Properties.Items.Add((today.Year - 2).ToString());

            comboBoxEditYear.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds result, both legends and the grid's weekday columns for one year. A day's cell
        /// is found from its weekday and its week number within the month's row, and the padding
        /// cells hold "\".
        /// </summary>
        void RefreshResults(int currentYear)
        {
            // Rereads the tree's check states, so the refresh uses the current checks even if the
            // popup never closed.
            popupContainerEdit1_Closed(popupContainerEdit1, null);
            // With no employee checked, the previous grid and legends stay as they were.
            if (selectedEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }

            // The finally block restores the default cursor even when a lookup or a conversion
            // below throws.
            main.switchCursor(Cursors.WaitCursor);
            try
            {
                Logic logic = main.logicLayer;
                // Indexed by GetDayOfWeekNumber, so Sunday is 1 and Saturday is 7. Every index
                // used below lies in 1 to 7, so slot 0 is never read.
                string[] weekDays = { "", Resx.Sunday3, Resx.Monday3, Resx.Tuesday3, Resx.Wednesday3, Resx.Thursday3, Resx.Friday3, Resx.Saturday3 };
                schedulesDetails = new DataTable();
                foreach (string column in new[] { "name", "abbreviation", "textColor", "color", "entry", "exit" })
                    schedulesDetails.Columns.Add(column, typeof(string));
                reasonsLegend = new DataTable();
                foreach (string column in new[] { "name", "abbreviation", "textColor", "color" })
                    reasonsLegend.Columns.Add(column, typeof(string));
                dtReasonsDetails.Rows.Clear();

                // Uma linha por funcionário e mês: 37 colunas de dias, da semana de 1 de Janeiro
                // (domingo = 1) até à última semana que um mês pode tocar
                result = new DataTable();
                // Both id columns receive the same employee id.
                foreach (string column in new[] { "idEmployee", "idEmployees", "number", "name", "department" })
                    result.Columns.Add(column, typeof(string));
                // Worked case: if the year starts on a Wednesday (4), the columns run Wed1 to
                // Tue1, Wed2 to Tue2, and so on through Tue5, then Wed6 and Thu6.
                int dayOfWeek = GetDayOfWeekNumber(new DateTime(currentYear, 1, 1).DayOfWeek);
                firstDayWeek = dayOfWeek;
                int week = 1;
                // 37 columns cover the widest month: its 1st can fall up to six weekdays after the
                // year's first weekday, and 6 + 31 = 37.
                for (int i = 0; i < 37; i++)
                {
                    result.Columns.Add("gridColumnEmployee" + weekDays[dayOfWeek] + week, typeof(string));
                    // The week number rises after every seventh column (i = 6, 13, 20, 27, 34), so
                    // it ends at 6.
                    if (i % 7 == 6)
                        week++;
                    dayOfWeek = dayOfWeek == 7 ? 1 : dayOfWeek + 1;
                }
                // After 37 steps the counter stands two weekdays past the start. Stepping back one
                // gives the last column's weekday: Thursday (5) in the Wednesday case.
                lastDayWeek = dayOfWeek == 1 ? 7 : dayOfWeek - 1;
                lastWeekCount = week;
                result.Columns.Add("weekInfo", typeof(object));
                result.Columns.Add("month", typeof(int));
                // firstDayWeek receives, per row, the weekday number of that month's 1st, not the
                // year's.
                result.Columns.Add("firstDayWeek", typeof(int));

                DataTable employees = main.getEmployees();
                Vacations v = new Vacations(logic);
                Absences a = new Absences(logic);
                foreach (string idEmployee in selectedEmployees)
                {
                    DataRow[] found = employees.Select(string.Format("idEmployees = '{0}'", idEmployee));
                    if (found.Length == 0)
                        continue;
                    DataRow employee = found[0];
                    // Vacations are fetched once per employee and reused for all twelve months.
                    ArrayList vacations = v.GetVacations(idEmployee, false);
                    for (int month = 1; month <= 12; month++)
                    {
                        DataRow row = result.NewRow();
                        row["idEmployee"] = row["idEmployees"] = idEmployee;
                        row["number"] = employee["number"].ToString();
                        row["name"] = employee["name"].ToString();
                        row["department"] = employee["department"].ToString();
                        // Absences below are limited to this month, from midnight on the 1st to
                        // one second before the next month begins.
                        DateTime start = new DateTime(currentYear, month, 1);
                        ArrayList absences = a.GetAbsencesArrayList(start, start.AddMonths(1).AddSeconds(-1), idEmployee, false);
                        Hashtable dates = new Hashtable();

                        // As semanas começam no dia da semana de 1 de Janeiro; antes do dia 1 do
                        // mês os dias ficam marcados com "\"
                        int day = GetDayOfWeekNumber(start.DayOfWeek);
                        int weekNumber = 1;
                        // Leading padding in week 1. With columns starting on Wednesday and a
                        // month that starts on Saturday (7), the cells Wed1, Thu1 and Fri1 get
                        // "\". A month that starts on the first weekday gets none.
                        for (int d = firstDayWeek; d != day; d = d == 7 ? 1 : d + 1)
                            row["gridColumnEmployee" + weekDays[d] + weekNumber] = "\\";
                        row["firstDayWeek"] = day;
                        for (DateTime date = start; date.Month == month; date = date.AddDays(1))
                        {
                            // A new week starts each time the weekday wraps back to firstDayWeek,
                            // except on the 1st itself, which already sits in week 1.
                            if (day == firstDayWeek && date.Day != 1)
                                weekNumber++;
                            string cell = "gridColumnEmployee" + weekDays[day] + weekNumber;
                            bool approved, halfDay, justify;
                            string name, textColor, backColor, abbreviation;
                            // Only the first matching branch marks a day: vacation before absence
                            // before holiday. This view has no weekend branch, and the colours
                            // returned by the vacation and absence checks are not stored.
                            if (checkEditShowVacations.Checked && v.IsOnVacationForDate(vacations, date, false, out approved, out textColor, out backColor, out halfDay))
                            {
                                // A half-day vacation is marked "F1/2- " and a full day "F- ".
                                // Both start with "F", which the schedule step and
                                // GridView1_RowCellStyle test for.
                                row[cell] = halfDay ? "F1/2- " : "F- ";
                                dates[date] = 1;
                                dtReasonsDetails.Rows.Add(Convert.ToInt32(employee["number"]), date, "F", Resx.Vacations);
                            }
                            else if (checkEditShowAbsences.Checked && a.IsOnAbsenceForDay(absences, date, out name, out textColor, out backColor, out abbreviation, out justify))
                            {
                                // The absence marker is "!" plus the reason's abbreviation and "-
                                // ", or "A- " when there is no abbreviation.
                                row[cell] = string.IsNullOrEmpty(abbreviation) ? "A- " : "!" + abbreviation + "- ";
                                // The reason legend is keyed by abbreviation, and the first name
                                // and colours met are kept. Quotes are doubled for the filter, and
                                // a null abbreviation is looked up as empty.
                                if (reasonsLegend.Select("abbreviation = '" + (abbreviation ?? "").Replace("'", "''") + "'").Length == 0)
                                    reasonsLegend.Rows.Add(name, abbreviation, textColor, backColor);
                                dates[date] = 2;
                                dtReasonsDetails.Rows.Add(Convert.ToInt32(employee["number"]), date, "A", name);
                            }
                            else if (checkEditShowHolidays.Checked && logic.Core.VerifyHolidays(date, idEmployee))
                            {
                                row[cell] = "H- ";
                                dates[date] = 0;
                                dtReasonsDetails.Rows.Add(Convert.ToInt32(employee["number"]), date, "H", Resx.Holidays);
                            }

                            Schedules sc = new Schedules(logic, idEmployee, date);
                            // Vacation cells keep only their marker, and every other day gets the
                            // schedule abbreviation appended, weekends included.
                            if (!row[cell].ToString().StartsWith("F"))
                                row[cell] = row[cell].ToString() + sc.SchedulesDto.Abbreviation;
                            // The schedule legend gets one row per distinct name, and a schedule
                            // named "Sem horário" never enters it.
                            if (sc.SchedulesDto.Name != "Sem horário" && schedulesDetails.Select("name = '" + (sc.SchedulesDto.Name ?? "").Replace("'", "''") + "'").Length == 0)
                                schedulesDetails.Rows.Add(sc.SchedulesDto.Name, sc.SchedulesDto.Abbreviation, sc.SchedulesDto.TextColor, sc.SchedulesDto.Color, sc.SchedulesDto.EntryHour.ToString("HH:mm"), sc.SchedulesDto.ExitHour.ToString("HH:mm"));
                            // Moves to the next weekday, wrapping Saturday (7) back to Sunday (1).
                            day = day == 7 ? 1 : day + 1;
                        }

                        // Depois do último dia do mês, "\" até ao fim da última semana
                        int endWeek = lastDayWeek == 7 ? 1 : lastDayWeek + 1;
                        for (int d = day; d != endWeek || weekNumber < lastWeekCount; d = d == 7 ? 1 : d + 1)
                        {
                            if (d == firstDayWeek)
                                weekNumber++;
                            row["gridColumnEmployee" + weekDays[d] + weekNumber] = "\\";
                        }
                        // Hashtable keyed by date, with 1 for vacation, 2 for absence and 0 for
                        // holiday; unmarked days are absent.
                        row["weekInfo"] = dates;
                        row["month"] = month;
                        result.Rows.Add(row);
                    }
                }

                // Uma coluna da grelha por dia das semanas
                for (int i = gridView1.Columns.Count - 1; i >= 0; i--)
                    if (gridView1.Columns[i].FieldName.StartsWith("gridColumnEmployee"))
                        gridView1.Columns.RemoveAt(i);
                // Only the 37 weekday columns carry the prefix, so the id, name and helper columns
                // get no new grid column here.
                foreach (DataColumn dataColumn in result.Columns)
                {
                    if (!dataColumn.ColumnName.StartsWith("gridColumnEmployee"))
                        continue;
                    GridColumn column = new GridColumn();
                    column.FieldName = dataColumn.ColumnName;
                    // The caption is the first letter of the weekday abbreviation: a column named
                    // from "Mon" and week 2 is captioned "M".
                    column.Caption = dataColumn.ColumnName.Substring("gridColumnEmployee".Length, 1);
                    column.Visible = true;
                    gridView1.Columns.Add(column);
                }
                // Binds the data only after the weekday columns exist, so each one finds its field
                // in the new table.
                gridControl1.DataSource = result;
                main.currentControl = gridControl1;
            }
            finally
            {
                main.switchCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Maps the DayOfWeek value, where Sunday is 0, to the 1-to-7 numbering that weekDays and
        /// the padding loops use.
        /// </summary>
        int GetDayOfWeekNumber(DayOfWeek dayOfWeek)
        {
            // Domingo = 1 ... sábado = 7
            return (int)dayOfWeek + 1;
        }

        void UncheckChildrenNode(TreeListNode checkNode)
        {
            //1st we need to cycle through this node's children
            for (int i = 0; i < checkNode.Nodes.Count; i++)
            {
                //We only want to operate on those nodes that are checked
                if (checkNode.Nodes[i].Checked)
                {
                    //If the node is checked, let's uncheck it
                    checkNode.Nodes[i].CheckState = CheckState.Unchecked;
                    //Now let's recursively look at its children
                    UncheckChildrenNode(checkNode.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// Pushes isChecked down through every descendant of the node. A child that already has the
        /// target state is skipped together with its subtree.
        /// </summary>
        void CheckChildrenNode(TreeListNode checkNode, bool isChecked)
        {
            //1st we need to cycle through this node's children
            for (int i = 0; i < checkNode.Nodes.Count; i++)
            {
                //If the original node is checked, then all the children need to also be checked
                if (isChecked)
                {
                    //If a child is not checked (note the "!" in this if clause)
                    //Let's check it.
                    if (!(checkNode.Nodes[i].Checked))
                    {
                        checkNode.Nodes[i].CheckState = CheckState.Checked;
                        //Now let's recursively look at it's children
                        CheckChildrenNode(checkNode.Nodes[i], true);
                    }
                }
                else
                {
                    //Same thing here, except this time we only want to operate on those nodes that are checked
                    if (checkNode.Nodes[i].Checked)
                    {
                        checkNode.Nodes[i].CheckState = CheckState.Unchecked;
                        //Now let's recursively look at its children
                        CheckChildrenNode(checkNode.Nodes[i], false);
                    }
                }
            }
        }

        /// <summary>
        /// A parent becomes Checked only when checkState is true and every child's Checked equals
        /// it; otherwise it becomes Unchecked, never Indeterminate. Checking the last unchecked
        /// child of three checks the parent, and the test then climbs to the root with the same
        /// state.
        /// </summary>
        void CheckParentNodes(TreeListNode checkNode, bool checkState)
        {
            //beginning with the first child of the parent node...
            TreeListNodes childNode = checkNode.Nodes;
            for (int i = 0; i < childNode.Count; i++)
            {
                //if any child's check state does not equal the check state that is being operated on,
                //let's uncheck the parent node and exit out of the loop.
                if (childNode[i].Checked != checkState)
                {
                    checkNode.CheckState = CheckState.Unchecked;
                    break;
                }
                else
                {
                    //if the last node in the parent's child check collection has been reached
                    //go ahead and check or uncheck the parent node based on the check state currently being operated on.
                    if (i == childNode.Count - 1)
                    {
                        if (checkState)
                            checkNode.CheckState = CheckState.Checked;
                        else
                            checkNode.CheckState = CheckState.Unchecked;
                    }
                }
            }
            if (checkNode.ParentNode != null)
                CheckParentNodes(checkNode.ParentNode, checkState);
        }

        /// <summary>
        /// Picks the state image from the check state: 1 for checked, 2 for indeterminate, and 0
        /// otherwise.
        /// </summary>
        void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            switch (e.Node.CheckState)
            {
                case CheckState.Checked:
                    e.NodeImageIndex = 1;
                    break;
                case CheckState.Indeterminate:
                    e.NodeImageIndex = 2;
                    break;
                default:
                    e.NodeImageIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// On Space, reads the focused node's state as it stands when the key is released and
        /// pushes it down to the children and up through the ancestors.
        /// </summary>
        void treeList1_KeyUp(object sender, KeyEventArgs e)
        {
            if (treeList1.FocusedNode != null)
            {
                bool isChecked = treeList1.FocusedNode.CheckState == CheckState.Checked;
                if (e.KeyCode == Keys.Space)
                {
                    CheckChildrenNode(treeList1.FocusedNode, isChecked);
                    if (treeList1.FocusedNode.ParentNode != null)
                        CheckParentNodes(treeList1.FocusedNode.ParentNode, isChecked);
                }
            }
        }

        /// <summary>
        /// Any click that lands on a node, not only on its check box, propagates that node's
        /// current state. A node that is not Checked counts as unchecked.
        /// </summary>
        void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            if (isAction) return;
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);

            if (hitInfo.Node != null)
            {
                bool isChecked = hitInfo.Node.CheckState == CheckState.Checked;
                CheckChildrenNode(hitInfo.Node, isChecked);
                if (hitInfo.Node.ParentNode != null)
                    CheckParentNodes(hitInfo.Node.ParentNode, isChecked);
            }
        }

        /// <summary>
        /// Depth-first walk that adds the ids of checked nodes to the lists. Children of unchecked
        /// nodes are still visited, so a checked employee under an unchecked department still
        /// counts.
        /// </summary>
        void GetSelectedEmployees(TreeListNode node)
        {
            if (node != null)
            {
                // A checked employee node joins the selection once.
                string id = node.GetValue(treeListColumnId).ToString();
                // The Contains test keeps an employee listed under two departments from producing
                // duplicate rows.
                if (node.Checked && node.GetValue(treeListColumnType).ToString() == "e" && !selectedEmployees.Contains(id))
                    selectedEmployees.Add(id);
                else if (node.Checked && node.GetValue(treeListColumnType).ToString() == "d" && !selectedDepartments.Contains(id))
                    selectedDepartments.Add(id);
                for (int i = 0; i < node.Nodes.Count; i++)
                    GetSelectedEmployees(node.Nodes[i]);
            }
        }

        void UpdateSelectionText(string text)
        {
            popupContainerEdit1.Text = text;
        }

        /// <summary>
        /// The year of the rows found, as the report prints it.
        /// </summary>
        int reportYear;

        /// <summary>
        /// The legend of the absence reasons of the rows found (name, abbreviation, colours).
        /// </summary>
        DataTable reasonsLegend;

        /// <summary>
        /// Refreshes only when the year text parses as an integer; otherwise it does nothing and
        /// shows no message. reportYear changes even when the refresh then stops for lack of a
        /// selection.
        /// </summary>
        void SimpleButtonRefresh_Click(object sender, EventArgs e)
        {
            int _currentYear;
            bool success = int.TryParse(comboBoxEditYear.Text, out _currentYear);
            if (success)
            {
                reportYear = _currentYear;
                RefreshResults(_currentYear);
            }
        }

        /// <summary>
        /// Needs rows from an earlier refresh. It hands the grid table, both legends and the year
        /// to the yearly report and shows its preview.
        /// </summary>
        void SimpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            EmployeesYearSchedulesXtraReport report = new EmployeesYearSchedulesXtraReport(main.logicLayer);
            report.addData(schedulesDetails, result, reasonsLegend, reportYear, Parametro.appParameters.BrandConfig);
            report.ShowPreview();
        }

        /// <summary>
        /// Asks the host form to remove this control.
        /// </summary>
        void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        /// <summary>
        /// Clears both selection lists, rebuilds them from the root nodes down, and shows the
        /// checked employees' names joined with ", ". The event arguments are never read, which is
        /// why RefreshResults can pass null.
        /// </summary>
        void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            selectedDepartments.Clear();
            selectedEmployees.Clear();
            ArrayList names = new ArrayList();
            foreach (TreeListNode node in treeList1.Nodes)
                GetSelectedEmployees(node);
            // The names shown come from ReportEmployeesTree.CheckedEmployees, a walk separate from
            // the one that fills selectedEmployees.
            foreach (TreeListNode node in ReportEmployeesTree.CheckedEmployees(treeList1))
                names.Add(node.GetValue(treeListColumnName).ToString());
            UpdateSelectionText(string.Join(", ", names.ToArray()));
        }

        /// <summary>
        /// Month name for a month number from 1 to 12, in Resx.Culture when it is set and otherwise
        /// in the current UI culture.
        /// </summary>
        string GetMonthName(int month)
        {
            return (Resx.Culture ?? System.Globalization.CultureInfo.CurrentUICulture).DateTimeFormat.GetMonthName(month);
        }

        void ExportExcelEmployees()
        {
            // A grelha do ano numa folha Excel, na pasta dos relatórios do programa (uma linha por mês)
            if (result == null || result.Rows.Count == 0)
                return;
            using (XLWorkbook workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.Worksheets.Add(reportYear.ToString());
                int c = 1;
                foreach (GridColumn column in gridView1.Columns)
                    if (column.Visible)
                        sheet.Cell(1, c++).Value = column.Caption;
                for (int r = 0; r < result.Rows.Count; r++)
                {
                    c = 1;
                    foreach (GridColumn column in gridView1.Columns)
                        if (column.Visible)
                            sheet.Cell(r + 2, c++).Value = column.FieldName == "month" ? GetMonthName(Convert.ToInt32(result.Rows[r]["month"])) : result.Rows[r][column.FieldName].ToString();
                }
                workbook.SaveAs(System.IO.Path.Combine(main.clReportFolder, "EmployeesSchedulesYear.xlsx"));
            }
        }

        /// <summary>
        /// Opens the yearly report in the designer, filled with data only when a refresh produced
        /// rows. Each click creates a new controller, whose DesignPanelLoaded handler attaches the
        /// save handler.
        /// </summary>
        void Bt_designerReport_Click(object sender, EventArgs e)
        {
            EmployeesYearSchedulesXtraReport report = new EmployeesYearSchedulesXtraReport(main.logicLayer);
            if (result != null && result.Rows.Count > 0)
                report.addData(schedulesDetails, result, reasonsLegend, reportYear, Parametro.appParameters.BrandConfig);
            mdiController = new XRDesignMdiController();
            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            mdiController.OpenReport(report);
        }

        /// <summary>
        /// Designer command handler that replaces the designer's own file saving with a save to a
        /// fixed path.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;

            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }
            /// <summary>
            /// Acts only on SaveFile, which CanHandleCommand alone claims.
            /// </summary>
            public void HandleCommand(ReportCommand command, object[] args)
            {
                if (command == ReportCommand.SaveFile)
                    Save();
            }

            /// <summary>
            /// Claims only SaveFile; every other designer command goes on to the next handler.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = command != ReportCommand.SaveFile;
                return !useNextHandler;
            }

            /// <summary>
            /// Writes the layout to the user's local application data folder as the report class
            /// name plus ".repx", for example EmployeesYearSchedulesXtraReport.repx, then marks the
            /// panel saved.
            /// </summary>
            void Save()
            {
                panel.Report.SaveLayoutToXml(System.IO.Path.Combine(Application.LocalUserAppDataPath, panel.Report.GetType().Name + ".repx"));
                panel.ReportState = ReportState.Saved;
}
        }

        /// <summary>
        /// Runs for each designer panel that loads, giving each its own save handler bound to that
        /// panel.
        /// </summary>
        void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        /// <summary>
        /// Colours a weekday cell by its text. "\" padding turns light grey, text starting with "F"
        /// (including "F1/2- ") gets the vacation colour, and text starting with "H" gets the
        /// holiday colour. Absences and plain schedule cells keep the default look.
        /// </summary>
        void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Os dias fora do mês, e os de férias e feriados, com as cores dos parâmetros
            if (e.Column == null || !e.Column.FieldName.StartsWith("gridColumnEmployee") || result == null || e.RowHandle < 0 || e.RowHandle >= result.Rows.Count)
                return;
            // The row handle indexes result.Rows directly; handles outside the table were already
            // rejected above.
            string value = result.Rows[e.RowHandle][e.Column.FieldName].ToString();
            if (value == "\\")
                e.Appearance.BackColor = System.Drawing.Color.LightGray;
            else if (value.StartsWith("F"))
                e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml(main.logicLayer.Parameters.ParametersDto.VacationsBackColor);
            else if (value.StartsWith("H"))
                e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml(main.logicLayer.Parameters.ParametersDto.HolidaysBackColor);
        }

        #region Overrides

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Drops the reference to the main form and empties the selection lists. The tree is
            // disposed only on an explicit Dispose.
            if (disposing)
            {
                // Releases the host form and empties both selection lists before the designer
                // components are disposed.
                main = null;
                selectedDepartments.Clear();
                selectedEmployees.Clear();
                if (treeList1 != null)
                    treeList1.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGenerateReport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditYear;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditObs;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonth;
        private DevExpress.XtraEditors.CheckEdit checkEditShowVacations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEditShowHolidays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit checkEditShowAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        #endregion

    }
}
