using System;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;

namespace time.track
{
    /// <summary>
    /// User control for the daily summary of each employee's clock movements. ToolboxItem(false)
    /// keeps it out of the Visual Studio toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class RepEmplDayResumeMovs : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// FormMain - Referência à Form principal do programa
        /// </summary>
        private FormMain main;

        /// <summary>
        /// searchStart - Data de início de pesquisa
        /// </summary>
        private DateTime searchStart;
        /// <summary>
        /// searchStop -  Data de fim de pesquisa
        /// </summary>
        private DateTime searchStop;

        /// <summary>
        /// Resultado obtido da pesquisa dos movimentos na base de dados
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Like result, these summary tables are not created in the constructor, so they stay null
        /// until first assigned and must be checked before use.
        /// </summary>
        private DataTable resultResumeDelays;
        private DataTable resultResumeExtraHours;
        private DataTable resultResumeAbsences;
        private DataTable resultResumeFaults;


        /// <summary>
        /// selectedEmployees - Tabela com os funcionários selecionados bem como os departamentos às quais pertencem
        /// </summary>
        private DataTable selectedEmployees;

        /// <summary>
        /// Working tables for the delays, extra hours, absences and faults summaries. The
        /// constructor creates each one empty and without columns, so a schema must be built before
        /// values are stored in it.
        /// </summary>
        private DataTable selectedEmployeesResumeAbsences;
        private DataTable selectedEmployeesResumeExtraHours;
        private DataTable selectedEmployeesResumeDelays;
        private DataTable selectedEmployeesResumeFaults;

        /// <summary>
        /// selectedDepartmentsName - Lista com os nomes dos departamentos selecionados
        /// </summary>
        private readonly ArrayList selectedDepartmentsName;
        /// <summary>
        /// selectedEmployeesName - Lista com os nomes dos funcionários selecionados
        /// </summary>
        private readonly ArrayList selectedEmployeesName;
        /// <summary>
        /// selectedIdEmployees -  Lista com o número dos funcionários selecionados
        /// </summary>
        private readonly ArrayList selectedIdEmployees;


        private bool isAction;


        // DevExpress UserDesigner Controller
        private XRDesignMdiController mdiController;

        private readonly BackgroundWorker _worker;

        private IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExpectedWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAbsenceInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditShowAbsenceInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditShowDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHasErrors;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton btGenerateReportWeek;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SimpleButton btGenerateReportMovements;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton bt_ResumeExtraHours;
        private DevExpress.XtraEditors.SimpleButton bt_ResumeAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton bt_ResumeDelays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit checkEditShowColors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditShowJustification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNightWork;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNightWork;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckEdit checkEditShowFullEfectiveWorkHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;

        /// <summary>
        /// Constructor do controlo
        /// </summary>
        public RepEmplDayResumeMovs()
        {
            // Must run before the lines below, which read control fields that are null until
            // assigned.
            InitializeComponent();

            // Runs after InitializeComponent so that any control it updates already exists.
            this.InitializeLanguageResource();

            // Inicializar as datas para a filtragem com base no dia atual
            dateEditStart.EditValue = DateTime.Now.Date;
            // Both ends of the range default to today at midnight, because Date drops the time
            // part. At 14:30, both editors show today with 00:00, which gives a one-day range.
            dateEditStop.EditValue = DateTime.Now.Date;


            // Instancia listas e tabelas auxiliares
            selectedDepartmentsName = new ArrayList();
            // The name and id lists are readonly, so this constructor is the only place they can
            // be assigned. They start empty, never null, and any later change must go to their
            // contents rather than replace them.
            selectedEmployeesName = new ArrayList();
            selectedIdEmployees = new ArrayList();
            // A new DataTable has no columns, so its schema must be built before values are stored
            // in it.
            selectedEmployees = new DataTable();
            selectedEmployeesResumeDelays = new DataTable();
            selectedEmployeesResumeExtraHours = new DataTable();
            selectedEmployeesResumeAbsences = new DataTable();
            selectedEmployeesResumeFaults = new DataTable();

            // inicializar controlo para a activação da tecla enter
            isAction = false;

        } //end RepEmplDayResumeMovs()



        public void ActivateBackground(bool value)
        {
        }


        /// <summary>
        /// Runs on a thread-pool thread, so no control may be read or changed here. Data meant for
        /// the screen should be passed through e.Result, which RunWorkerCompleted receives.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
        }


        private void __searchMovByEmployeeResumeBetweenDate(DataTable employees)
        {
        }


        /// <summary>
        /// Raised through the synchronization context captured by RunWorkerAsync. When the worker
        /// is started from the UI thread, it runs there and may update the grid. If DoWork threw,
        /// e.Error holds the exception, and reading e.Result throws a TargetInvocationException
        /// wrapping it. If the work was cancelled, reading e.Result throws
        /// InvalidOperationException.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }


        public void setFormMainReference(FormMain fm)
        {
        } //end setFormMainReference()


        public void InitializeLanguageResource()
        {
        } //end InitializeLanguageResource()


        private void setUseCulture()
        {
        }


        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
        } //end simpleButtonSearch_Click()


        private void searchResume(bool recalculate)
        {
        }


        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
        }


        private void clearSelects()
        {
        } // end clearSelects()


        private void validateDates(DevExpress.XtraEditors.BaseEdit start, DevExpress.XtraEditors.BaseEdit stop)
        {
        }


        /// <summary>
        /// Setting e.Cancel to true here, or in the stop handler, keeps focus in that editor until
        /// its value is accepted.
        /// </summary>
        private void dateEditStart_Validating(object sender, CancelEventArgs e)
        {
        }


        private void dateEditStop_Validating(object sender, CancelEventArgs e)
        {
        }


        private void fillTreeList()
        {
        }


        private void _selectAllEmployees(TreeListNode node)
        {
        }


        private void _updateParentNodeCheckState(TreeListNode node, bool isChecked)
        {
        }


        private void _updateAllChildrenNodeCheck(TreeListNode node, bool isChecked)
        {
        }


        /// <summary>
        /// Raised for each node whenever it is drawn, so it should only pick an image and change no
        /// state.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
        }


        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
        }


        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
        }


        private void _uncheckAllNode(TreeListNode tln)
        {
        }


        private void popupContainerControl1_CloseUp(object sender, EventArgs e)
        {
        }


        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
        }


        private void setTreeListReference()
        {
        }


        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
        }


        private void checkEditShowAbsenceInfo_CheckedChanged(object sender, EventArgs e)
        {
        }


        private void checkEditShowDetails_CheckedChanged(object sender, EventArgs e)
        {
        }


        private void checkEditShowColors_CheckedChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Raised for every visible row each time it is painted, so it runs often and must not
        /// change data. Appearance set here affects drawing only.
        /// </summary>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
        }


        private void bt_designerReport_ItemClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Raised when a design panel of mdiController is loaded; anything attached here applies to
        /// that panel only.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
        }


        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
        }


        private void btGenerateReportWeek_Click(object sender, EventArgs e)
        {
        }


        private void btGenerateReportMovements_Click(object sender, EventArgs e)
        {
        }


        private void bt_ResumeExtraHours_Click(object sender, EventArgs e)
        {
        }


        private void bt_ResumeAbsences_Click(object sender, EventArgs e)
        {
        }


        private void bt_ResumeDelays_Click(object sender, EventArgs e)
        {
        }


        private void simpleButtonNightWork_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// disposing is true when called through Dispose() and false from the finalizer. Only in
        /// the first case may managed objects such as components be released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }


        private void InitializeComponent()
        {
        }


        #region DevExpress XtraReports Extensions


        /// <summary>
        /// Report designer command handler bound to the single XRDesignPanel given at construction.
        /// </summary>
        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
        {
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;
            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }
            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
            }
            /// <summary>
            /// Answers true for any command, so every command that reaches this handler is passed
            /// to HandleCommand. useNextHandler is never assigned, so it keeps the value the
            /// designer passed in.
            /// </summary>
            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
            {
                return true;
            }
            private void SaveCommandHandlerCustom()
            {
            }
        }
        #endregion

    }
}
