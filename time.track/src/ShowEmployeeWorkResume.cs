/*
 * Shows day-by-day work summaries for chosen employees in a grid and lets the user recalculate and
 * close those days. The user picks dates and checks employees in a tree; each employee is
 * recalculated through AuxiliarCalcs by regime, then main.database.GetWorkResume fills the table
 * bound to the grid. Much state lives on the FormMain reference: the current employee, resources,
 * database and change flags. setFormMainReference must run before any handler, because they all
 * read main. CalculateTimeAndAssiduity overwrites main.currentEmployee, and doAction reads it
 * right after each call. A BackgroundWorker polling loop can recalculate while main reports a
 * change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Threading;
using System.Security;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Localization;
using time.track.logic;
using time.track.utils;
using log4net;
using System.Resources;
using time.track.framework;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ShowEmployeeWorkResume : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until setFormMainReference; every handler dereferences it except the Exit button,
        /// which uses a null-conditional call.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Assigned in showData to the list held by main.popUpEmployeeList, so it refers to that
        /// same ArrayList object rather than a copy.
        /// </summary>
        private ArrayList selectedEmployees = new ArrayList();
        /// <summary>
        /// Table bound to the grid; it is replaced by the refresh, recalculate and doAction paths
        /// and by calculateTotalValues, which runs on the worker thread as well as on the UI
        /// thread.
        /// </summary>
        private DataTable result;

        private readonly ArrayList selectedDepartmentsName;
        private readonly ArrayList selectedEmployeesName;
        /// <summary>
        /// Set to true while CalculateTimeAndAssiduity loads and recalculates one employee, and
        /// reset to false afterwards.
        /// </summary>
        private bool isAction;

        /// <summary>
        /// Created lazily by ActivateBackground2 and cancelled by DeactivateBackground2.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _worker2;
        /// <summary>
        /// 1 keeps the polling loop in _worker2_DoWork running and 0 ends it; it is written on the
        /// UI thread and read on the worker thread.
        /// </summary>
        private int cycleCount = 0;
        /// <summary>
        /// True while loadData runs showData, so the polling loop skips its loadData call during
        /// that time.
        /// </summary>
        bool calculatingData = false;

        private OnBackgroundThreadActivateBar _maxValueBar;
        private OnBackgroundThreadStepBar _stepBar;
        private OnBackgroundThreadSetValueBar _setValueBar;
        private OnBackgroundThreadSetProgressText _setProgressText;
        /// <summary>
        /// Remembers which way the Select All button acted last, so that each click does the
        /// opposite.
        /// </summary>
        private bool selectAll;

        /// <summary>
        /// Owns imageCollection1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSair;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// State images for the tree: index 3 is drawn for checked nodes and index 2 for unchecked
        /// ones.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Hosts treeList1 as the drop-down of popupContainerEdit1, so the employee tree opens from
        /// that editor.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsOnVacancies;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsOnAbsences;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCangedSchedule;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMinWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFault;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmplName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHasExceptions;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExpectedBreakTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBreakTime;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExceptions;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMovs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalcAllData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClosed;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCloseData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// The polling worker is set up in the constructor with cycleCount 1, so its loop runs
        /// until DeactivateBackground2 clears the flag.
        /// </summary>
        public ShowEmployeeWorkResume()
        {
            // Must run first: every following line and method uses the controls it creates.
            InitializeComponent();
            gridControl1.DoubleClick += gridControl1_DoubleClick;
            
            // The worker is created before the flags are set; DoWork reads cycleCount each time
            // round its loop.
            ActivateBackground2();
            cycleCount = 1;
            calculatingData = false;
        }

        /// <summary>
        /// Reads main for the start date and the resource manager, so it needs a non-null
        /// reference; setFormMainReference calls it only after its null check.
        /// </summary>
        public void InitializeLanguageResource()
        {
            // Localized resources
            this.dateEditStart.EditValue = main.startDateTimeLastCheck;
            // The end date starts at the current moment with its time; the recalculate handler
            // later keeps only the day part.
            this.dateEditEnd.EditValue = DateTime.Now;

            // ResourceManager.GetString returns null for a missing key, which leaves that caption
            // empty.
            this.layoutControlGroup1.Text = main.resourceManager.GetString("strMainData");
            this.layoutControlItem1.Text = main.resourceManager.GetString("strStartDate");
            this.layoutControlItem2.Text = main.resourceManager.GetString("strEndDate");
            this.layoutControlItem3.Text = main.resourceManager.GetString("strEmployees");
            this.simpleButtonRefresh.Text = main.resourceManager.GetString("strRefresh");
            this.layoutControlItem4.Text = main.resourceManager.GetString("strDepartments");
            this.layoutControlItem5.Text = main.resourceManager.GetString("strResult");
        }

        /// <summary>
        /// Loads the employee for the node id into main.currentEmployee and recalculates that
        /// employee for the period with the routine for regime "1", "2" or "3"; inactive employees
        /// and unknown ids are skipped.
        /// </summary>
        internal void CalculateTimeAndAssiduity(TreeListNode node, DateTime dateStart, DateTime dateStop)
        {
            // The tree's iid value is converted to int and loaded into the shared
            // main.currentEmployee; after this call any later reader of main.currentEmployee sees
            // this node's employee.
            main.currentEmployee.fillEmployeeData(Convert.ToInt32(node.GetValue("iid")));

            this.isAction = true;
            
            // An empty iid is taken to mean that no employee was found for the id, so nothing is
            // calculated.
            if (main.currentEmployee.iid != "")
            {
                // Inactive employees are loaded but not recalculated.
                if (main.currentEmployee.dactive == true)
                {
                    AuxiliarCalcs aux = new AuxiliarCalcs();
                    string mensagem = "";
                    // Regimes are compared as strings; a regime other than "1", "2" or "3" runs no
                    // routine and leaves the message empty.
                    if(main.currentEmployee.iidregime=="1")
                    {
                        mensagem = aux.calculateRTimeAndAssiduityFlexible(main.currentEmployee, dateStart, dateStop, false);
                    }
                    else if(main.currentEmployee.iidregime == "3")
                    {
                        mensagem = aux.calculateRTimeAndAssiduityIrregular(main.currentEmployee, dateStart, dateStop, false);
                    }
                    else if(main.currentEmployee.iidregime=="2")
                    {
                        mensagem = aux.calculateRTimeAndAssiduityMylticlock(main.currentEmployee, dateStart, dateStop, false);
                    }
                    // The message is assembled but not returned or shown from this method.
                    mensagem = Environment.NewLine + ">" + main.currentEmployee.semployeenumber + " - " + main.currentEmployee.sname + Environment.NewLine + mensagem;
                }
            }
            this.isAction = false;
        }

        /// <summary>
        /// A null reference is accepted and leaves the captions unset; otherwise the height follows
        /// the main form, 125 pixels shorter.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            // The field is assigned before the null check, so passing null clears any earlier
            // reference.
            main = fm;
            if (main == null) return;
            // Captions come first, then the tree is filled from main; both need the reference set
            // above.
            InitializeLanguageResource();
            ActivateTreeList();
            // Only the height changes; for example, a main form 800 pixels high gives this control
            // 675 pixels, and the width stays as it is.
            Size = new System.Drawing.Size(Size.Width, main.Height - 125);
        }

        public void PrintGrid()
        {
            // Called by the Report button; it hands gridView1 as currently shown to FormUtils.
            FormUtils.generateHtmlFromGridView(gridView1);
        }


        #region renderizacao da grid
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {

        }

        #endregion


        #region Region Handlers TreeList
        /// <summary>
        /// Space flips only the focused node; unlike a click on the check image, it does not
        /// cascade to child nodes.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (treeList1.FocusedNode.Checked == false)
                    treeList1.FocusedNode.Checked = true;
                else
                    treeList1.FocusedNode.Checked = false;
                // Marks the key as handled so the tree does not also process the Space press
                // itself.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Only the check image toggles the node and its descendants; label clicks leave the check
        /// state and fall through only to update the caption.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the click position so the handler can tell a click on the check image from
            // one on the label or elsewhere.
            TreeListHitInfo info = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            if (info.Node != null)
            {
                if (info.HitInfoType == HitInfoType.Label)
                {
                }
                else if (info.HitInfoType == HitInfoType.StateImage)
                {
                    // The children get the node's new state before the node flips; for example,
                    // clicking a checked department unchecks it and all nodes below it.
                    selectDeselectChilds(info.Node, !info.Node.Checked);
                    info.Node.Checked = !info.Node.Checked;
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
            // Nodes[0] requires the tree to have at least one root node when this line runs.
            popupContainerEdit1.Text = GetTreeListString(treeList1.Nodes[0]);
        }

        private string GetTreeListString(DevExpress.XtraTreeList.Nodes.TreeListNode tcNode)
        {
            // Returns the same text for any node, so the caption does not list what is checked.
            return "Column/es Selected";
        }

        private void ActivateTreeList()
        {
            // Forces the tree to initialize before FormUtils fills it with checkable nodes from
            // main.
            treeList1.ForceInitialize();
            FormUtils.fillTreeListCheck(main, treeList1, false);
        }

        private void selectDeselectChilds(TreeListNode tcNode, bool selected)
        {
            // Depth-first recursion; a node without children stops the descent.
            for (int i = 0; i < tcNode.Nodes.Count; i++)
            {
                tcNode.Nodes[i].Checked = selected;
                if (tcNode.Nodes[i].Nodes.Count > 0)
                {
                    selectDeselectChilds(tcNode.Nodes[i], selected);
                }
            }
        }

        #endregion

        #region Background thread
        /// <summary>
        /// The worker is created and wired once; repeated calls keep the first instance. It is not
        /// started here.
        /// </summary>
        public void ActivateBackground2()
        {
            // The guard keeps a single worker, so the handlers below are never subscribed twice.
            if (_worker2 == null)
            {
                _worker2 = new BackgroundWorker();
                // CancelAsync throws InvalidOperationException unless this is true, and
                // DeactivateBackground2 calls it.
                _worker2.WorkerSupportsCancellation = true;
                _worker2.WorkerReportsProgress = true;
                _worker2.DoWork += new DoWorkEventHandler(_worker2_DoWork);
                _worker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker2_RunWorkerCompleted);
            }
        }

        /// <summary>
        /// Polls every 5 seconds while cycleCount is 1, skipping a pass while a calculation still
        /// runs; DeactivateBackground2 ends the loop by setting cycleCount to 0.
        /// </summary>
        void _worker2_DoWork(object sender, DoWorkEventArgs e)
        {
            // The loop tests only cycleCount, not CancellationPending, so stopping depends on
            // DeactivateBackground2 clearing the flag; it can take up to five seconds plus any
            // pass already running.
            while (this.cycleCount == 1)
            {
                if (calculatingData == false)
                {
                    loadData();
                }
                // Waits 5000 milliseconds between polls on the worker thread, so the UI is not
                // blocked.
                Thread.Sleep(5000);
            }

        }

        /// <summary>
        /// Recalculates only when main reports a change and forms are not closing; the flag keeps
        /// the next poll from starting a second calculation.
        /// </summary>
        private void loadData()
        {
            // main.change is not cleared here, so while it stays true each poll recalculates
            // again.
            if (main.change == true && main.closingForms == false)
            {
                calculatingData = true;
                // Passing false skips the placeholder row, which only the refresh button adds.
                showData(false);
                calculatingData = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread and from the refresh button, so grid access goes through
        /// Invoke in calculateTotalValues.
        /// </summary>
        private void showData(bool isLastData)
        {
            // An empty division selection with a pending error consumes the error flag and shows
            // nothing.
            if (popupContainerEdit1.EditValue == null && main.showError == true)
            {
                // The error flag is consumed, so the next call with an empty selection proceeds
                // past this check.
                main.showError = false;
                return;
            }
            selectedEmployees = main.popUpEmployeeList.selectedEmployees;

            // The inner loop walks the full node list again for each outer node, so every
            // department is calculated once per node in the tree.
            foreach (TreeListNode child in main.popUpSelectDivision._selectorDivisao.TreeDepartments.GetNodeList())
            {
                var checkedChildNodes = main.popUpSelectDivision._selectorDivisao.TreeDepartments.GetNodeList();
                foreach (TreeListNode c in checkedChildNodes)
                {
                    // Every node in the department tree is passed, checked or not, with main's
                    // last-check dates rather than the dates in the editors on this screen.
                    CalculateTimeAndAssiduity(c, main.startDateTimeLastCheck, main.stopDateTimeLastCheck);
                }
            }

            // calculateTotalValues marshals its grid calls through Invoke, which this method needs
            // because it also runs on the worker thread.
            calculateTotalValues();

            // After a manual refresh an empty grid gets an "id"/"Total" row holding -1 in each
            // column.
            if (isLastData == true)
            {//Tem de estar aqui para calcular os dados do ultimo registo 
                // isLastData is true only from the refresh button on the UI thread, so gridView1
                // is read here directly without Invoke.
                if (gridView1.RowCount == 0)
                {
                    DataColumn dc = new DataColumn("id");
                    // DataColumnCollection.Add throws DuplicateNameException if the table already
                    // has a column named id, and likewise for Total below.
                    result.Columns.Add(dc);

                    dc = new DataColumn("Total");
                    result.Columns.Add(dc);

                    DataRow row = result.NewRow();

                    row["id"] = -1;
                    row["Total"] = -1;

                    result.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Copies the grid's current data through its default view into a new table and rebinds it,
        /// with the update calls marshalled to the UI thread.
        /// </summary>
        private void calculateTotalValues()
        {
            // Invoke blocks the calling thread until the UI thread has run the call, and it needs
            // the control's window handle to exist.
            this.Invoke((MethodInvoker)(() => gridView1.BeginUpdate()));
            // Takes the table the grid currently shows, falling back to the previous result when
            // the grid has none; the data source must be a DataTable for the cast.
            result = (DataTable)gridControl1.DataSource ?? result;
            // ToTable copies the rows in the view's current sort and filter order into a new
            // table, so the grid is then bound to a copy and the old table is detached.
            result = result.DefaultView.ToTable();
            this.Invoke((MethodInvoker)(() => gridView1.EndUpdate()));
            // The new table is bound only after EndUpdate has run.
            this.Invoke((MethodInvoker)(() => gridControl1.DataSource = result));
        }

        void _worker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Stops the polling loop at its next check and asks the worker to cancel; a pass already
        /// running finishes first.
        /// </summary>
        public void DeactivateBackground2()
        {
            // The flag is cleared first because DoWork watches cycleCount, not the cancellation
            // request.
            this.cycleCount = 0;

            if (_worker2 != null)
            {
                // CancelAsync only sets CancellationPending on the worker; it does not interrupt
                // Thread.Sleep or a calculation in progress.
                _worker2.CancelAsync();
            }
        }

        #endregion

        #region handlers buttons
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // The new empty table is used only when the grid has no data source; otherwise
            // calculateTotalValues replaces it with a copy of the grid's table.
            result = new DataTable();
            loadLabels();
            showData(true);
        }

        #region load labels
        /// <summary>
        /// Any language other than "pt_pt" falls back to the English labels.
        /// </summary>
        private void loadLabels()
        {
            // "en_gb" and the default branch both load the English labels.
            switch (main.language)
            {
                case "en_gb":
                    loadEnLabels();
                    break;
                case "pt_pt":
                    loadPtPtLabels();
                    break;
                default:
                    loadEnLabels();
                    break;
            }
        }

        private void loadPtPtLabels()
        {
        }

        private void loadEnLabels()
        {
        }

        #endregion

        private void simpleButtonExceptions_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example a group row or an empty
            // grid, so nothing opens.
            if (gridView1.FocusedRowHandle >= 0)
            {
                FormDetailTimeTrackPoints fd = new FormDetailTimeTrackPoints();
                fd.setFormMain(this.main);

                Employees emp = new Employees();
                // The row's number column is converted to int and loaded into a new Employees
                // object, leaving main.currentEmployee as it was.
                emp.fillEmployeeData(Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridColumn1)));
                // The focused row's date is passed as a yyyy-MM-dd string, without its time.
                fd.InitFormData(Convert.ToDateTime(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridColumnDate)).ToString("yyyy-MM-dd"), emp);

                this.main.ShowPreview(fd, "Preview");
            }
        }

        /// <summary>
        /// The movement screen's worker is prepared before the preview and stopped once ShowPreview
        /// returns.
        /// </summary>
        private void simpleButtonMovements_Click(object sender, EventArgs e)
        {
            DetailedEmployeeMovement dem = new DetailedEmployeeMovement();
            dem.setFormMain(this.main);
            // The worker is created on the movement screen before ShowPreview.
            dem.ActivateBackground2();
            this.main.ShowPreview(dem, "Preview");
            dem.DeactivateBackground2();
        }

        /// <summary>
        /// After confirmation the dates (their day, without the time) are checked for order; an
        /// idFirstSelectedEmp of "-1" means all employees.
        /// </summary>
        private void simpleButtonRecalcAllData_Click(object sender, EventArgs e)
        {
            DateTime dateStart;
            DateTime dateStop;
            // The recalculation only proceeds on Yes; No leaves the grid and data unchanged.
            MessageBoxButtons buttonsOption = System.Windows.Forms.MessageBoxButtons.YesNo;
            DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(main.resourceManager.GetString("strDoYouWantIRecalculateAllData"),
                        main.resourceManager.GetString("strMessage"), buttonsOption, MessageBoxIcon.Question);

            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // An empty editor text means no date was chosen, which shows the date error and
                // stops.
                if (dateEditStart.Text.ToString().Length > 0 && dateEditEnd.Text.ToString().Length > 0)
                {
                    // Only the day parts are compared, so a start at 17:30 and an end at 09:00 on
                    // the same day are equal and pass the check.
                    dateStart = dateEditStart.DateTime.Date;
                    dateStop = dateEditEnd.DateTime.Date;
                    if (dateStart > dateStop)
                    {
                        XtraMessageBox.Show(main.resourceManager.GetString("strStartDateLaterEndDate"), main.resourceManager.GetString("strWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    XtraMessageBox.Show(main.resourceManager.GetString("strErrorInDateTime"), main.resourceManager.GetString("strWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // Reset before doAction, which replaces it with the table returned by
                // GetWorkResume.
                result = new DataTable();


                    // The employee popup reports "-1" when all employees are meant, and the
                    // caption then says so.
                    if (main.popUpEmployeeList.idFirstSelectedEmp.Equals("-1"))
                    {
                        this.doAction(popupContainerEdit1.EditValue != null ?
                        popupContainerEdit1.EditValue.ToString() : "Todos os departamentos", "Todos os Funcionarios", dateStart, dateStop);
                    }
                    else
                    {
                        // Otherwise the caption uses the text currently shown in the employee
                        // popup.
                        this.doAction(popupContainerEdit1.EditValue != null ?
                            popupContainerEdit1.EditValue.ToString() : "Todos os departamentos", main.popUpEmployeeList.popupContainerEdit1.Text.ToString(), dateStart, dateStop);
                    }
            }
        }

        /// <summary>
        /// Calculates again the employees checked in the tree (all of them when none is) over the
        /// period and shows their days; the caption tells the departments and employees chosen.
        /// </summary>
        private void doAction(string departments, string employees, DateTime dateStart, DateTime dateStop)
        {
            // Collects the idEmployees of every employee found, for the database query below.
            List<string> ids = new List<string>();
            List<TreeListNode> nodes = new List<TreeListNode>();
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                // Only nodes whose etype is "e" are taken, so department nodes are never
                // calculated.
                if (Convert.ToString(node.GetValue("etype")) == "e") nodes.Add(node);
            }
            // For example, with five employee nodes of which two are checked, only those two are
            // calculated; with none checked, all five are.
            if (nodes.Exists(n => n.Checked)) nodes = nodes.FindAll(n => n.Checked);
            foreach (TreeListNode node in nodes)
            {
                CalculateTimeAndAssiduity(node, dateStart, dateStop);
                // Reads main.currentEmployee just set by the call above; an unknown id leaves iid
                // empty and adds nothing, while an inactive employee is not recalculated but is
                // still listed.
                if (main.currentEmployee.iid != "") ids.Add(main.currentEmployee.idEmployees);
            }
            groupControl1.Text = departments + " - " + employees;
            // The ids are joined with commas, for example "12,40"; with no employees found the
            // string is empty.
            result = main.database.GetWorkResume(dateStart.Date, dateStop.Date, "", string.Join(",", ids));
            // A day never closed holds no closed state: it is shown open.
            foreach (DataRow row in result.Rows)
            {
                if (row["closedState"] == DBNull.Value) row["closedState"] = false;
            }
            // Bound on the UI thread, since this path starts from a button click.
            gridControl1.DataSource = result;
        }

        #endregion

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Checked nodes draw image 3 of imageCollection1 and unchecked nodes image 2; the -1
            // is replaced at once.
            if (e.Node.Checked == true) { e.NodeImageIndex = -1;  e.NodeImageIndex = 3; }
            else { e.NodeImageIndex = -1; e.NodeImageIndex = 2; }
        }

        /// <summary>
        /// Closes each selected day that is not yet closed and marks it closed in the grid only
        /// when the close call succeeds; afterwards the selection is cleared and the grid
        /// refreshed.
        /// </summary>
        private void simpleButtonCloseData_Click(object sender, EventArgs e)
        {
            // Holds grid row handles; group rows have negative handles.
            int[] row = gridView1.GetSelectedRows();
            for (int i = 0; i < row.Length; i++)
            {
                // Convert.ToBoolean throws InvalidCastException on DBNull, which is why doAction
                // turns a missing closedState into false.
                if (Convert.ToBoolean(gridView1.GetRowCellValue(row[i], gridColumnClosed)) == false)
                {
                    // The number column is read as the employee id passed to the close routine.
                    int idEmp = Convert.ToInt32(gridView1.GetRowCellValue(row[i], gridColumn1));
                    // The date is cut to its yyyy-MM-dd day, so the same day is both the start and
                    // the end of the closed range.
                    DateTime day = Convert.ToDateTime(Convert.ToDateTime(gridView1.GetRowCellValue(row[i], gridColumnDate)).ToString("yyyy-MM-dd"));
                    // main.currentEmployee is passed as it stands, holding whichever employee was
                    // loaded into it last, alongside idEmp.
                    if (AuxiliarCalcs.fechaRangoDias(day, day, idEmp, main.currentEmployee))
                    {
                        // Writes through the grid to the bound row, so the table also shows the
                        // day as closed.
                        gridView1.SetRowCellValue(row[i], gridColumnClosed, true);
                    }
                }
            }
            gridView1.BeginUpdate();
            try
            {
                // This selection is cleared again after EndUpdate; the lasting effect of the batch
                // is collapsed groups with the first row focused.
                gridView1.SelectAll();
                gridView1.CollapseAllGroups();
                gridView1.FocusedRowHandle = 0;
            }
            finally
            {
                gridView1.EndUpdate();
            }
            gridView1.ClearSelection();
            // Redraws the grid so the new closed values and the cleared selection show.
            gridView1.RefreshData();
        }

        /// <summary>
        /// Toggles between selecting every row and clearing the selection; the flag is not changed
        /// when the selection is altered by other means.
        /// </summary>
        private void simpleButtonSelectAll_Click(object sender, EventArgs e)
        {
            if (selectAll == false)
            {
                selectAll = true;
                gridView1.SelectAll();
            }
            else
            {
                selectAll = false;
                gridView1.ClearSelection();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container and the components it owns, among them imageCollection1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the screen: a group control and a layout control hold the date editors, the
        /// employee drop-down, the buttons and a grid with eighteen columns. The columns bind by
        /// FieldName, so names such as number, date and closedState must match the columns of the
        /// table from GetWorkResume. MultiSelect is needed by the Select All and Close Days
        /// buttons. The tree's iid and etype columns are hidden but are read by
        /// CalculateTimeAndAssiduity and doAction. The Exit button uses main?. so it does nothing
        /// before setFormMainReference.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditEnd = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.simpleButtonSair = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnIsOnVacancies = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIsOnAbsences = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCangedSchedule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIsento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMinWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEfectiveWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtraHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmplName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHasExceptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnExpectedBreakTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnBreakTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonExceptions = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMovs = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonRecalcAllData = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCloseData = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl1.SuspendLayout();
            this.layoutControl1.SuspendLayout();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditEnd);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.simpleButtonSair);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonExceptions);
            this.layoutControl1.Controls.Add(this.simpleButtonMovs);
            this.layoutControl1.Controls.Add(this.bttGenerateReport);
            this.layoutControl1.Controls.Add(this.simpleButtonRecalcAllData);
            this.layoutControl1.Controls.Add(this.simpleButtonSelectAll);
            this.layoutControl1.Controls.Add(this.simpleButtonCloseData);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // dateEditStart
            // 
            this.dateEditStart.Name = "dateEditStart";
            // 
            // dateEditEnd
            // 
            this.dateEditEnd.Name = "dateEditEnd";
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            // 
            // simpleButtonSair
            // 
            this.simpleButtonSair.Name = "simpleButtonSair";
            this.simpleButtonSair.Text = GeneralUtils.GetResourceByName("Exit");
            this.simpleButtonSair.Click += (sender, e) => main?.removeXtraUserControl(this);
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Click += new System.EventHandler(this.simpleButtonRefresh_Click);
            // 
            // simpleButtonExceptions
            // 
            this.simpleButtonExceptions.Name = "simpleButtonExceptions";
            this.simpleButtonExceptions.Text = GeneralUtils.GetResourceByName("Exceptions");
            this.simpleButtonExceptions.Click += new System.EventHandler(this.simpleButtonExceptions_Click);
            // 
            // simpleButtonMovs
            // 
            this.simpleButtonMovs.Name = "simpleButtonMovs";
            this.simpleButtonMovs.Text = GeneralUtils.GetResourceByName("Movements");
            this.simpleButtonMovs.Click += new System.EventHandler(this.simpleButtonMovements_Click);
            // 
            // bttGenerateReport
            // 
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.bttGenerateReport.Text = GeneralUtils.GetResourceByName("Report");
            this.bttGenerateReport.Click += (sender, e) => PrintGrid();
            // 
            // simpleButtonRecalcAllData
            // 
            this.simpleButtonRecalcAllData.Name = "simpleButtonRecalcAllData";
            this.simpleButtonRecalcAllData.Text = GeneralUtils.GetResourceByName("RecalculateAll");
            this.simpleButtonRecalcAllData.Click += new System.EventHandler(this.simpleButtonRecalcAllData_Click);
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Text = GeneralUtils.GetResourceByName("SelectAll");
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
            // 
            // simpleButtonCloseData
            // 
            this.simpleButtonCloseData.Name = "simpleButtonCloseData";
            this.simpleButtonCloseData.Text = GeneralUtils.GetResourceByName("CloseDays");
            this.simpleButtonCloseData.Click += new System.EventHandler(this.simpleButtonCloseData_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemDateEdit1,
                this.repositoryItemTimeEdit1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn1,
                this.gridColumnDate,
                this.gridColumnEmplName,
                this.gridColumnIsOnVacancies,
                this.gridColumnIsOnAbsences,
                this.gridColumnCangedSchedule,
                this.gridColumnIsento,
                this.gridColumnMinWorkHours,
                this.gridColumnEfectiveWorkHours,
                this.gridColumnExtraHours,
                this.gridColumnLate,
                this.gridColumnLateTime,
                this.gridColumnFault,
                this.gridColumnHasExceptions,
                this.gridColumnExpectedBreakTime,
                this.gridColumnBreakTime,
                this.gridColumn2,
                this.gridColumnClosed});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            // 
            // grid columns
            // 
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.FieldName = "number";
            this.gridColumn1.Caption = GeneralUtils.GetResourceByName("Number");
            this.gridColumn1.Visible = true;
            this.gridColumnDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumnDate.Name = "gridColumnDate";
            this.gridColumnDate.FieldName = "date";
            this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
            this.gridColumnDate.Visible = true;
            this.gridColumnEmplName.Name = "gridColumnEmplName";
            this.gridColumnEmplName.FieldName = "emplName";
            this.gridColumnEmplName.Caption = GeneralUtils.GetResourceByName("Name");
            this.gridColumnEmplName.Visible = true;
            this.gridColumnIsOnVacancies.Name = "gridColumnIsOnVacancies";
            this.gridColumnIsOnVacancies.FieldName = "onVacancies";
            this.gridColumnIsOnVacancies.Caption = GeneralUtils.GetResourceByName("OnVacation");
            this.gridColumnIsOnVacancies.Visible = true;
            this.gridColumnIsOnAbsences.Name = "gridColumnIsOnAbsences";
            this.gridColumnIsOnAbsences.FieldName = "onAbsences";
            this.gridColumnIsOnAbsences.Caption = GeneralUtils.GetResourceByName("InAbsence");
            this.gridColumnIsOnAbsences.Visible = true;
            this.gridColumnCangedSchedule.Name = "gridColumnCangedSchedule";
            this.gridColumnCangedSchedule.FieldName = "changedSchedule";
            this.gridColumnCangedSchedule.Caption = GeneralUtils.GetResourceByName("ChangedSchedule");
            this.gridColumnCangedSchedule.Visible = true;
            this.gridColumnIsento.Name = "gridColumnIsento";
            this.gridColumnIsento.FieldName = "isento";
            this.gridColumnIsento.Caption = GeneralUtils.GetResourceByName("Free");
            this.gridColumnIsento.Visible = true;
            this.gridColumnMinWorkHours.Name = "gridColumnMinWorkHours";
            this.gridColumnMinWorkHours.FieldName = "minWorkHours";
            this.gridColumnMinWorkHours.Caption = GeneralUtils.GetResourceByName("minWorkHours");
            this.gridColumnMinWorkHours.Visible = true;
            this.gridColumnEfectiveWorkHours.Name = "gridColumnEfectiveWorkHours";
            this.gridColumnEfectiveWorkHours.FieldName = "efectiveWorkHours";
            this.gridColumnEfectiveWorkHours.Caption = GeneralUtils.GetResourceByName("EfectiveWorkHours");
            this.gridColumnEfectiveWorkHours.Visible = true;
            this.gridColumnExtraHours.Name = "gridColumnExtraHours";
            this.gridColumnExtraHours.FieldName = "extraHours";
            this.gridColumnExtraHours.Caption = GeneralUtils.GetResourceByName("ExtraHours");
            this.gridColumnExtraHours.Visible = true;
            this.gridColumnLate.Name = "gridColumnLate";
            this.gridColumnLate.FieldName = "late";
            this.gridColumnLate.Caption = GeneralUtils.GetResourceByName("Late");
            this.gridColumnLate.Visible = true;
            this.gridColumnLateTime.Name = "gridColumnLateTime";
            this.gridColumnLateTime.FieldName = "lateTime";
            this.gridColumnLateTime.Caption = GeneralUtils.GetResourceByName("DelayTime");
            this.gridColumnLateTime.Visible = true;
            this.gridColumnFault.Name = "gridColumnFault";
            this.gridColumnFault.FieldName = "fault";
            this.gridColumnFault.Caption = GeneralUtils.GetResourceByName("MissedWork");
            this.gridColumnFault.Visible = true;
            this.gridColumnHasExceptions.Name = "gridColumnHasExceptions";
            this.gridColumnHasExceptions.FieldName = "existExceptions";
            this.gridColumnHasExceptions.Caption = GeneralUtils.GetResourceByName("ContainsExceptions");
            this.gridColumnHasExceptions.Visible = true;
            this.gridColumnExpectedBreakTime.Name = "gridColumnExpectedBreakTime";
            this.gridColumnExpectedBreakTime.FieldName = "expectedBreakHours";
            this.gridColumnExpectedBreakTime.Caption = GeneralUtils.GetResourceByName("ExpectedBreakTime");
            this.gridColumnExpectedBreakTime.Visible = true;
            this.gridColumnBreakTime.Name = "gridColumnBreakTime";
            this.gridColumnBreakTime.FieldName = "breakHours";
            this.gridColumnBreakTime.Caption = GeneralUtils.GetResourceByName("BreakHours");
            this.gridColumnBreakTime.Visible = true;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.FieldName = "scheduleName";
            this.gridColumn2.Caption = GeneralUtils.GetResourceByName("scheduleName");
            this.gridColumn2.Visible = true;
            this.gridColumnClosed.Name = "gridColumnClosed";
            this.gridColumnClosed.FieldName = "closedState";
            this.gridColumnClosed.Caption = GeneralUtils.GetResourceByName("Closed");
            this.gridColumnClosed.Visible = true;
            // The hours are times of day 1900-01-01: their hours and minutes shown.
            foreach (DevExpress.XtraGrid.Columns.GridColumn hours in new[] { this.gridColumnMinWorkHours, this.gridColumnEfectiveWorkHours, this.gridColumnExtraHours, this.gridColumnLateTime, this.gridColumnExpectedBreakTime, this.gridColumnBreakTime })
            {
                hours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                hours.DisplayFormat.FormatString = "HH:mm";
            }
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.treeListColumnId,
                this.treeListColumnType,
                this.treeListColumnName,
                this.treeListColumnNumber});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            // 
            // treeListColumnId
            // 
            this.treeListColumnId.FieldName = "iid";
            this.treeListColumnId.Name = "treeListColumnId";
            // 
            // treeListColumnType
            // 
            this.treeListColumnType.FieldName = "etype";
            this.treeListColumnType.Name = "treeListColumnType";
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.FieldName = "sname";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // treeListColumnNumber
            // 
            this.treeListColumnNumber.FieldName = "inumber";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem2.Control = this.dateEditEnd;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Control = this.popupContainerEdit1;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.simpleButtonSair;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Control = this.gridControl1;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem7.Control = this.simpleButtonRefresh;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem8.Control = this.simpleButtonExceptions;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem9.Control = this.simpleButtonMovs;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem10.Control = this.bttGenerateReport;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem13.Control = this.simpleButtonRecalcAllData;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem14.Control = this.simpleButtonSelectAll;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem15.Control = this.simpleButtonCloseData;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem7,
                this.layoutControlItem13,
                this.emptySpaceItem4,
                this.layoutControlItem5,
                this.layoutControlItem8,
                this.layoutControlItem9,
                this.layoutControlItem10,
                this.layoutControlItem14,
                this.layoutControlItem15,
                this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            // 
            // ShowEmployeeWorkResume
            // 
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ShowEmployeeWorkResume";
            this.popupContainerControl1.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
