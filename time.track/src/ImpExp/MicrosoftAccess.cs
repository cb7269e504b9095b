/*
 * Sets up an XtraUserControl that reads from an Access file through OleDb. Its constructor creates
 * every child control through InitializeComponent, and the hosting form is handed in afterwards
 * through SetFormReference. Messages go out through the static FormPrincipalBase2.ShowMessage, not
 * through that form reference. The components container is the owner that Dispose releases before
 * the base control.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace time.track.ImpExp
{
    /// <summary>
    /// Screen for reading records out of an Access database file through OleDb. It has fields for
    /// the file path, password and provider, plus year and month pickers. Departments and employees
    /// are shown in a tree inside a popup, and a grid lists each employee's id, number and name.
    /// </summary>
    public class MicrosoftAccess : XtraUserControl
    {
        /// <summary>
        /// Stays null until SetFormReference is called. Nothing in the constructor sets it.
        /// </summary>
        private FormMain main;
        private DataTable result;
        /// <summary>
        /// Both lists are readonly references: their contents may change, but the lists themselves
        /// cannot be replaced after construction.
        /// </summary>
        private readonly ArrayList selectedDepartments;
        private readonly ArrayList selectedEmployees;
        private bool isAction;
        /// <summary>
        /// Holds the components created with it, such as imageCollection1, so they are released
        /// together in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGenerateReport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditYear;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMonth;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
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
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPass;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpenFile;
        private DevExpress.XtraEditors.TextEdit textEditPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEditProvider;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// All child controls exist once this returns, so any member that touches them can be
        /// called right after construction.
        /// </summary>
        public MicrosoftAccess()
        {
            InitializeComponent();
        }

        public void InitializeLanguageResource()
        {
        }

        public void SetFormReference(FormMain fm)
        {
            main = fm;
        }

        internal void ImportData(ImportExport importExport)
        {
        }

        private void LoadDepartments()
        {
        }

        private void LoadData(int year, int month)
        {
        }

        private void LoadPeriods()
        {
        }

        private DataTable ConvertToDataTable(OleDbDataReader reader)
        {
            return null;
        }

        public DataTable SQLRun(string sql, string connection)
        {
            return null;
        }

        private void UpdateSelectedItems(TreeListNode node)
        {
        }

        private void SetCheckedChildNodes(TreeListNode node, bool check)
        {
        }

        private void SetCheckedParentNodes(TreeListNode node, bool check)
        {
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void SetCheckedNode(TreeListNode node)
        {
        }

        /// <summary>
        /// Uses the static FormPrincipalBase2.ShowMessage rather than the main reference, so it
        /// does not depend on SetFormReference having been called.
        /// </summary>
        private void ShowMessage(string message)
        {
            FormPrincipalBase2.ShowMessage(message);
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
        }

        private Hashtable GetSelectedItems()
        {
            return null;
        }

        private void simpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
        }

        private void comboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
        }

        private void FillGrid()
        {
        }

        private void simpleButtonOpenFile_Click(object sender, EventArgs e)
        {
        }

        private void textEditPath_EditValueChanged(object sender, EventArgs e)
        {
        }

        private string GetConnectionString()
        {
            return null;
        }

        /// <summary>
        /// components is disposed only when disposing is true, that is on an explicit Dispose call
        /// and not from the finalizer. base.Dispose runs last in both cases, so the control itself
        /// is torn down after what it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the controls. imageCollection1 is the one built with the components
        /// container, which ties its lifetime to this control's Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            simpleButtonGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEditYear = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            treeList1 = new DevExpress.XtraTreeList.TreeList();
            treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            textEditPassword = new DevExpress.XtraEditors.TextEdit();
            layoutControlItemPass = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButtonOpenFile = new DevExpress.XtraEditors.SimpleButton();
            textEditPath = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            textEditProvider = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        }
    }
}
