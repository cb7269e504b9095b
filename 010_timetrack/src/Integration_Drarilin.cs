using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using DevExpress.XtraEditors;


namespace time.track
{
    /// <summary>
    /// Panel for choosing departments or employees from a tree, a date range that starts as the
    /// current calendar month, and a folder for the exported schedule file. It is hidden from the
    /// designer toolbox because it has no parameterless constructor for the designer to call.
    /// </summary>
    [ToolboxItem(false)]
    public class Integration_Drarilin : DevExpress.XtraEditors.XtraUserControl
    {
        private ArrayList _selectedDepartments;
        private ArrayList _selectedEmployees;
        /// <summary>
        /// Readonly fixes only the reference; the table's rows and columns can still change.
        /// </summary>
        private readonly DataTable _finalresult = new DataTable();
        private bool _isAction;
        private readonly Drarilin drarilin;
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntryExit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCard;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDevice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.CheckEdit checkEditConvertCard;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        public Integration_Drarilin(FormMain main)
        {
            // Controls must exist before Localize walks them and before the date editors and tree
            // below are touched.
            InitializeComponent();
            main.Localize(this);
            InitializeLanguageResource();

            this.dateEditStart.DateTime = General.FirstDayOfCurrentMonth();
            this.dateEditStop.DateTime = General.LastDayOfCurrentMonth();
            // Assigned before the schedule handler runs. That handler is called directly with null
            // sender and args, so it must not read either.
            this.main = main;

            // imports schedules from a file by importing the file to external software
            simpleButtonGetFileMonthSchedules_Click(null, null);

            this.checkEditConvertCard.Checked = false;

            _isAction = true;

            //UI - TreeList
            treeList1.DataSource = Common.DataTableDepartments;
            // Expanding everything and then collapsing only the root leaves every branch open
            // underneath, so opening the root shows the full tree at once. Node 0 must exist; an
            // empty department table leaves nothing to index.
            treeList1.ExpandAll();
            treeList1.Nodes[0].Expanded = false;

            // Overwrites the first column of the root node with the pattern group value, and the
            // popup text below shows the matching pattern name.
            treeList1.Nodes[0].SetValue(0, CommonGlobalVariables.GlobalVariable_PatternDepartmentGroup);
            popupContainerEdit2.Text = CommonGlobalVariables.GlobalVariable_PatternDepartmentName;

            // Every node in the number column shows image 0 of imageCollection1.
            treeListColumnNumber.Images = imageCollection1;
            treeListColumnNumber.ImageIndex = 0;
            // Focus starts on the root node.
            treeList1.SetFocusedNode(treeList1.Nodes[0]);
        }

        public Integration_Drarilin(string temp)
        {
        }

        public void SetFormReference(ImportExport frm)
        {
        }

        public void InitializeLanguageResource()
        {
        }

        private void RefreshFormCount()
        {
        }

        private void InitializeTreeList()
        {
        }

        private void SetEmployeeDepartments(TreeListNode c)
        {
        }

        private void CheckChildNodes(TreeListNode node, bool check)
        {
        }

        private void CheckStateForNodeChildren(TreeListNode c, bool e)
        {
        }

        private void SetEmployeeDepartmentRecursive(TreeListNode c)
        {
        }

        private void UpdateSelectionText(string text)
        {
        }

        private void popupContainerControl1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        private void RefreshSelection()
        {
        }

        //ASSETS
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        // BUTTONS

        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
        }

        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
        }

        private void ExportFile()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
