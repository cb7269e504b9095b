#region Using Directives

using System;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using time.track.logic;
using time.track.utils;
using time.track.framework;
using UserControl = System.Windows.Forms.UserControl;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.ViewInfo;
using System.CodeDom;
using DataLayer;
using DataTable = System.Data.DataTable;
#endregion

namespace time.track
{
    [ToolboxItem(false)]
    public partial class Integration_Dynamics : XtraUserControl
    {
        #region Globals

        private ArrayList _selectedDepartments;
        private ArrayList _selectedEmployees;
        private readonly DataTable _finalresult;
        private bool _isAction;
        private readonly FormMain main;

        #endregion

        #region Controls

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
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDuration;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHours;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #endregion

        #region Construtores

        /// <summary>
        /// The constructor needs a FormMain that supplies the localized strings through
        /// RegistryCache and StringsTreeView.
        /// </summary>
        public Integration_Dynamics(FormMain main)
        {
            this.main = main;

            InitializeComponent();

            // This must come after InitializeComponent, because it writes captions on controls
            // created there.
            InitializeLanguageResource();

            _selectedDepartments = new ArrayList();
            _selectedEmployees = new ArrayList();
            // This placeholder stays until the popup first closes, when the close handler replaces
            // it.
            popupContainerEdit2.Text = "Selecione o funcionário";

            // Columns.Add(name) gives each column the string type, so all six hold text. The order
            // added sets the indexes: employee no is 0 and the hours column is 5.
            _finalresult = new DataTable();
            _finalresult.Columns.Add("employee no");
            _finalresult.Columns.Add("Employee name");
            _finalresult.Columns.Add("registration date");
            _finalresult.Columns.Add("workCode");
            _finalresult.Columns.Add("duration");
            _finalresult.Columns.Add("Duração em Horas");

            // The default range ends now and starts exactly 24 hours earlier, keeping the time of
            // day. At 10:30, for example, it runs from 10:30 yesterday to 10:30 today.
            dateEditStart.EditValue = DateTime.Now.AddDays(-1);
            dateEditStop.EditValue = DateTime.Now;
        }

        #endregion

        public void InitializeLanguageResource()
        {
            emptySpaceItem1.Text = "";
            emptySpaceItem2.Text = Environment.NewLine;
            layoutControlItem7.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.EMPLOYEE_SELECTION);

            #region Funcionarios

            treeListColumnName.Caption = main.resourceManager.GetString("employee");
            treeListColumnNumber.Caption = main.resourceManager.GetString("employeenumber");
            #endregion

            gridColumnCode.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.CODE);
            gridColumnDate.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATE);
            gridColumnDuration.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DURATION);
            gridColumnHours.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.HOURS);
            gridColumnName.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.NAME);
            gridColumnNumber.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.NUMBER);
            layoutControlItem8.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.SAVE_DIRECTORY);
            simpleButtonGetFileMonthSchedules.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.SEARCH_SCHEDULE);
            simpleButtonCreateFile.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.CREATE_FILE);
            // This assumes the designer gives radioGroup1 at least two items. With fewer, the
            // index throws.
            radioGroup1.Properties.Items[0].Description = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.START_DATE_IN_SCHEDULE);
            radioGroup1.Properties.Items[1].Description = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.FINAL_DATE_IN_SCHEDULE);
        }

        #region Methodos

        /// <summary>
        /// This checks or unchecks every descendant, depth first. parentNode's own check state is
        /// left as it is. Recursion goes as deep as the tree.
        /// </summary>
        private void MarkChildNodes(TreeListNode parentNode, bool checkedValue)
        {
            // Iterate node's children
            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                childNode.Checked = checkedValue;
                // If child is has children then run this start over again
                if (childNode.HasChildren)
                {
                    MarkChildNodes(childNode, checkedValue);
                }
            }
        }

        private void MarkAllChildNodes(TreeListNode parentNode, bool checkedValue)
        {
            // Iterate all nodes
            var iterator = parentNode.TreeList.NodesIterator;
            iterator.DoOperation(new Action<TreeListNode>(this.FindChildren));
        }

        private void FindChildren(TreeListNode childNode)
        {
        }

        /// <summary>
        /// The text shows "Departamento" only when exactly one department is selected. Zero or
        /// several selected show "Funcionário".
        /// </summary>
        void popupControlContainerTest1_CloseUpGestao(object sender, ClosedEventArgs e)
        {
            popupContainerEdit2.Text = _selectedDepartments.Count == 1 ? "Departamento" : "Funcionário";
            _isAction = false;
        }

        /// <summary>
        /// Image 0 is an expanded parent, 1 a collapsed parent and 2 a leaf. The image list order
        /// must match.
        /// </summary>
        private void SetTreeViewImages(object sender, GetStateImageEventArgs e)
        {
            TreeListNode node = e.Node;
            if (node.HasChildren)
                e.NodeImageIndex = node.Expanded ? 0 : 1;
            else
                e.NodeImageIndex = 2;
        }

        private void treeList1_MouseDownEvent(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This acts on the focused node, not on the node under the pointer.
            TreeListNode currentNode = treeList1.FocusedNode;
            ExpandCurrentNode(currentNode);
        }

        private void treeList1_KeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TreeListNode currentNode = treeList1.FocusedNode;
            // Returns when no node has focus, so keys on an empty tree do nothing.
            if (currentNode == null)
                return;

            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Space:
                    // Space toggles only the focused node; its children keep their state.
                    currentNode.Checked = !currentNode.Checked;
                    break;
                case System.Windows.Forms.Keys.Right:
                    ExpandCurrentNode(currentNode);
                    break;
            }
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        { }

        private void radioGroup1_EditValueChanged(object sender, EventArgs e)
        { }
        
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        { }

        private void simpleButton1_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// This removes every single quote, so "a'b'c" becomes "abc". A null argument throws on
        /// Replace.
        /// </summary>
        private string CorrectName(string teste)
        {
            teste = teste.Replace("'", "");
            return teste;
        }
        #endregion

        /// <summary>
        /// The components field is set to null after disposal, so a second call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (components != null)
            {
                components.Dispose();
                components = null;
            }

            base.Dispose(disposing);
        }

        private void ExpandCurrentNode(TreeListNode currentNode)
        {
        }
    }
}
