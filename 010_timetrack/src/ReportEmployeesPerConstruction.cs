namespace time.track
{
    using DataLayer;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections;
    using System.Collections.Generic;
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
    /// Report screen listing employees per building site for a chosen month and year, filtered by
    /// the checkable tree.
    /// </summary>
    [ToolboxItem(false)]
    public class ReportEmployeesPerConstruction : XtraUserControl
    {
        private FormMain main;

        private DataTable result;

        private DataTable constructions;

        private DataTable costCenter;

        /// <summary>
        /// Four selection lists; the report click checks three of them and passes the construction
        /// and cost-centre lists to the model.
        /// </summary>
        private readonly ArrayList selectedDepartments;

        private readonly ArrayList selectedEmployees;

        private readonly ArrayList selectedConstructions;

        private readonly ArrayList selectedCostCenter;

        private bool isAction;

        private XRDesignMdiController mdiController;

        private IContainer components;
        private GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButtonGenerateReport;
        private SimpleButton simpleButtonCancel;
        private GridControl gridControl1;
        private GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private SimpleButton simpleButtonRefresh;
        private ComboBoxEdit comboBoxEditYear;
        private ComboBoxEdit comboBoxEditMonth;
        private PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private GridColumn gridColumnIdEmployee;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnName;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        public ReportEmployeesPerConstruction()
        {           
        }

        /// <summary>
        /// Needed before generating, since validation messages read their text through this
        /// reference.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        public override void Refresh()
        {            
        }

        public void InitializeLanguageResource()
        {
        }

        private void setupTreeView()
        {           
        }

        private void loadPeriods(int month, int year)
        {
        }

        private void loadConstructions()
        {
        }

        private void selectAll()
        {
        }

        private void TreeHelper_FocusedNodeChanged(string opt, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {            
        }

        private void CheckUncheckAllChildren(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
        }

        /// <summary>
        /// Returns true for any argument, including null.
        /// </summary>
        public static bool GetSelected(object obj)
        {
            return true;
        }

        private void CheckUncheckAllRoot(DevExpress.XtraTreeList.Nodes.TreeListNode parent, bool check)
        {         
        }

        private void CheckUncheckSons(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode, bool check)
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

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {           
        }

        private void ReportQueryEmployeesLogsModal_Load(object sender, EventArgs e)
        {
            // Runs when the control first loads, ahead of any button click.
            this.loadConstructions();
        }

        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            return null;
        }

        private void simpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Both combos are validated before returning, so each empty one gets its error text in
            // the same pass.
            bool errors = false;

            comboBoxEditMonth.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;

            // A null or empty-string EditValue counts as no choice.
            if (comboBoxEditMonth.EditValue == null || comboBoxEditMonth.EditValue.Equals(""))
            {
                comboBoxEditMonth.ErrorText = main.resourceManager.GetString("emptyMonth");
                errors = true;
            }

            comboBoxEditYear.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;


            if (comboBoxEditYear.EditValue == null || comboBoxEditYear.EditValue.Equals(""))
            {
                comboBoxEditYear.ErrorText = main.resourceManager.GetString("emptyYear");
                errors = true;
            }

            // The button is re-enabled on this early return because validation runs before the
            // busy guard below disables it.
            if (errors == true)
            {
                XtraMessageBox.Show(main.resourceManager.GetString("msgFillAllData"), main.resourceManager.GetString("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                simpleButtonGenerateReport.Enabled = true;
                return;
            }

            // Enabled doubles as a busy guard; a click while it is false does nothing here.
            if (null != simpleButtonGenerateReport && simpleButtonGenerateReport.Enabled == true)
            {
                simpleButtonGenerateReport.Enabled = false;

                // The combo items must be KeyValuePair<int, string>; the int Key is what reaches
                // the query, and any other item type throws InvalidCastException.
                int month = ((KeyValuePair<int, string>)comboBoxEditMonth.SelectedItem).Key;
                int year = ((KeyValuePair<int, string>)comboBoxEditYear.SelectedItem).Key;

                // Selection is gathered only while the department list is empty; once it holds
                // entries, the lists are used as they are.
                if (selectedDepartments.Count == 0)
                {
                    this.collectSelectedIDs();
                }

                /// Caso nao exista nada selecionado, deve marcar tudo
                if (selectedDepartments.Count == 0 && selectedConstructions.Count == 0 && selectedCostCenter.Count == 0)
                {
                    this.selectAll();
                    this.loadConstructions();
                }

                ReportEmployeesPerConstructionModel RI = new ReportEmployeesPerConstructionModel();
                // The query takes sites, month, year and cost centres; departments only steer the
                // fallback above.
                DataTable dtResult = RI.getReportEmployeesPerConstruction(selectedConstructions, month, year, selectedCostCenter);


                ReportEmployeesPerConstructionDesigner report = new ReportEmployeesPerConstructionDesigner();

                report.setData(dtResult);

                // Show is modeless, so the button comes back as soon as the viewer opens.
                FormReportViewer r = new FormReportViewer();
                r.Initialize(report);
                r.Show();
                simpleButtonGenerateReport.Enabled = true;
            }
        }

        private void popupContainerControl1_CloseUp(object sender, ClosedEventArgs e)
        {
        }

        private void simpleButtonRefresh_Click_1(object sender, EventArgs e)
        {
        }

        private void bt_designerReport_Click(object sender, EventArgs e)
        {
        }

        private void designerLoaded(object sender, DesignerLoadedEventArgs e)
        {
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
    }
}
