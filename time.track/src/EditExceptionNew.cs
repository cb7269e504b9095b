/*
 * Lets the user review and correct one employee's time-tracking exceptions and movements over a
 * period set by two date editors. The constructor fills a check tree of departments and employees.
 * Focusing an employee node first asks about unsaved changes (checkExceptionSave), then calls
 * setData and LoadExceptions, in that order, to fill the employee fields, the suggested movements
 * and the two grids. Save writes the edited rows back, recalculates the period and reloads through
 * the same pair. setData records the employee and day in employeeIDExceptions and currentdate,
 * which Save and the close handler later use together with the saved flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;

#pragma warning disable RCS1090

namespace time.track
{
    [ToolboxItem(false)]
    public partial class EditExceptionNew : XtraUserControl
    {

        /// <summary>
        /// The tree is bound only when the load returns entries; it then allows multi-selection and
        /// starts fully expanded. The end date is set to now and the begin date to one day earlier,
        /// so the default period covers the last 24 hours.
        /// </summary>
        public EditExceptionNew()
        {
            var applyTheme = ApplyTheme.Instance;
            applyTheme.applyTheme();
            this.InitializeComponent();
            var language = Language.Instance;
            this.InitializeLanguageResource();
            employees = Employee.LoadAllEmployees();
            if (employees.Count != 0)
            {
                this.treeList1.DataSource = employees;
                this.treeList1.OptionsSelection.MultiSelect = true;
                this.treeList1.ExpandAll();
            }
            this.dateEditEndDate.DateTime = DateTime.Now;
            if (checkAccessMoviment) checkEditAccessMoviments.CheckState = CheckState.Checked;
            applyTheme.setTheme();
            this.dateEditBeginDate.DateTime = DateTime.Now.AddDays(-1.0);
        }

        /// <summary>
        /// If the dates are inverted, the end date is first moved up to the begin date. The day is
        /// then processed again only when both editors fall on currentdate and a save happened.
        /// Each date goes through ToString("d") and back, so only its date part is compared.
        /// Example: currentdate on day D, begin D 08:00, end D 18:00 and saved, so the day is
        /// reloaded and saved as a schedule day. With a begin on D-1 nothing runs.
        /// </summary>
        private void EditExceptionNew_FormClosed(object sender, ClosedEventArgs e)
        {
            if (dateEditBeginDate.DateTime > dateEditEndDate.DateTime)
            {
                dateEditEndDate.DateTime = dateEditBeginDate.DateTime;
            }
            if (
                Utils.DateTimeToDBDateStr(Convert.ToDateTime(currentdate.ToString("d"))) ==
                Utils.DateTimeToDBDateStr(Convert.ToDateTime(dateEditBeginDate.DateTime.ToString("d"))) &&
                Utils.DateTimeToDBDateStr(Convert.ToDateTime(dateEditEndDate.DateTime.ToString("d"))) ==
                Utils.DateTimeToDBDateStr(Convert.ToDateTime(currentdate.ToString("d"))) &&
                saved)
            {
                var workingDay = new WorkingDay(employeeIDExceptions, currentdate);
                workingDay.LoadMovs();
                workingDay.specialday = WorkingDay.DayClassification.SCHEDULE_DAY;
                workingDay.CheckWorkingDay();
                workingDay.CheckSpecialDay();
                workingDay.Save();
            }
        }

        /// <summary>
        /// Kept so that Cancel can remove this control from the main form's tab pages.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Both grids and their tables are emptied first, so rows from the old period never stay on
        /// screen. Without two set dates and at least one tree entry nothing loads. Otherwise the
        /// first entry of employees is loaded from the begin date.
        /// </summary>
        private void dateEditEndDate_EditValueChanged(object sender, EventArgs e)
        {
            this.gridControlExceptions.DataSource = null;
            this.gridControlMoviments.DataSource = null;
            exceptions?.Clear();
            moviments?.Clear();
            if (!(this.dateEditBeginDate.DateTime != DateTime.MinValue &&
                  this.dateEditEndDate.DateTime != DateTime.MinValue && employees.Count > 0))
            {
                checkEditAccessMoviments.CheckState = CheckState.Unchecked;
                return;
            }

            this.setData(employees[0].id, this.dateEditBeginDate.DateTime);
            this.LoadExceptions(employees[0].id, this.dateEditBeginDate.DateTime);
        }

        /// <summary>
        /// Sets every caption from Language.rm in Language.ci. Some captions join two resource
        /// strings with a space or a slash.
        /// </summary>
        public void InitializeLanguageResource()
        {
            var language = Language.Instance;
            var resourceManager = Language.rm;
            this.xtraTabPageData.Text = resourceManager.GetString("STR_DOORDIALOG_DATA", Language.ci);
            this.layoutControlItem4.Text = $"{resourceManager.GetString("STR_EMPLOYEE_FIRSTNAME", Language.ci)}: ";
            this.layoutControlItem3.Text = $"{resourceManager.GetString("STR_EMPLOYEE_NUMBER", Language.ci)}: ";
            this.layoutControlItem6.Text = $"{resourceManager.GetString("STR_DEPARTAMENT", Language.ci)}/" +
                                           $"{resourceManager.GetString("STR_SUBDEPARTAMENT", Language.ci)}: ";
            this.layoutControlItem8.Text = $"{resourceManager.GetString("STR_SYSTEM_WORKEDHOURS", Language.ci)}: ";
            this.layoutControlItem7.Text = $"{resourceManager.GetString("STR_EVENT_STD017", Language.ci)}: ";
            this.xtraTabPageMoviments.Text = resourceManager.GetString("STR_TABMOVIMENTS", Language.ci) + " " +
                                             resourceManager.GetString("STR_MAIN_FORM_TAB_EVENTLOG", Language.ci);
            this.gridColumnMovimentDate.Caption = resourceManager.GetString("STR_FILTERDIALOG_DATE", Language.ci);
            this.gridColumnMovimentTime.Caption = resourceManager.GetString("STR_TIME", Language.ci);
            this.gridColumnMovimentType.Caption = resourceManager.GetString("STR_TYPE", Language.ci);
            this.gridColumnDevice.Caption = resourceManager.GetString("STR_FILTERDIALOG_DEV", Language.ci);
            this.simpleButtonAddMoviment.Text =
                resourceManager.GetString("STR_BUTTON_ADD", Language.ci) + " " +
                resourceManager.GetString("STR_MOVIMENTS", Language.ci);
            this.simpleButtonDelMoviment.Text =
                resourceManager.GetString("STR_BUTTON_DEL", Language.ci) + " " +
                resourceManager.GetString("STR_MOVIMENTS", Language.ci);
            this.checkEditRemoveBreakHour.Text = resourceManager.GetString("STR_FIELDNAME_CONSIDER_BREAK_TIME",
                Language.ci);
            this.gridColumnIgnoreToBreakTime.Caption = resourceManager.GetString("STR_FIELDNAME_CONSIDER_BREAK_TIME",
                Language.ci);
            this.checkEditAccessMoviments.Text = resourceManager.GetString("STR_ACCESS_MOVIMENTS",
                Language.ci);
            this.xtraTabPageExceptionAndMoviments.Text = resourceManager.GetString("STR_MENU_EXCEPTION_AND_MOVIMENT",
                Language.ci);
            this.groupControl3.Text = $"{resourceManager.GetString("STR_MOVIMENTS", Language.ci)} " +
                                      $"{resourceManager.GetString("STR_MAIN_FORM_TAB_EVENTLOG", Language.ci)}";
            this.gridColumnMovSugTypeId.Caption =
                resourceManager.GetString("STR_ID_MOVIMENT_TYPE", Language.ci);
            this.gridColumnIdMoviments.Caption =
                resourceManager.GetString("STR_ID_MOVIMENT", Language.ci);
            this.gridColumnIdEmployeeMov.Caption =
                resourceManager.GetString("STR_ID_EMPLOYEE", Language.ci);
            this.gridColumnMovSugType.Caption =
                resourceManager.GetString("STR_TYPE", Language.ci);
            this.gridColumnMovSugHour.Caption =
                resourceManager.GetString("STR_TIME", Language.ci);
            this.gridColumnMovSugId.Caption =
                resourceManager.GetString("STR_ID", Language.ci);
            // Printing the movements grid prints every row and expanded details, without fitting
            // the columns to the page width.
            this.gridViewMoviments.OptionsPrint.AutoWidth = false;
            this.gridViewMoviments.OptionsPrint.ExpandAllDetails = true;
            this.gridViewMoviments.OptionsPrint.PrintAllRows = true;
            this.gridViewMoviments.OptionsPrint.CacheRowHeights = false;
            this.gridViewMoviments.OptionsPrint.UsePrintStyles = true;
            this.groupControl2.Text = resourceManager.GetString("STR_EXCEPTIONS", Language.ci) + " " +
                                      resourceManager.GetString("STR_MAIN_FORM_TAB_EVENTLOG", Language.ci);
            this.gridColumnIdDException.Caption =
                resourceManager.GetString("STR_ID_EXCEPTION", Language.ci);
            this.gridColumnExceptionType.Caption =
                resourceManager.GetString("STR_TYPE", Language.ci);
            this.gridColumnExceptionTime.Caption =
                resourceManager.GetString("STR_TIME", Language.ci);
            this.gridColumnPriority.Caption =
                resourceManager.GetString("STR_PRIORITY", Language.ci);
            this.gridColumnComments.Caption =
                resourceManager.GetString("STR_COMMENTS", Language.ci);
            this.gridColumnAssociatedMoviment.Caption =
                resourceManager.GetString("STR_MOVIMENT", Language.ci);
            this.gridColumnIgnored.Caption =
                resourceManager.GetString("STR_IGNORED", Language.ci);
            this.simpleButtonSave.Text =
                resourceManager.GetString("STR_DOORDIALOG_SAVE", Language.ci);
            this.simpleButtonCancel.Text =
                resourceManager.GetString("STR_DOORDIALOG_CANCEL", Language.ci);
            this.layoutControlItem10.Text =
                resourceManager.GetString("STR_FILTER_PERIOD", Language.ci);
            this.layoutControlItem11.Text =
                resourceManager.GetString("STR_FILTER_INTERVAL_END", Language.ci);
            this.layoutControlItem12.Text =
                resourceManager.GetString("STR_FILTER_INTERVAL_BEGIN", Language.ci);
        }

        /// <summary>
        /// Loads exceptions and movements for idEmpl from begin to the end-date editor. A failure
        /// loading exceptions shows the message and leaves both grids unchanged.
        /// </summary>
        public void LoadExceptions(string idEmpl, DateTime begin)
        {
            // The end of the interval is read from the end-date editor's EditValue through a cast,
            // so that editor must hold a date when this runs.
            exceptions?.Clear();
            try
            {
                exceptions = DBExceptionLightCommand.GetExceptionsByInterval(idEmpl, begin, (DateTime)dateEditEndDate.EditValue);
            }
            catch (Exception error)
            {
                XtraMessageBox.Show(error.Message);
                return;
            }
            moviments?.Clear();
            // Save is enabled as soon as the exception query has succeeded, before the movements
            // are read.
            SetSaveButtom(true);
            // EndUpdate is in the finally block, so the grid's update lock is released on every
            // path, including the early returns inside the try.
            gridControlExceptions.BeginUpdate();
            try
            {
                // An exception from here on is shown and the grids are not rebound.
                moviments = DBMovimentLightCommand.GetMovimentsbyIntervalv2(idEmpl, begin,
                    (DateTime)this.dateEditEndDate.EditValue);
                // Rebuilt with one RowID for each movement row, taken from that row's first column
                // as an int.
                objectMoviment.Clear();
                if (moviments != null)
                    for (var i = 0; i < moviments.Rows.Count; i++)
                        objectMoviment.Add(new RowID((int)moviments.Rows[i].ItemArray[0], null, 0, null, null, null));
                bool severalExceptions = false;
                // Returning here still runs the finally block, but neither grid is rebound.
                if (moviments == null) return;
                var rem = new List<DataRow>();
                // Each movement gets a comma-separated list of the IDs of the exceptions whose
                // second column equals the movement's first column. Example: exceptions 7 and 9
                // both pointing at movement 3 give "7,9". That movement is then queued in rem and
                // the several-exceptions warning is shown.
                foreach (DataRow dataRow in moviments.Rows)
                {
                    dataRow["IDException"] = "";
                    foreach (DataRow row1 in exceptions.Rows)
                        if ((int)row1.ItemArray[1] == (int)dataRow.ItemArray[0])
                        {
                            // A movement ID is added at most once, however many exceptions point
                            // at it.
                            if(!exceptionsOnMoviment.Contains((int)dataRow["ID"])) exceptionsOnMoviment.Add((int)dataRow["ID"]);
                            if ((string)dataRow["IDException"] != "")
                            {
                                if (!rem.Contains(dataRow)) rem.Add(dataRow);
                                severalExceptions = true;
                                dataRow["IDException"] = (string)dataRow["IDException"] + ",";
                            }

                            dataRow["IDException"] = (string)dataRow["IDException"] + row1["ID"];
                        }
                }
                // Rows are removed after the loop, because removing them from Rows while
                // enumerating it would break the foreach.
                foreach (var k in rem) moviments.Rows.Remove(k);
                if (severalExceptions) XtraMessageBox.Show(langResx.GetString("STR_WARNING_SEVERAL_EX"));
            }
            catch (Exception)
            {
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.AnErrorOccurred);
                return;
            }
            finally
            {
                gridControlExceptions.EndUpdate();
            }

            // The tables are bound only after the query and matching have succeeded.
            gridControlExceptions.DataSource = exceptions;
            gridControlMoviments.DataSource = moviments;
            // Columns are addressed by position, so these indexes depend on the column order of
            // the table that GetExceptionsByInterval returns.
            gridViewExceptions.Columns[0].Visible = false;
            gridViewExceptions.Columns[1].ColumnEdit = repositoryItemLookUpEdit2;
            foreach (GridColumn column in gridViewExceptions.Columns)
                column.OptionsColumn.AllowEdit = true;
            // Lookup source for the exception-type column. Its first row, id -1, stands for "no
            // exception", followed by one row per loaded type. The type with id 1 is left out: its
            // row is created but never added.
            var dataTable = new DataTable();
            dataTable.Columns.Add("id", typeof(int));
            dataTable.Columns.Add("value", typeof(string));
            var exceptionTypeRow = dataTable.NewRow();
            exceptionTypeRow[0] = -1;
            exceptionTypeRow[1] = langResx.GetString("STR_EXCEPTION_INEXISTENT");
            dataTable.Rows.Add(exceptionTypeRow);
            foreach (var exceptionType in exceptionTypes)
            {
                exceptionTypeRow = dataTable.NewRow();
                exceptionTypeRow[0] = exceptionType.id;
                exceptionTypeRow[1] = exceptionType.name;
                if ((int)exceptionTypeRow["id"] != 1) dataTable.Rows.Add(exceptionTypeRow);
            }
            repositoryItemLookUpEdit2.DataSource = dataTable;
            repositoryItemLookUpEdit2.Columns[1].Visible = true;
            repositoryItemLookUpEdit2.Columns[1].FieldName = "value";
            // The popup keeps its width and gets a height of 3 * 22 = 66 pixels.
            repositoryItemLookUpEdit2.PopupFormSize = new Size(
                repositoryItemLookUpEdit2.PopupFormSize.Width, 3 * 22);
            gridViewExceptions.Columns[1].ColumnEdit = repositoryItemLookUpEdit2;
            // The movements grid's fourth column is shown through the image combo box.
            gridViewMoviments.Columns[3].ColumnEdit = repositoryItemImageComboBox3;
            gridViewExceptions.Columns[1].Width = 145;
            gridViewExceptions.Columns[2].Width = 65;
            gridViewExceptions.Columns[3].Width = 57;
            gridViewExceptions.Columns[4].Width = 185;
            gridViewExceptions.Columns[5].Width = 225;
            gridViewExceptions.Columns[2].ColumnEdit = repositoryItemTimeEdit1;
        }

        /// <summary>
        /// Every node gets image index 0, whatever its check state.
        /// </summary>
        private void TreeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            e.NodeImageIndex = 0;
        }

        /// <summary>
        /// Only a click on a node's state image toggles checks. The node and all nodes under it
        /// become checked unless the node was already checked. Its root node is then expanded when
        /// checked and collapsed when unchecked.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!(sender is TreeList treeList)) return;
            TreeListHitInfo treeListHitInfo = treeList.CalcHitInfo(e.Location);
            if (treeListHitInfo.HitInfoType != HitInfoType.StateImage) return;
            treeList.BeginUpdate();
            this.ChangeNodeNoUpdate(treeListHitInfo.Node, treeListHitInfo.Node.CheckState != CheckState.Checked);
            TreeListNode treeListNode = treeListHitInfo.Node;
            while (treeListNode.ParentNode != null) treeListNode = treeListNode.ParentNode;
            if (treeListNode.CheckState == CheckState.Unchecked)
                treeListNode.Expanded = false;
            else
                treeListNode.Expanded = true;
            PopupContainerEdit popupContainerEdit = this.popupContainerEdit1;
            TreeList treeList1 = this.treeList1;
            // The popup text and the selection collections are rebuilt from the department entries
            // (flag 1) after every toggle.
            popupContainerEdit.Text = treeList1.GetRootString(this.employees.Where(x => x.flag == 1).ToArray(), departmentText,
                departmentsText);
            TreeList treeList2 = this.treeList1;
            this.SelectedEmployeesCollection(treeList2.GetRootList(this.employees.Where(x => x.flag == 1).ToArray()));
            // A "; " separator is added only when the root string is not empty.
            stat = popupContainerEdit.Text == "" ? "" : "; ";
            // A double click adds "2+ ". The numbers count entries by flag, not by check state.
            // Example: root text "Sales", 12 employee entries and 3 department entries give
            // "Sales; 12 <orphan text>; Checked: 3".
            popupContainerEdit.Text += stat + (e.Clicks > 1 ? "2+ " : "") +
                                       ((this.employees != null) ? this.employees.Count((x => x.flag == 0)) : 0) +
                                       " " + langResx.GetString("STR_CONTROL_AUTH_ORPHAN");
            popupContainerEdit.Text += "; Checked: " + ((employees?.Count((x => x.flag == 1))) ?? 0);
            treeList.EndUpdate();
        }

        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // On Cancel nothing is reloaded, so the grids keep the previous employee's data and
            // pending changes.
            if (checkExceptionSave()) loadSavedData(sender, e);
        }

        private void TreeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused node like a click on its check. Handled stops the key from
            // being processed further.
            if (e.KeyCode != Keys.Space) return;
            this.updateAfterKeyDown((TreeList)sender);
            e.Handled = true;
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes the host form if there is one. If the panel is not hosted yet, nothing
            // happens. In a page of FormMain (whose form is the main window) the page closes.
            if (main != null && Parent is DevExpress.XtraTab.XtraTabPage)
            {
                // The close handler is called directly, so a saved day is processed again before
                // the tab goes away.
                EditExceptionNew_FormClosed(this, new ClosedEventArgs(PopupCloseMode.Normal));
                main.removeXtraUserControl(this);
                return;
            }
            FindForm()?.Close();
        }

        /// <summary>
        /// Set through setFormMainReference; while it is null, Cancel only closes the containing
        /// form.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Exception rows of the loaded period. Save and checkExceptionSave rely on their Modified
        /// row state.
        /// </summary>
        private DataTable exceptions;

        /// <summary>
        /// Movement rows shown in the grid. A row with an empty idMoviments is one added here and
        /// not yet stored.
        /// </summary>
        private DataTable moviments;

        /// <summary>
        /// Suggested movements, rebuilt as a new table by every setData call.
        /// </summary>
        private DataTable sugMoviments;

        /// <summary>
        /// Stored movement ids deleted from the grid. Save marks them ignored, and setData clears
        /// them.
        /// </summary>
        private readonly ArrayList removedMovs = new ArrayList();

        /// <summary>
        /// Together with the two lists below, refilled by SelectedEmployeesCollection from the
        /// checked departments.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName = new ArrayList();

        private readonly ArrayList selectedEmployeesName = new ArrayList();

        private readonly ArrayList selectedEmployeesID = new ArrayList();

        private bool first = true;

        /// <summary>
        /// The tree's departments (flag 1) and employees (flag 0), the employees first.
        /// </summary>
        private List<Employee> employees = new List<Employee>();

        /// <summary>
        /// The day and the employee whose exceptions the panel shows, and whether a save treated
        /// some of them.
        /// </summary>
        private DateTime currentdate = DateTime.Today;

        /// <summary>
        /// Empty until setData runs. While empty, Save does nothing and checkExceptionSave never
        /// prompts.
        /// </summary>
        private string employeeIDExceptions = "";

        /// <summary>
        /// Set by Save and read when the control closes, to decide whether the day is processed
        /// again.
        /// </summary>
        private bool saved;

        /// <summary>
        /// One entry per movement row, rebuilt by each successful LoadExceptions.
        /// </summary>
        private readonly List<RowID> objectMoviment = new List<RowID>();

        /// <summary>
        /// IDs of movements that at least one exception points at, added by LoadExceptions.
        /// </summary>
        private readonly List<int> exceptionsOnMoviment = new List<int>();

        /// <summary>
        /// Read from the database once, when the control is created. It supplies both the type
        /// lookup and the type key that Save writes.
        /// </summary>
        private readonly List<ExceptionTypeLight> exceptionTypes = DBExceptionLightCommand.GetExceptionTypes();

        private readonly System.Resources.ResourceManager langResx = Language.rm;

        /// <summary>
        /// Singular and plural words passed to GetRootString together with departmentsText.
        /// </summary>
        private readonly string departmentText = Language.rm.GetString("Department", Language.ci);

        private readonly string departmentsText = Language.rm.GetString("Departments", Language.ci);

        /// <summary>
        /// Separator placed between the root string and the counts in the popup text.
        /// </summary>
        private string stat = "";

        /// <summary>
        /// Whether the access movements are shown with the time movements (the user's choice of the
        /// check box; off at the start).
        /// </summary>
        private readonly bool checkAccessMoviment = false;

        /// <summary>
        /// Read from Parametro.appLogic on every access, not cached.
        /// </summary>
        private Logic logic
        {
            get { return Parametro.appLogic.Logic; }
        }

        /// <summary>
        /// The employee's data of the day (number, department, worked and extra hours of the work
        /// resume) and the movements suggested for his exceptions of the period.
        /// </summary>
        private void setData(string idEmployee, DateTime day)
        {
            // The day is truncated to its date. This pair of fields is what Save, the lock check
            // and the close handler work on.
            employeeIDExceptions = idEmployee;
            currentdate = day.Date;
            DataTable employee = logic.DbMethods.getEmployee(idEmployee);
            // Number and department are set only when the employee is found; otherwise the editors
            // keep their previous values.
            if (employee != null && employee.Rows.Count > 0)
            {
                textEditEmployeeNumber.Text = employee.Rows[0]["number"].ToString();
                lookUpEditDepartment.Properties.DataSource = logic.DbMethods.getAllDepartments();
                lookUpEditDepartment.EditValue = employee.Rows[0]["idDepartment"].ToString();
            }
            // Both hours are cleared first, so a day without a work resume shows empty fields
            // instead of the previous employee's hours.
            timeEditWorkHours.EditValue = null;
            timeEditExtraHours.EditValue = null;
            // The work resume is read for currentdate alone, even when the period covers more
            // days.
            DataTable days = logic.DbMethods.GetWorkResume(currentdate, currentdate, idEmployee);
            if (days != null && days.Rows.Count > 0)
            {
                if (days.Columns.Contains("efectiveWorkHours") && days.Rows[0]["efectiveWorkHours"] != DBNull.Value) timeEditWorkHours.EditValue = Convert.ToDateTime(days.Rows[0]["efectiveWorkHours"]);
                if (days.Columns.Contains("extraHours") && days.Rows[0]["extraHours"] != DBNull.Value) timeEditExtraHours.EditValue = Convert.ToDateTime(days.Rows[0]["extraHours"]);
            }
            // Suggestions cover every stored exception of the whole period, from day to the end
            // date.
            sugMoviments = new DataTable();
            sugMoviments.Columns.Add("ID", typeof(int));
            sugMoviments.Columns.Add("Time", typeof(DateTime));
            sugMoviments.Columns.Add("Type", typeof(string));
            sugMoviments.Columns.Add("TypeId", typeof(string));
            DataTable stored = logic.DbMethods.GetEmployeeExceptionFromDateInterval(idEmployee, day, dateEditEndDate.DateTime);
            if (stored != null)
            {
                foreach (DataRow exception in stored.Rows)
                {
                    DataTable suggested = logic.DbMethods.GetExceptionSuggestedMovs(exception["idException"].ToString());
                    if (suggested == null) continue;
                    // Suggested rows are numbered 1, 2, 3, ... across all exceptions. Example: two
                    // exceptions with 2 and 3 suggestions give IDs 1 to 5.
                    foreach (DataRow row in suggested.Rows) sugMoviments.Rows.Add(sugMoviments.Rows.Count + 1, Convert.ToDateTime(row["date"]), row["nameMovimentsType"].ToString(), row["movimentType"].ToString());
                }
            }
            gridControlSuggestedMovs.DataSource = sugMoviments;
            // Pending deletions are dropped here, which is why checkExceptionSave asks before
            // another employee is loaded.
            removedMovs.Clear();
        }

        /// <summary>
        /// The save button on (once the employee's data is loaded) or off (nothing to save).
        /// </summary>
        private void SetSaveButtom(bool enabled)
        {
            simpleButtonSave.Enabled = enabled;
        }

        /// <summary>
        /// Checks or unchecks a node and all the nodes under it.
        /// </summary>
        private void ChangeNodeNoUpdate(TreeListNode node, bool check)
        {
            // It does not lock the tree itself; both callers wrap it in BeginUpdate and EndUpdate.
            node.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
            foreach (TreeListNode child in node.Nodes) this.ChangeNodeNoUpdate(child, check);
        }

        /// <summary>
        /// Keeps the departments checked and their employees (ids and names).
        /// </summary>
        private void SelectedEmployeesCollection(List<string> departments)
        {
            // The lists are cleared and rebuilt on every call. Only employee entries whose
            // parentId is a listed department's id are taken. Example: department D1 with
            // employees E1 and E2 gives the ids E1 and E2 and the name of D1.
            selectedDepartmentsName.Clear();
            selectedEmployeesID.Clear();
            selectedEmployeesName.Clear();
            foreach (Employee department in employees.Where(x => x.flag == 1 && departments.Contains(x.id)))
            {
                selectedDepartmentsName.Add(department.name);
                foreach (Employee employee in employees.Where(x => x.flag == 0 && x.parentId == department.id))
                {
                    selectedEmployeesID.Add(employee.id);
                    selectedEmployeesName.Add(employee.name);
                }
            }
        }

        /// <summary>
        /// Before another employee is shown: the changes not saved are saved (Yes), dropped (No) or
        /// the employee stays (Cancel).
        /// </summary>
        private bool checkExceptionSave()
        {
            // The changes counted are movements deleted from the grid, exception rows with pending
            // changes, and movement rows added but not yet stored.
            bool changed = removedMovs.Count > 0 || (exceptions != null && exceptions.GetChanges() != null) || (moviments != null && moviments.Select("idMoviments = ''").Length > 0);
            if (!changed || employeeIDExceptions == "") return true;
            // A fixed English text is used when the resource has no entry.
            DialogResult answer = XtraMessageBox.Show(langResx.GetString("STR_SAVE_CHANGES", Language.ci) ?? "Save the changes?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel) return false;
            // Yes saves before the new employee is loaded. No returns true as well, and the reload
            // then discards the pending changes.
            if (answer == DialogResult.Yes) simpleButtonSave_Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// The employee of the node focused: his data, exceptions and movements of the period.
        /// </summary>
        private void loadSavedData(object sender, FocusedNodeChangedEventArgs e)
        {
            // Only nodes whose "type" value is "e" load data, so focusing a department node does
            // nothing.
            if (e.Node == null || Convert.ToString(e.Node.GetValue("type")) != "e") return;
            string idEmployee = Convert.ToString(e.Node.GetValue("id"));
            this.setData(idEmployee, this.dateEditBeginDate.DateTime);
            this.LoadExceptions(idEmployee, this.dateEditBeginDate.DateTime);
        }

        /// <summary>
        /// Space on a node: checked or unchecked with the nodes under it, as a click on its check.
        /// </summary>
        private void updateAfterKeyDown(TreeList treeList)
        {
            // Unlike the mouse handler, this neither expands or collapses the root node nor adds
            // the counts to the popup text.
            if (treeList.FocusedNode == null) return;
            treeList.BeginUpdate();
            this.ChangeNodeNoUpdate(treeList.FocusedNode, treeList.FocusedNode.CheckState != CheckState.Checked);
            popupContainerEdit1.Text = treeList.GetRootString(this.employees.Where(x => x.flag == 1).ToArray(), departmentText, departmentsText);
            this.SelectedEmployeesCollection(treeList.GetRootList(this.employees.Where(x => x.flag == 1).ToArray()));
            treeList.EndUpdate();
        }

        /// <summary>
        /// Treats the employee's exceptions changed (their type, time, comments, ignored; "no
        /// exception" keeps the stored type): written back as treated. The movements removed are
        /// ignored, those added (with their time) stored as manual movements, as the treatment of
        /// processed days stores them, and the days calculated again. The grids are read again.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // With no employee loaded or no exception table, the click does nothing.
            if (employeeIDExceptions == "" || exceptions == null) return;
            // Closing the editors first writes any value still being typed into its row, so the
            // RowState checks below see it.
            gridViewExceptions.CloseEditor();
            gridViewMoviments.CloseEditor();
            // Only currentdate, the begin day, is checked for a lock, even when the period covers
            // several days.
            if (logic.DbMethods.CheckIfDayIsLocked(employeeIDExceptions, currentdate))
            {
                XtraMessageBox.Show(FormMain.Instance.GetLanguageMessage("ValidatedDayItIsNotPossibleToMakeChanges"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (DataRow row in exceptions.Rows)
            {
                if (row.RowState != DataRowState.Modified) continue;
                // When no loaded type matches, for example the "no exception" id -1, the row's
                // stored exceptionTypeKey is written instead.
                ExceptionTypeLight type = exceptionTypes.Find(t => t.id == Convert.ToInt32(row["ExceptionType"]));
                string idMoviment = row["idMoviment"].ToString();
                // A positive IDMoviment is the grid's int ID of a movement. It is mapped to that
                // movement's stored idMoviments when the row is found; otherwise the row's own
                // idMoviment is kept.
                if (moviments != null && Convert.ToInt32(row["IDMoviment"]) > 0)
                {
                    DataRow[] moviment = moviments.Select("ID = " + Convert.ToInt32(row["IDMoviment"]));
                    if (moviment.Length > 0) idMoviment = moviment[0]["idMoviments"].ToString();
                }
                // An empty Ignored cell is written as not ignored.
                DBExceptionLightCommand.UpdateException(row["idException"].ToString(), Convert.ToDateTime(row["Time"]), idMoviment, type != null ? type.key : row["exceptionTypeKey"].ToString(),
                    Convert.ToInt32(row["Priority"]), row["Comments"].ToString(), true, row["Ignored"] != DBNull.Value && Convert.ToBoolean(row["Ignored"]));
            }
            foreach (string idMoviment in removedMovs) logic.DbMethods.setMovimentIgnored(idMoviment, true);
            // The user id is empty when no user is authenticated.
            string idUser = logic.Parameters.UserAutentication != null ? logic.Parameters.UserAutentication.IdUser : "";
            if (moviments != null)
            {
                foreach (DataRow row in moviments.Rows)
                {
                    // Skipped rows are deleted ones, rows already stored (a non-empty idMoviments)
                    // and new rows still without a time.
                    if (row.RowState == DataRowState.Deleted || row["idMoviments"].ToString() != "" || row["Time"] == DBNull.Value) continue;
                    // The Date column gives the day and the Time column the time of day. Example:
                    // Date on day D and Time 08:30 give D 08:30.
                    DateTime date = Convert.ToDateTime(row["Date"]).Date.Add(Convert.ToDateTime(row["Time"]).TimeOfDay);
                    if (logic.Core.IsDuplicatedMoviment(date, employeeIDExceptions, false)) continue;
                    // Its place in the day gives its type: the first, third, ... an entry, the others exits.
                    int before = moviments.AsEnumerable().Count(r => r.RowState != DataRowState.Deleted && r["Time"] != DBNull.Value
                        && Convert.ToDateTime(r["Date"]).Date == date.Date && Convert.ToDateTime(r["Time"]).TimeOfDay < date.TimeOfDay);
                    // The count includes stored rows and other new rows of the same day. Example:
                    // rows at 08:00 and 12:00 and a new one at 13:00 give before = 2, so 13:00 is
                    // an entry. A new 17:00 then has three earlier rows and becomes an exit.
                    logic.DbMethods.addMoviment(date, employeeIDExceptions, before % 2 == 0 ? Oids.oidMovimentsTypeEntryWork : Oids.oidMovimentsTypeExitWork, manualDevice, "", idUser, "", "0", "", "", true, true, false, true, 0, false, "");
                }
                // The whole period from the begin date to the end date is recalculated, but only
                // when a movement table is loaded.
                logic.Core.RecalcData(null, employeeIDExceptions, dateEditBeginDate.DateTime.Date, dateEditEndDate.DateTime.Date, false, true, null);
            }
            // The flag is set even when no row changed, so the close handler will process the day
            // again.
            saved = true;
            this.setData(employeeIDExceptions, this.dateEditBeginDate.DateTime);
            this.LoadExceptions(employeeIDExceptions, this.dateEditBeginDate.DateTime);
        }

        /// <summary>
        /// The exceptions of one employee's day (the detail of a day of the work resume).
        /// </summary>
        protected void ShowEmployeeDay(string idEmployee, DateTime day)
        {
            this.dateEditBeginDate.DateTime = day.Date;
            // The end is 23:59:59 of the same day, so the period covers exactly that one day.
            this.dateEditEndDate.DateTime = day.Date.AddDays(1).AddSeconds(-1);
            // If no node has that key, the focused node is set to null.
            this.treeList1.FocusedNode = this.treeList1.FindNodeByKeyID(idEmployee);
        }

        /// <summary>
        /// A new movement of the day, its time to be written in the grid.
        /// </summary>
        private void simpleButtonAddMoviment_Click(object sender, EventArgs e)
        {
            if (moviments == null) return;
            // The new ID is one more than the largest in the table, or 1 when it is empty.
            // Example: IDs 1, 2 and 5 give 6.
            int id = moviments.Rows.Count == 0 ? 1 : moviments.AsEnumerable().Max(r => r.Field<int>("ID")) + 1;
            // Values follow the movement table's column order. The empty idMoviments marks the row
            // as new, and the empty Time keeps Save from storing it until a time is typed.
            moviments.Rows.Add(id, currentdate, DBNull.Value, "", "", "", false, "");
            gridViewMoviments.FocusedRowHandle = gridViewMoviments.RowCount - 1;
        }

        /// <summary>
        /// The movement focused leaves the list; a stored one is ignored on Save.
        /// </summary>
        private void simpleButtonDelMoviment_Click(object sender, EventArgs e)
        {
            // Without a focused row there is nothing to delete.
            DataRow row = gridViewMoviments.GetDataRow(gridViewMoviments.FocusedRowHandle);
            if (row == null) return;
            // Only stored movements are recorded for Save; a row added here simply disappears.
            if (row["idMoviments"].ToString() != "") removedMovs.Add(row["idMoviments"].ToString());
            // Rows.Remove takes the row out of the table entirely, so Save's RowState checks never
            // see it.
            moviments.Rows.Remove(row);
        }

        /// <summary>
        /// The device the movements added here are stored with (the manual ones of the treatment
        /// of processed days).
        /// </summary>
        private const string manualDevice = Oids.oidDevices;
    }
}
