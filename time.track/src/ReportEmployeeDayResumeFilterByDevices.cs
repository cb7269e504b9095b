/*
 * Shows, for the checked employees and devices, a grid of each employee's days between two dates,
 * and can write the found rows to an Excel workbook. The constructor fills the employee tree and
 * the device list with everything checked. setFormMainReference must run before any search,
 * because messages, the query and the export all go through the main form reference. A search
 * click turns the checked tree nodes and device items into quoted id lists, validates them and the
 * dates, and starts the background worker. DoWork fills the result and export tables off the
 * screen's thread, and RunWorkerCompleted binds the result to the grid and enables export.
 */
using DataLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    /// <summary>
    /// UI user control class - show resume of all employees between start and stop date.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ReportEmployeeDayResumeFilterByDevices : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parent form; null until setFormMainReference runs, and every message, error report,
        /// query and exit goes through it.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Copied from the date editors when a search starts, so the worker reads fixed values even
        /// if the user edits the dates while it runs.
        /// </summary>
        private DateTime searchStart;
        private DateTime searchStop;

        /// <summary>
        /// Rows bound to the grid; replaced by DoWork and read by RunWorkerCompleted to decide
        /// whether export is allowed.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Table the export button writes out; DoWork fills it through a ref argument alongside the
        /// result.
        /// </summary>
        private DataTable export;

        /// <summary>
        /// Passed by ref to the query on each search, which may replace or fill it.
        /// </summary>
        private DataTable selectedEmployees;

        private readonly ArrayList selectedDepartmentsName;
        private readonly ArrayList selectedEmployeesName;

        /// <summary>
        /// Ids of checked employees as strings, rebuilt each time the popup closes or a search
        /// starts.
        /// </summary>
        private readonly ArrayList selectedIdEmployees;

        /// <summary>
        /// Checked employee ids as one quoted, comma-separated string built from
        /// selectedIdEmployees; empty until the first rebuild.
        /// </summary>
        private string listIdEmployees;
        /// <summary>
        /// Runs the query off the screen's thread; created once in the constructor and reused for
        /// every search.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _worker;

        private System.ComponentModel.IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DateEdit dateEditStop;
        private DateEdit dateEditStart;
        private SimpleButton simpleButtonExit;
        private GridControl gridControl1;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private SimpleButton simpleButtonSearch;
        private LayoutControlItem layoutControlItem6;
        private GridColumn gridColumnDate;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private LayoutControlItem layoutControlItem8;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private GridColumn gridColumnEmpNumber;
        private GridColumn gridColumnEmpName;
        private GridColumn gridColumnEmpDep;
        private GridColumn gridColumnEfectiveWorkHours;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItem11;
        private CheckedComboBoxEdit checkedComboBoxEditDevices;
        private LayoutControlItem layoutControlItemDevices;
        private GridColumn gridColumnEmpId;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ReportEmployeeDayResumeFilterByDevices()
        {
            // Must run first, because the tree list, device combo and editors it creates are used
            // by the population call below.
            InitializeComponent();

            // Initialize background worker.
            _worker = new System.ComponentModel.BackgroundWorker();

            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;

            // DoWork runs on a pool thread and RunWorkerCompleted on the screen's thread, so grid
            // and button updates belong in the completion handler.
            _worker.DoWork += DoWork;
            _worker.RunWorkerCompleted += RunWorkerCompleted;

            // Empty tables rather than null, so the ref arguments and the row counts used by
            // export work before the first search.
            result = new DataTable();
            export = new DataTable();
            selectedEmployees = new DataTable();

            selectedDepartmentsName = new ArrayList();
            selectedEmployeesName = new ArrayList();

            selectedIdEmployees = new ArrayList();
            listIdEmployees = string.Empty;

            // Full Employees selection.
            PopulateTreeListEmployeeDayResumeFilterByDevices();

        }

        /// <summary>
        /// Activate/Desactivate background worker.
        /// </summary>
        public void ActivateBackground(bool value)
        {
            // True starts a run; RunWorkerAsync throws if the worker is still busy, so the search
            // click checks IsBusy before calling this. False disposes the worker.
            if (value)
                _worker.RunWorkerAsync();
            else
                _worker.Dispose();
        }

        /// <summary>
        /// Background worker: load the report data.
        /// </summary>

        private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The stop bound is the last second of the stop day, so a stop at 14:30 becomes
            // 23:59:59 of that day and the whole day counts, while the start is taken from
            // midnight. The returned table replaces result, and export and selectedEmployees come
            // back through ref. Any exception reaches RunWorkerCompleted as e.Error.
            result = Reporting.logicReportEmployeeDayResumeFilterByDevices.ConsultData(main.logicLayer, selectedIdEmployees, listIdEmployees, listIdDevices, searchStart.Date, searchStop.Date.AddDays(1).AddSeconds(-1), ref result, ref selectedEmployees, ref export);

        }

        /// <summary>
        /// Bind data to all grids.
        /// </summary>

        private void BindData(DataTable result)
        {
            // Setting a new DataSource makes the grid show the new rows and columns.
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Background worker completed.
        /// </summary>
        private void RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The wait cursor set by the search click is reset before the error check, so it
            // clears on failure too.
            this.Cursor = Cursors.Default;
            if (e.Error != null)
            {
                // On error the grid and the export button keep the state of the previous search.
                main.HandleException(e.Error, "ReportEmployeeDayResumeFilterByDevices", "");
                return;
            }
            // Export is enabled only when the query returns at least one row, so an empty range
            // leaves it disabled (set here, on the screen's thread, not in DoWork).
            simpleButtonExport.Enabled = (result.Rows.Count > 0);
            BindData(result);
        }

        /// <summary>
        /// Save parent FormMain reference.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            // Captions and date editor setup run here, once the form is known; each call attaches
            // the date change handlers again, so it is meant to be called once.
            main = fm;
            InitializeLanguageResource();
            InitializeLabelsAndTooltips();
        }

        /// <summary>
        /// The devices whose movements count, separated by commas and quoted, as the query takes them.
        /// </summary>
        private string listIdDevices = string.Empty;

        /// <summary>
        /// The departments and employees the user may see and the devices, all checked.
        /// </summary>
        private void PopulateTreeListEmployeeDayResumeFilterByDevices()
        {
            // Fills the tree, checks every node, then runs the popup close handler so the id list
            // and the popup text match the all-checked tree.
            ReportEmployeesTree.Fill(Parametro.appLogic.Logic, treeList1);
            treeList1.CheckAll();
            popupContainerEdit1_Closed(popupContainerEdit1, null);

            // One item per device row, valued by idDevices and shown by name, all checked;
            // clearing first keeps a second fill from adding duplicates.
            checkedComboBoxEditDevices.Properties.Items.Clear();
            foreach (DataRow device in Parametro.appLogic.Logic.DbMethods.getAllDevices().Rows)
                checkedComboBoxEditDevices.Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(device["idDevices"].ToString(), device["name"].ToString(), CheckState.Checked));
            // Updates the combo's shown text to match the items just checked.
            checkedComboBoxEditDevices.RefreshEditValue();
        }

        /// <summary>
        /// Rebuilds the selected ids and names from the tree's checked employees; the constructor
        /// and the search click also call it with a null event argument, which the body never
        /// reads.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            selectedIdEmployees.Clear();
            selectedEmployeesName.Clear();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in ReportEmployeesTree.CheckedEmployees(treeList1))
            {
                selectedIdEmployees.Add(node.GetValue(treeListColumnId).ToString());
                selectedEmployeesName.Add(node.GetValue(treeListColumnName).ToString());
            }
            // Each id is wrapped in single quotes and joined with comma and space: ids 7 and 12
            // give '7', '12', and no checked employees give an empty string.
            listIdEmployees = string.Join(", ", selectedIdEmployees.ToArray().Select(id => "'" + id + "'").ToArray());
            popupContainerEdit1.Text = string.Join(", ", selectedEmployeesName.ToArray());
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // The node image follows its check state as ReportEmployeesTree works it out.
            e.NodeImageIndex = ReportEmployeesTree.StateImage(e.Node);
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused node: a checked node is unchecked, an unchecked or partly
            // checked one is checked.
            if (e.KeyCode == Keys.Space && treeList1.FocusedNode != null)
                ReportEmployeesTree.Check(treeList1.FocusedNode, treeList1.FocusedNode.CheckState != CheckState.Checked);
        }

        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            // A click anywhere on a row, not only on its check box, toggles that node; clicks
            // outside any node do nothing.
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
                ReportEmployeesTree.Check(hitInfo.Node, hitInfo.Node.CheckState != CheckState.Checked);
        }

        /// <summary>
        /// A start after the end is marked on the end date.
        /// </summary>
        private void DateEditStartOnValueChanged(object sender, EventArgs e)
        {
            // Only the date parts are compared, so the same day with a later start hour is no
            // error; the empty message clears the mark on the stop editor.
            dxErrorProvider1.SetError(dateEditStop, dateEditStart.DateTime.Date > dateEditStop.DateTime.Date ? time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate : "");
        }

        private void DateEditStopOnValueChanged(object sender, EventArgs e)
        {
            // A change in either editor rechecks the same pair of dates.
            DateEditStartOnValueChanged(sender, e);
        }

        /// <summary>
        /// Checks the employees, devices and period chosen, then reads the days in the background.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // Rereads the tree first, so the search sees checks made without closing the popup.
            popupContainerEdit1_Closed(popupContainerEdit1, null);
            ArrayList devices = new ArrayList();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedComboBoxEditDevices.Properties.Items)
                if (item.CheckState == CheckState.Checked)
                    devices.Add("'" + item.Value + "'");
            // Checked device values are quoted and joined like the employee ids, so devices 3 and
            // 5 give '3', '5'.
            listIdDevices = string.Join(", ", devices.ToArray());
            // Checks run in the order employees, devices, dates; the first failure shows its
            // message and stops the search.
            if (selectedIdEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            if (devices.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.YouMustSelectADevice);
                return;
            }
            if (dateEditStart.DateTime.Date > dateEditStop.DateTime.Date)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            // A click while a search is running is ignored rather than queued.
            if (_worker.IsBusy)
                return;
            // Times of day are stored here, but DoWork uses only their dates.
            searchStart = dateEditStart.DateTime;
            searchStop = dateEditStop.DateTime;
            this.Cursor = Cursors.WaitCursor;
            ActivateBackground(true);
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            // Closing goes through the main form, which removes this control.
            main.removeXtraUserControl(this);
        }

        /// <summary>
        /// The days found, as the export table names them, in an Excel file in the program's
        /// reports folder.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The export table is empty until a search returns rows; the button is disabled in
            // that case too.
            if (export == null || export.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            using (ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook())
            {
                // A copy of the table goes into one worksheet named Export, so the workbook does
                // not take the live table.
                workbook.Worksheets.Add(export.Copy(), "Export");
                // The file name is fixed inside the main form's report folder, so a later export
                // writes over an earlier one; the path is also kept on the main form.
                main.CsvFilePath = System.IO.Path.Combine(main.clReportFolder, "ReportEmployeeDayResumeFilterByDevices.xlsx");
                workbook.SaveAs(main.CsvFilePath);
            }
        }

        /// <summary>
        /// Initialize resources based on language.
        /// </summary>
        public void InitializeLanguageResource()
        {
            /// Employee's Filter treeList
            treeListColumnId.Caption = GeneralUtils.GetResourceByName("LABEL_ID");
            treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("LABEL_NUMBER");
            treeListColumnName.Caption = GeneralUtils.GetResourceByName("LABEL_NAME");

            /// Error provider
            dxErrorProvider1.ClearErrors();
            layoutControlItem11.Enabled = true;

            /// Search button
            if (layoutControlItem4.Size.Width < GeneralUtils.GetMaxTextSize(new string[] { "LABEL_SEARCH", "LABEL_CANCEL" }, true))
                layoutControlItem4.Size = new System.Drawing.Size(GeneralUtils.GetMaxTextSize(new string[] { "LABEL_SEARCH", "LABEL_CANCEL" }, true),
                                                                        layoutControlItem4.Size.Height);

            // The width check above only grows the item, to the wider of the search and cancel
            // captions, and never narrows it.
            layoutControlItem4.Text = GeneralUtils.GetResourceByName("LABEL_SEARCH");
            // Places the item its width plus 32 pixels from the control's right edge: a control
            // 800 wide and an item 120 wide give x 648.
            layoutControlItem4.Location = new System.Drawing.Point(Size.Width - (layoutControlItem4.Size.Width + 32), layoutControlItem4.Location.Y);

            /// Gridview headers
            gridColumnEmpId.Caption = GeneralUtils.GetResourceByName("LABEL_NUMBER");
            gridColumnEmpName.Caption = GeneralUtils.GetResourceByName("LABEL_NAME");
            gridColumnEmpDep.Caption = GeneralUtils.GetResourceByName("LABEL_DEPARTMENT");
            gridColumnDate.Caption = GeneralUtils.GetResourceByName("LABEL_DATE");
            gridColumnEfectiveWorkHours.Caption = GeneralUtils.GetResourceByName("LABEL_EFECTIVE_WORK_HOURS");
        }

        /// <summary>
        /// Initialize Labels and ToolTips...
        /// </summary>
        private void InitializeLabelsAndTooltips()
        {
            // DateEdit controls... Almost like DateTimePicker
            dateEditStart.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            dateEditStart.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.MonthView;
            dateEditStart.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
            // The time part cannot be edited, so only the calendar date is chosen.
            dateEditStart.Properties.VistaTimeProperties.AllowEdit = false;
            dateEditStart.Properties.VistaTimeProperties.DropDownAutoSize = DevExpress.Utils.DefaultBoolean.True;
            dateEditStart.Properties.VistaTimeProperties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            // Every value change rechecks the start against the stop and marks or clears the stop
            // editor.
            dateEditStart.EditValueChanged += DateEditStartOnValueChanged;

            dateEditStop.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            dateEditStop.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.MonthView;
            dateEditStop.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
            dateEditStop.Properties.VistaTimeProperties.AllowEdit = false;
            dateEditStop.Properties.VistaTimeProperties.DropDownAutoSize = DevExpress.Utils.DefaultBoolean.True;
            dateEditStop.Properties.VistaTimeProperties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            dateEditStop.EditValueChanged += DateEditStopOnValueChanged; ;
        }
    }
}
