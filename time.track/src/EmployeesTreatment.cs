/*
 * Hosts a time-tracking work screen as a DevExpress user control that is hidden from the toolbox.
 * It holds a search date range, DataTables for the overall results and for the selected employees,
 * and separate absence, extra-hour, delay and fault tables for each of those two sets. It also
 * keeps two lists filled for the selected employees and one BackgroundWorker that is reused on
 * every run. The constructor builds the designer components and then creates the lists.
 * ActivateBackground wires the worker's handlers, allows cancellation and starts the worker with
 * an integer argument; if that throws, the wait state is cleared and the error is reported.
 */
namespace time.track
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using Microsoft.CSharp.RuntimeBinder;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using time.track.logic;

    [ToolboxItem(false)]
    public partial class EmployeesTreatment : XtraUserControl
    {
        private FormMain main;
        private DateTime searchStart;
        private DateTime searchStop;
        private DataTable result;
        private DataTable selectedEmployees;
        private DataTable resultResumeAbsences;
        private DataTable resultResumeExtraHours;
        private DataTable resultResumeDelays;
        private DataTable resultResumeFaults;
        private DataTable selectedEmployeesResumeAbsences;
        private DataTable selectedEmployeesResumeExtraHours;
        private DataTable selectedEmployeesResumeDelays;
        private DataTable selectedEmployeesResumeFaults;
        /// <summary>
        /// Readonly fixes only the list reference, which is assigned in the constructor; the list
        /// contents can still be added to or cleared.
        /// </summary>
        private readonly ArrayList selectedEmployeesName;
        private readonly ArrayList selectedIdEmployees;
        /// <summary>
        /// One worker instance is created with the control and shared by every ActivateBackground
        /// call, so only one background run can be active at a time.
        /// </summary>
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        private int focusedRow;
        private int topRow;
        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DateEdit dateEditStop;
        private DateEdit dateEditStart;
        private SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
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
        private DXErrorProvider dxErrorProvider1;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private GridColumn gridColumnEmpId;
        private GridColumn gridColumnEmpNumber;
        private GridColumn gridColumnEmpName;
        private GridColumn gridColumnEmpDep;
        private GridColumn gridColumnMovEntry1;
        private GridColumn gridColumnMovExit1;
        private GridColumn gridColumnExpectedWorkHours;
        private GridColumn gridColumnEfectiveWorkHours;
        private GridColumn gridColumnExtraHours;
        private GridColumn gridColumnLateTime;
        private GridColumn gridColumnExtraInfo;
        private GridColumn gridColumnMovEntry2;
        private GridColumn gridColumnMovEntry3;
        private GridColumn gridColumnMovEntry4;
        private GridColumn gridColumnMovEntry5;
        private GridColumn gridColumnMovExit2;
        private GridColumn gridColumnMovExit3;
        private GridColumn gridColumnMovExit4;
        private GridColumn gridColumnMovExit5;
        private GridColumn gridColumnAbsenceInfo;
        private SimpleButton simpleButtonRecalculate;
        private LayoutControlItem layoutControlItem10;
        private EmptySpaceItem emptySpaceItem2;
        private GridColumn gridColumnHasErrors;
        private LayoutControlItem layoutControlItem11;
        private EmptySpaceItem emptySpaceItem3;
        private LabelControl labelControlLastProcess;
        private LabelControl labelControlDepartment;
        private LabelControl labelControlNumber;
        private LabelControl labelControlName;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem3;
        private GridColumn gridColumnPackageHours;
        private GridColumn gridColumnAbsences;
        private RepositoryItemButtonEdit repositoryItemButtonEditAbsences;
        private GridColumn gridColumnVacations;
        private GridColumn gridColumnMovements;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn gridColumnIdWorkResume;
        private GridColumn gridColumnApprovals;
        private RepositoryItemButtonEdit repositoryItemButtonEditVacations;
        private RepositoryItemButtonEdit repositoryItemButtonEditMovements;
        private RepositoryItemButtonEdit repositoryItemButtonEditAppovals;
        private EmptySpaceItem emptySpaceItem5;
        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem13;
        private PictureEdit pictureEdit3;
        private PictureEdit pictureEdit2;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private SimpleButton simpleButtonApproveAll;
        private LayoutControlItem layoutControlItem16;
        private SimpleButton simpleButtonDeleteMovements;
        private LayoutControlItem layoutControlItem17;
        private GridColumn gridColumnExtraHoursManual;
        private GridColumn gridColumnPackageHoursManual;
        private GridColumn gridColumnIdHoursPackageResume;
        private ImageCollection imageCollection1;
        private GridColumn gridColumnClosed;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem18;
        private GridColumn gridColumnefectiveWorkHoursManual;
        private GridColumn gridColumnefectiveWorkHoursManualValue;

        /// <summary>
        /// InitializeComponent runs before the two ArrayLists are created, so designer code that
        /// reached selectedEmployeesName or selectedIdEmployees would find them null.
        /// </summary>
        public EmployeesTreatment()
        {
            this.InitializeComponent();
            // Both lists start empty for each new control instance.
            this.selectedEmployeesName = new ArrayList();
            this.selectedIdEmployees = new ArrayList();
        }

        /// <summary>
        /// The integer is handed to RunWorkerAsync unchanged, so Worker_DoWork receives it boxed in
        /// DoWorkEventArgs.Argument; this method interprets nothing itself.
        /// </summary>
        public void ActivateBackground(int value)
        {
            try
            {
                // Handlers are removed before being added, so each call leaves a single
                // subscription for DoWork and RunWorkerCompleted.
                this._worker.DoWork -= new DoWorkEventHandler(this.Worker_DoWork);
                this._worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
                this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
                // Without this flag, a later CancelAsync call on the worker would throw
                // InvalidOperationException instead of requesting cancellation.
                this._worker.WorkerSupportsCancellation = true;
                // Starts Worker_DoWork on a thread-pool thread and returns at once; if the worker
                // is still busy from an earlier call, this throws InvalidOperationException and
                // control goes to the catch below.
                this._worker.RunWorkerAsync(value);
            }
            catch (Exception exception)
            {
                // Reached only when wiring or starting failed, so this call started no run;
                // calling SetWaitState with false before the message keeps the control from
                // staying in its waiting state.
                this.SetWaitState(false);
                // The second argument is a fixed label that names the failing method in the error
                // report.
                ErrorHandler.ExceptionMessage(exception, "ActivateBackground(EmployeesTreatment)");
            }
        }
    }
}
