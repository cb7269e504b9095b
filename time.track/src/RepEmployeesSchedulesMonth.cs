/*
 * Builds a month grid of schedules for the employees checked in a tree, with one row per employee
 * and one column per day of the chosen month. The tree handlers keep parent and child check boxes
 * in step. Closing the popup, or starting a refresh, walks the tree into the selected-employee
 * list. RefreshResults marks each day as vacation, absence or holiday, in that order of priority,
 * and stores text and colours for it. It then appends the day's schedule abbreviation and collects
 * legends of the schedules and absence reasons it meets. The grid paints each day from the colour
 * columns stored beside it. The same tables feed the report preview and the report designer.
 * setFormMainReference must run before any button is used, because every action goes through the
 * main form.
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
    public partial class RepEmployeesSchedulesMonth : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host form that supplies the logic layer, the employee list, the database, message boxes
        /// and the cursor. It stays null until setFormMainReference runs.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Grid data source, rebuilt on every refresh that has a selection: one row per selected
        /// employee found in the main list. The report buttons read it as it stood after the last
        /// refresh.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Legend of the schedules met in the last refresh: one row per distinct schedule name,
        /// with its colours and its entry and exit times formatted as HH:mm.
        /// </summary>
        private DataTable schedulesDetails;
        private DataTable dtReasonsDetails;
        /// <summary>
        /// Ids of checked nodes whose type column is "d". The list is cleared and refilled each
        /// time popupContainerEdit1_Closed runs.
        /// </summary>
        readonly ArrayList selectedDepartments;
        /// <summary>
        /// Ids of checked nodes whose type column is "e", each held once. RefreshResults builds one
        /// grid row per id here that the main employee list knows.
        /// </summary>
        readonly ArrayList selectedEmployees;
        /// <summary>
        /// True only while setFormMainReference fills the tree. While it is set, treeList1_MouseUp
        /// returns at once and leaves the loaded check states untouched.
        /// </summary>
        private bool isAction = false;
        /// <summary>
        /// Designer controller, replaced by a new one on every designer click.
        /// </summary>
        XRDesignMdiController mdiController;

        public RepEmployeesSchedulesMonth()
        {
            // Must run first, because the calls after it set captions, items and handlers on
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
            layoutControlItem5.Text = Resx.Month;
            layoutControlItem7.Text = Resx.Employees;
            simpleButtonRefresh.Text = Resx.Refresh;
            simpleButtonGenerateReport.Text = Resx.GenerateReport;
            simpleButtonCancel.Text = Resx.Close;
            checkEditShowAbsences.Text = Resx.Absences;
            checkEditShowHolidays.Text = Resx.Holidays;
            checkEditShowVacations.Text = Resx.Vacations;
            // All three markers start switched on, so the first refresh shows vacations, absences
            // and holidays until the user clears a box.
            checkEditShowAbsences.Checked = checkEditShowHolidays.Checked = checkEditShowVacations.Checked = true;
            gridColumnNumber.Caption = Resx.Number;
            gridColumnName.Caption = Resx.Name;
            gridColumnIdEmployee.Visible = false;
            treeListColumnId.Visible = false;
            treeListColumnType.Visible = false;

            // Os meses do ano na língua do programa, de Janeiro a Dezembro
            comboBoxEditMonth.Properties.Items.Clear();
            // Month names follow Resx.Culture when it is set, and otherwise the current UI
            // culture.
            System.Globalization.CultureInfo culture = Resx.Culture ?? System.Globalization.CultureInfo.CurrentUICulture;
            for (int month = 1; month <= 12; month++)
                comboBoxEditMonth.Properties.Items.Add(culture.DateTimeFormat.GetMonthName(month));
            // Combo index i stands for month i + 1: the current month is preselected, and
            // SimpleButtonRefresh_Click adds the 1 back.
            comboBoxEditMonth.SelectedIndex = DateTime.Today.Month - 1;
        }

        /// <summary>
        /// Stores the host form and loads the employee tree from it. It must run before a refresh,
        /// because RefreshResults calls through main without a null check.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            isAction = true;
            // isAction is raised only for the span of the fill, so clicks handled during it cannot
            // push check states up or down the tree.
            ReportEmployeesTree.Fill(main, treeList1);
            isAction = false;
        }

        /// <summary>
        /// Wires the tree events that draw the check images and keep parent and child check boxes
        /// consistent after a key press or a click.
        /// </summary>
        void InitializeTreeListCollections()
        {
            treeList1.GetStateImage += treeList1_GetStateImage;
            treeList1.KeyUp += treeList1_KeyUp;
            treeList1.MouseUp += treeList1_MouseUp;
        }

        /// <summary>
        /// Offers the current year and the two before it, newest first, with the current year
        /// selected. SimpleButtonRefresh_Click parses the chosen text back to an int.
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
        /// Rebuilds result, both legends and the grid's day columns for the given year and month (1
        /// to 12). Each day cell gets a marker prefix and the schedule abbreviation. Its colours go
        /// into two companion columns that GridView1_RowCellStyle reads.
        /// </summary>
        void RefreshResults(int currentYear, int currentMonth)
        {
            // Rereads the tree's check states into the selection lists, so the refresh uses the
            // current checks even if the popup never closed after the last change.
            popupContainerEdit1_Closed(popupContainerEdit1, null);
            // With no employee checked, the method stops before touching result, the legends or
            // the grid, so the previous month stays on screen.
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
                // Both legends are new tables on every refresh, so they list only what this
                // month's rows contain.
                schedulesDetails = new DataTable();
                foreach (string column in new[] { "name", "abbreviation", "textColor", "color", "entry", "exit" })
                    schedulesDetails.Columns.Add(column, typeof(string));
                reasonsLegend = new DataTable();
                foreach (string column in new[] { "name", "abbreviation", "textColor", "color" })
                    reasonsLegend.Columns.Add(column, typeof(string));
                dtReasonsDetails.Rows.Clear();

                // Uma linha por funcionário, com o texto e as cores de cada dia do mês
                result = new DataTable();
                // Text columns per employee; "dep" holds only the first character of the
                // department name, or an empty string when there is none.
                foreach (string column in new[] { "idEmployee", "number", "name", "department", "dep", "profile", "dayOff" })
                    result.Columns.Add(column, typeof(string));
                // Three columns per day: a 30-day month adds gridColumnEmployeeDay1,
                // gridColumnEmployeeDay1TextColor, gridColumnEmployeeDay1BackColor and so on, 90
                // columns in all. A day's colours are found by appending a suffix to its field
                // name.
                int days = DateTime.DaysInMonth(currentYear, currentMonth);
                for (int day = 1; day <= days; day++)
                {
                    result.Columns.Add("gridColumnEmployeeDay" + day, typeof(string));
                    result.Columns.Add("gridColumnEmployeeDay" + day + "TextColor", typeof(string));
                    result.Columns.Add("gridColumnEmployeeDay" + day + "BackColor", typeof(string));
                }
                // weekInfo holds a Hashtable keyed by date, with 1 for vacation, 2 for absence and
                // 0 for holiday; days with no mark are absent. vacations counts vacation days, and
                // a half day counts as one.
                result.Columns.Add("weekInfo", typeof(object));
                result.Columns.Add("vacations", typeof(int));

                DataTable employees = main.getEmployees();
                Vacations v = new Vacations(logic);
                Absences a = new Absences(logic);
                foreach (string idEmployee in selectedEmployees)
                {
                    // The id is placed inside a DataTable filter literal. An id with no matching
                    // row is skipped, so the grid can hold fewer rows than the selection.
                    DataRow[] found = employees.Select(string.Format("idEmployees = '{0}'", idEmployee));
                    if (found.Length == 0)
                        continue;
                    DataRow employee = found[0];
                    DataRow row = result.NewRow();
                    row["idEmployee"] = idEmployee;
                    row["number"] = employee["number"].ToString();
                    row["name"] = employee["name"].ToString();
                    row["department"] = employee["department"].ToString();
                    row["dep"] = employee["department"].ToString().Length > 0 ? employee["department"].ToString().Substring(0, 1) : "";
                    DateTime start = new DateTime(currentYear, currentMonth, 1);
                    // Looks up the profile in force on the 1st of the month. The column stays
                    // empty when no profile row comes back.
                    DataTable profile = main.database.getEmployeeProfileByDate(idEmployee, start);
                    if (profile != null && profile.Rows.Count > 0)
                        row["profile"] = profile.Rows[0]["name"].ToString();

                    // Vacations are fetched once for the employee and tested day by day. Absences
                    // are limited to the month, from midnight on the 1st to one second before the
                    // next month begins.
                    ArrayList vacations = v.GetVacations(idEmployee, false);
                    ArrayList absences = a.GetAbsencesArrayList(start, start.AddMonths(1).AddSeconds(-1), idEmployee, false);
                    Hashtable week = new Hashtable();
                    int dayOff = 0, vacationDays = 0;
                    // Walks the month day by day. The loop ends as soon as AddDays crosses into
                    // the next month, so 28 to 31 iterations match the columns built above.
                    for (DateTime date = start; date.Month == currentMonth; date = date.AddDays(1))
                    {
                        string cell = "gridColumnEmployeeDay" + date.Day;
                        bool approved, halfDay, justify;
                        string name, textColor, backColor, abbreviation;
                        // Only the first matching branch marks a day. A holiday that falls inside
                        // a vacation shows as vacation, and an absence on a holiday shows as
                        // absence. A cleared check box skips its test altogether.
                        if (checkEditShowVacations.Checked && v.IsOnVacationForDate(vacations, date, false, out approved, out textColor, out backColor, out halfDay))
                        {
                            // A half-day vacation is marked "F1/2- " and a full day "F- ". Both
                            // start with "F", which the schedule step below relies on.
                            row[cell] = halfDay ? "F1/2- " : "F- ";
                            row[cell + "TextColor"] = textColor;
                            row[cell + "BackColor"] = backColor;
                            week[date] = 1;
                            vacationDays++;
                            dtReasonsDetails.Rows.Add(Convert.ToInt32(employee["number"]), date, "F", Resx.Vacations);
                        }
                        else if (checkEditShowAbsences.Checked && a.IsOnAbsenceForDay(absences, date, out name, out textColor, out backColor, out abbreviation, out justify))
                        {
                            // The absence marker is "!" followed by the reason's abbreviation and
                            // "- ", or "A- " when the reason has no abbreviation.
                            row[cell] = string.IsNullOrEmpty(abbreviation) ? "A- " : "!" + abbreviation + "- ";
                            row[cell + "TextColor"] = textColor;
                            row[cell + "BackColor"] = backColor;
                            // The reason legend is keyed by abbreviation, and the first name and
                            // colours met for it are kept. Single quotes are doubled for the
                            // filter syntax, and a null abbreviation is looked up as empty.
                            if (reasonsLegend.Select("abbreviation = '" + (abbreviation ?? "").Replace("'", "''") + "'").Length == 0)
                                reasonsLegend.Rows.Add(name, abbreviation, textColor, backColor);
                            week[date] = 2;
                            // dayOff counts only the absences that IsOnAbsenceForDay reports as
                            // justified.
                            if (justify)
                                dayOff++;
                            dtReasonsDetails.Rows.Add(Convert.ToInt32(employee["number"]), date, "A", name);
                        }
                        else if (checkEditShowHolidays.Checked && logic.Core.VerifyHolidays(date, idEmployee))
                        {
                            row[cell] = "H- ";
                            row[cell + "TextColor"] = logic.Parameters.ParametersDto.HolidaysTextColor;
                            row[cell + "BackColor"] = logic.Parameters.ParametersDto.HolidaysBackColor;
                            week[date] = 0;
                            dtReasonsDetails.Rows.Add(Convert.ToInt32(employee["number"]), date, "H", Resx.Holidays);
                        }
                        else if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                        {
                            row[cell + "TextColor"] = logic.Parameters.ParametersDto.WeekendsTextColor;
                            row[cell + "BackColor"] = logic.Parameters.ParametersDto.WeekendsBackColor;
                        }

                        // O horário do dia segue o texto do dia, salvo nas férias
                        Schedules sc = new Schedules(logic, idEmployee, date);
                        // Vacation cells keep only their marker. Any other cell gets the schedule
                        // abbreviation appended: with a schedule abbreviated "M", an absence "!D-
                        // " becomes "!D- M", and an unmarked day becomes "M".
                        if (!row[cell].ToString().StartsWith("F"))
                            row[cell] = row[cell].ToString() + sc.SchedulesDto.Abbreviation;
                        // The schedule legend gets one row per distinct name, and a schedule named
                        // "Sem horário" never enters it.
                        if (sc.SchedulesDto.Name != "Sem horário" && schedulesDetails.Select("name = '" + (sc.SchedulesDto.Name ?? "").Replace("'", "''") + "'").Length == 0)
                            schedulesDetails.Rows.Add(sc.SchedulesDto.Name, sc.SchedulesDto.Abbreviation, sc.SchedulesDto.TextColor, sc.SchedulesDto.Color, sc.SchedulesDto.EntryHour.ToString("HH:mm"), sc.SchedulesDto.ExitHour.ToString("HH:mm"));
                    }
                    // The Hashtable and both counters are stored only after the whole month has
                    // been walked.
                    row["weekInfo"] = week;
                    row["dayOff"] = dayOff.ToString();
                    row["vacations"] = vacationDays;
                    result.Rows.Add(row);
                }

                // Uma coluna da grelha por dia
                for (int i = gridView1.Columns.Count - 1; i >= 0; i--)
                    if (gridView1.Columns[i].FieldName.StartsWith("gridColumnEmployeeDay"))
                        gridView1.Columns.RemoveAt(i);
                for (int day = 1; day <= days; day++)
                {
                    // One visible column per day, captioned with the day number and bound by field
                    // name to the text column. The colour columns are not added to the grid.
                    GridColumn column = new GridColumn();
                    column.FieldName = "gridColumnEmployeeDay" + day;
                    column.Caption = day.ToString();
                    column.Visible = true;
                    gridView1.Columns.Add(column);
                }
                // Binds the data only after the day columns exist, so each day column finds its
                // field in the new table.
                gridControl1.DataSource = result;
                main.currentControl = gridControl1;
            }
            finally
            {
                main.switchCursor(Cursors.Default);
            }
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
        /// target state is skipped together with its whole subtree.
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
                        //If the node is checked, let's uncheck it
                        checkNode.Nodes[i].CheckState = CheckState.Unchecked;
                        //Now let's recursively look at its children
                        CheckChildrenNode(checkNode.Nodes[i], false);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes a parent from its children. It becomes Checked only when checkState is true
        /// and every child's Checked equals it; in all other cases it becomes Unchecked, never
        /// Indeterminate. With three children, checking one while the other two are unchecked
        /// leaves the parent unchecked, and checking the last unchecked one checks it.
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
            // The same test climbs to the root with the same checkState, so a grandparent is
            // judged against its children after its child has been updated.
            if (checkNode.ParentNode != null)
                CheckParentNodes(checkNode.ParentNode, checkState);
        }

        /// <summary>
        /// Picks the state image from the node's check state: 1 for checked, 2 for indeterminate,
        /// and 0 for unchecked or anything else.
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
        /// On Space, reads the focused node's state as it stands when the key is released. It
        /// pushes that state down to the children and up through the ancestors. Other keys change
        /// nothing here.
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
        /// Any click that lands on a node, not only on its check box, pushes that node's current
        /// state down and up the tree.
        /// </summary>
        void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            if (isAction) return;
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);

            if (hitInfo.Node != null)
            {
                // A node that is not Checked, including an Indeterminate one, counts as unchecked
                // and clears its children.
                bool isChecked = hitInfo.Node.CheckState == CheckState.Checked;
                CheckChildrenNode(hitInfo.Node, isChecked);
                if (hitInfo.Node.ParentNode != null)
                    CheckParentNodes(hitInfo.Node.ParentNode, isChecked);
            }
        }

        /// <summary>
        /// Depth-first walk from one node that adds the ids of checked nodes to the two selection
        /// lists. Children are visited even when their parent is unchecked, so a checked employee
        /// under an unchecked department still counts.
        /// </summary>
        void GetSelectedEmployees(TreeListNode node)
        {
            if (node != null)
            {
                // A checked employee node joins the selection once.
                string id = node.GetValue(treeListColumnId).ToString();
                // The Contains test keeps an employee listed under two departments from producing
                // two grid rows.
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
        /// The month and year of the rows found, as the report prints them.
        /// </summary>
        string reportMonth = "";
        /// <summary>
        /// Year shown by the report, set together with reportMonth on each refresh click.
        /// </summary>
        int reportYear;

        /// <summary>
        /// The legend of the absence reasons of the rows found (name, abbreviation, colours).
        /// </summary>
        DataTable reasonsLegend;

        /// <summary>
        /// Does nothing, and shows no message, when the year text is not an integer or no month is
        /// selected.
        /// </summary>
        void SimpleButtonRefresh_Click(object sender, EventArgs e)
        {
            int _currentYear;
            bool success = int.TryParse(comboBoxEditYear.Text, out _currentYear);

            if (success && comboBoxEditMonth.SelectedIndex >= 0)
            {
                // The report finds the month by its name in the parameters' Months list.
                reportMonth = main.logicLayer.Parameters.Months[comboBoxEditMonth.SelectedIndex].ToString();
                // reportMonth and reportYear change before RefreshResults runs, so they change
                // even when the refresh then stops for lack of a selection.
                reportYear = _currentYear;
                RefreshResults(_currentYear, comboBoxEditMonth.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// Needs rows from an earlier refresh. It hands the grid table, both legends, and the month
        /// and year to the monthly report and shows its preview.
        /// </summary>
        void SimpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            EmployeesMonthlySchedulesXtraReport report = new EmployeesMonthlySchedulesXtraReport(main.logicLayer);
            report.addData(schedulesDetails, result, reasonsLegend, reportMonth, reportYear, Parametro.appParameters.BrandConfig);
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
        /// Clears both selection lists and rebuilds them from the root nodes down. It then shows
        /// the checked employees' names in the edit box, joined with ", ". The event arguments are
        /// never read, which is why RefreshResults can pass null.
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

        void ExportExcelEmployees()
        {
            // A grelha do mês numa folha Excel, na pasta dos relatórios do programa
            if (result == null || result.Rows.Count == 0)
                return;
            using (XLWorkbook workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.Worksheets.Add(reportMonth + " " + reportYear);
                int c = 1;
                foreach (GridColumn column in gridView1.Columns)
                    if (column.Visible)
                        sheet.Cell(1, c++).Value = column.Caption;
                for (int r = 0; r < result.Rows.Count; r++)
                {
                    c = 1;
                    foreach (GridColumn column in gridView1.Columns)
                        if (column.Visible)
                            sheet.Cell(r + 2, c++).Value = result.Rows[r][column.FieldName].ToString();
                }
                workbook.SaveAs(System.IO.Path.Combine(main.clReportFolder, "EmployeesSchedulesMonth.xlsx"));
            }
        }

        /// <summary>
        /// Opens the monthly report in the designer, filled with data only when a refresh produced
        /// rows. Each click creates a new controller, and its DesignPanelLoaded handler attaches
        /// the save handler to the panel.
        /// </summary>
        void Bt_designerReport_Click(object sender, EventArgs e)
        {
            EmployeesMonthlySchedulesXtraReport report = new EmployeesMonthlySchedulesXtraReport(main.logicLayer);
            if (result != null && result.Rows.Count > 0)
                report.addData(schedulesDetails, result, reasonsLegend, reportMonth, reportYear, Parametro.appParameters.BrandConfig);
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
            /// Writes the report layout to the user's local application data folder, named after
            /// the report class plus ".repx", for example EmployeesMonthlySchedulesXtraReport.repx.
            /// It then marks the panel saved.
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
        /// Colours each day cell from the companion columns of the same row: the cell
        /// gridColumnEmployeeDay5 reads gridColumnEmployeeDay5BackColor and
        /// gridColumnEmployeeDay5TextColor. The values are parsed with ColorTranslator.FromHtml,
        /// and an empty value keeps the default appearance.
        /// </summary>
        void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // As cores de cada dia estão nas colunas TextColor/BackColor do dia
            if (e.Column == null || !e.Column.FieldName.StartsWith("gridColumnEmployeeDay") || result == null || e.RowHandle < 0 || e.RowHandle >= result.Rows.Count)
                return;
            string back = result.Rows[e.RowHandle][e.Column.FieldName + "BackColor"].ToString();
            string text = result.Rows[e.RowHandle][e.Column.FieldName + "TextColor"].ToString();
            if (back != "")
                e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml(back);
            if (text != "")
                e.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml(text);
        }

            #region Overrides

            /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Drops the reference to the main form and empties the selection lists. The tree is
            // disposed only when disposing is true.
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
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMonth;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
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
        private DevExpress.XtraEditors.CheckEdit checkEditShowAbsences;
        private DevExpress.XtraEditors.CheckEdit checkEditShowHolidays;
        private DevExpress.XtraEditors.CheckEdit checkEditShowVacations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

        #endregion
    }
}
