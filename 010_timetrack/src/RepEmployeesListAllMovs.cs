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
    /// RepEmployeesListAllMovs -- User Control que controla os relatórios de listagem dos movimentos efectuados pelos funcionários
    /// </summary>
    [ToolboxItem(false)]
    public class RepEmployeesListAllMovs : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// FormMain - Referência à Form principal do programa
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Tabela com os movimentos
        /// </summary>
        private DataTable movs;
        // Lista dos departamentos selecionados
        private readonly ArrayList selectedDepartments;
        // Lista dos funcionários selecionados
        private readonly ArrayList selectedEmployees;
        private bool isAction;
        private readonly string idEmployee;
        //Report Builder
        private XRDesignMdiController mdiController;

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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHour;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDeviceName;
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
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraInfo;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public RepEmployeesListAllMovs()
        {
            // Must run before the lines below, which read control fields that are null until
            // assigned.
            InitializeComponent();

            // Runs after InitializeComponent so that any control it updates already exists.
            InitializeLanguageResource();

            // Inicializar as datas para a filtragem com base no dia atual
            dateEditStart.EditValue = DateTime.Now.Date;
            // Start and stop both default to today at midnight, since Date drops the time part. At
            // 09:15, both editors show today with 00:00.
            dateEditStop.EditValue = DateTime.Now.Date;

            // Instancia as listadas auxiliares
            selectedDepartments = new ArrayList();
            // Both lists are readonly, so this constructor is the only place they can be assigned.
            // They start empty, and later changes must go to their contents.
            selectedEmployees = new ArrayList();

            // Inicializar controlo accionado do enter em falso
            isAction = false;
        }

        public void InitializeLanguageResource()
        {
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        public void PrintGrid()
        {
        }

        private void setUseCulture()
        {
        }

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
        }

        private void clearSelects()
        {
        }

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

        private void populateSelecStructure(string searchColumn)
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

        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
        }

        private void bt_designerReport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised when a design panel of mdiController is loaded; anything attached here applies to
        /// that panel only.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
        }

        /// <summary>
        /// disposing is true when called through Dispose() and false from the finalizer. Only then
        /// may managed objects such as components be released.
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
        { // Report Builder
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;
            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }
            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
            }
            /// <summary>
            /// Answers true for any command, so every command reaching this handler goes to
            /// HandleCommand. useNextHandler keeps the value passed in.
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
