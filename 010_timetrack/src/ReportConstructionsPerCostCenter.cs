namespace time.track
{
    using DataLayer;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using time.track;
    using System.Drawing.Printing;

    using ClosedXML.Excel;

    using time.track.utils;
    using time.track.logic;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UserDesigner;

    /// <summary>
    /// Report screen listing building sites per cost centre; the checkable tree picks which cost
    /// centres and sites the report covers.
    /// </summary>
    [ToolboxItem(false)]
    public class ReportConstructionsPerCostCenter : XtraUserControl
    {
        private FormMain main;

        private DataTable movs;

        /// <summary>
        /// The readonly lists keep one instance for the control's lifetime. The report click reads
        /// their Count and passes them to the model as they stand.
        /// </summary>
        private readonly ArrayList selectedCostCenter;

        private readonly ArrayList selectedConstructions;

        private bool isAction;

        private readonly string idEmployee;

        private DataTable costCenter;

        private DataTable constructions;

        private XRDesignMdiController mdiController;

        private IContainer components;
        private GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButtonExit;
        private GridControl gridControl1;
        private GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private GridColumn gridColumnBeginDate;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridColumn gridColumnEndDate;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private GridColumn gridColumnActive;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DXErrorProvider dxErrorProvider1;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private GridColumn gridColumnEmpId;
        private GridColumn gridColumnConstructionNumber;
        private GridColumn gridColumnConstructionName;
        private SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private GridColumn gridColumnCountEmployees;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        public ReportConstructionsPerCostCenter()
        {      
        }

        public void InitializeLanguageResource()
        {            
        }

        /// <summary>
        /// Must run before a click reaches the already-generated branch, which reads its message
        /// text through this reference.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        public void PrintGrid()
        {
        }

        public override void Refresh()
        {
        }

        private void setupTreeView()
        {           
        }

        private void treeList1_CellValueChanged(object sender, EventArgs e)
        {          
        }

        private void treeList1_ColumnChanged(object sender, EventArgs e)
        {
            // Hides the second tree column whenever the column set changes; the Count check keeps
            // the index in range while fewer than two columns exist.
            if (treeList1.Columns.Count > 1) treeList1.Columns[1].Visible = false;
        }

        private void loadConstructions()
        {
        }

        private void selectAll()
        {
        }

        private void loadCostCenters()
        {
        }

        private void TreeHelper_NodeChecked(string opt, DevExpress.XtraTreeList.Nodes.TreeListNode n)
        {
            // Forwards a check only when the checked node is the focused one, matched by Id;
            // FocusedNode is null when nothing has focus.
            if (treeList1.FocusedNode != null && treeList1.FocusedNode.Id.Equals(n.Id))
            {
                this.TreeHelper_FocusedNodeChanged(opt, treeList1.FocusedNode);
            }
        }

        private void TreeHelper_FocusedNodeChanged(string opt, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {           
        }

        private void CheckUncheckAllChildren(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {            
        }

        private void CheckUncheckSons(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode, bool check)
        {           
        }

        private void CheckUncheckAllRoot(DevExpress.XtraTreeList.Nodes.TreeListNode parent, bool check)
        {            
        }

        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {            
        }

        private void collectSelectedIDs()
        {            
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {            
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void getSelected(DevExpress.XtraTreeList.Nodes.TreeListNode results)
        {           
        }

        private void markSelected(string id)
        {
        }

        private void popupContainerControl1_CloseUp(object sender, ClosedEventArgs e)
        {
        }

        /// <summary>
        /// Builds the sites-per-cost-centre report from the current tree selection and opens it in
        /// its own viewer window.
        /// </summary>
        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            // The Enabled flag doubles as a busy guard: a click that arrives while it is false
            // shows a message instead of starting another report.
            if (bttGenerateReport != null && bttGenerateReport.Enabled == true)
            {
                bttGenerateReport.Enabled = false;
                // Runs before the Count check below, which reads the lists right after this call.
                this.collectSelectedIDs();

                // Both lists empty means no filter was picked; selectAll and loadConstructions run
                // first so the query below comes after them.
                if (selectedCostCenter.Count == 0 && selectedConstructions.Count == 0)
                {
                    this.selectAll();
                    this.loadConstructions();
                }

                ReportConstructionsPerCostCenterModel RI = new ReportConstructionsPerCostCenterModel();
                DataTable dtResult = RI.getAllCostCenterConstruction(selectedCostCenter, selectedConstructions);

                ReportConstructionsPerCostCenterDesigner report = new ReportConstructionsPerCostCenterDesigner();

                report.setData(dtResult);

                // Show is modeless, so the button is re-enabled as soon as the viewer opens, not
                // when it closes.
                FormReportViewer r = new FormReportViewer();
                r.Initialize(report);
                r.Show();

                bttGenerateReport.Enabled = true;
            }
            else 
            {
                XtraMessageBox.Show(main.resourceManager.GetString("msgAlreadyGenerated"));                
            }
        }

        private void refreshSelection()
        {
        }

        private void ReportConstructionsPerCostCenter_Load(object sender, EventArgs e)
        {
            // Runs when the control first loads, ahead of any button click.
            this.loadConstructions();
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers a control whose designer code created no container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

#region Nested type: SaveCommandHandler

        /// <summary>
        /// Report-designer command handler; each command it accepts ends in Save.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            private readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel)
            {
            }

            #region ICommandHandler Members

            public void HandleCommand(ReportCommand command, object[] args)
            {
                // The value CanHandleCommand writes back is not read here.
                bool useNextHandler = false;
                if (!this.CanHandleCommand(command, ref useNextHandler))
                    return;
                this.Save();
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                // Accepts every command and leaves useNextHandler true, so the designer's next
                // handler still runs after this one.
                useNextHandler = true;
                return true;
            }

            private void Save()
            {
            }

            #endregion


        }
#endregion

        private void designerLoaded(object sender, DesignerLoadedEventArgs e)
        {
        }

        private void bt_designerReport_Click(object sender, EventArgs e)
        {
        }

    }
}
