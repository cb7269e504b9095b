using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    /// <inheritdoc />
    [ToolboxItem(false)]
    public partial class ReportTaskEmployee : XtraUserControl
    {
        private DataTable dtTaskManagements;
        private FormMain main;
        private DataTable result;
        private readonly ArrayList selectedTaskManagementName;
        private readonly ArrayList selectedTaskManagementId;
        private string idTaskManagementList;
        private XRDesignMdiController mdiController;
        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DateEdit dateEditStop;
        private DateEdit dateEditStart;
        private SimpleButton simpleButtonExit;
        private GridControl gridControl1;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private SimpleButton simpleButtonSearch;
        private LayoutControlItem layoutControlItem6;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private ImageCollection imageCollection1;
        private DXErrorProvider dxErrorProvider1;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private LayoutControlItem layoutControlItem8;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem9;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumnHours;
        private GridColumn gridColumnTaskName;
        private GridColumn gridColumnCostCenter;
        private GridColumn gridColumnnameDevice;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumncodeAuxiliar;

        /// <inheritdoc />
        public ReportTaskEmployee()
        {
            // Subscribing here lets captions follow later language switches. The static event
            // holds a reference to this control while subscribed.
            FormMain.languageChanged.OnLanguageChanged += InitializeLanguageResource;
            InitializeComponent();
            // This must run after InitializeComponent because it writes into the controls created
            // there.
            InitializeLanguageResource();
            // Both dates default to the current moment, so the initial range starts and ends
            // today.
            dateEditStart.EditValue = DateTime.Now;
            dateEditStop.EditValue = DateTime.Now;
            result = new DataTable();
            // Only rows with is_active = 1 are loaded. The condition is passed as a where clause,
            // leading space included.
            dtTaskManagements = TaskManagementTableAdapter.GetAllTaskManagementDescription(" where is_active = 1");
            selectedTaskManagementName = new ArrayList();
            selectedTaskManagementId = new ArrayList();
            // Node text comes from the Name field, so the bound data needs a column called Name.
            treeList1.TreeViewFieldName = "Name";
            // Node state images are taken from imageCollection1.
            treeList1.StateImageList = imageCollection1;
        }

        /// <summary>
        ///     Set reference of FormMain
        /// </summary>
        /// <param name="fm"></param>
        public void setFormMainReference(FormMain fm)
        {
            // The main field stays null until this is called.
            main = fm;
        }

        /// <summary>
        ///     Initializes all the language resources in the current form Language
        /// </summary>
        public void InitializeLanguageResource()
        {
            // This runs from the constructor and on every language change, so captions are re-read
            // from Language each time.
            layoutControlItem1.Text = Language.startDate;
            layoutControlItem2.Text = Language.endDate;
            layoutControlItem4.Text = Language.employee;
            layoutControlItem5.Text = Language.search;
            layoutControlItem6.Text = Language.ready;
            layoutControlGroup1.Text = Language.filterOptions;
            simpleButtonExit.Text = Language.Exit;
            simpleButtonSearch.Text = Language.search;
            layoutControlItem2.Text = Language.endDate;
            layoutControlItem8.Text = Language.employee;
            layoutControlItem9.Text = Language.printerFriendly;
            simpleButtonExport.Text = Language.export;
            popupContainerEdit1.Text = Language.ShiftsTreeView;
            gridColumnnameDevice.Caption = Language.DC;
            gridColumnNumber.Caption = Language.number;
            gridColumncodeAuxiliar.Caption = Language.code;
            gridColumnTaskName.Caption = Language.taskManagement;
            gridColumnHours.Caption = Language.hours;
            gridColumnCostCenter.Caption = Language.CostCenter;

        }

        /// <summary>
        /// A report designer command handler that keeps the design panel it was created for.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            private readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }

            public void HandleCommand(ReportCommand command, object[] args)
            {
            }

            /// <summary>
            /// Returning true claims every command. With HandleCommand empty, a claimed command has
            /// no effect, and useNextHandler keeps its incoming value.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                return true;
            }
        }
    }
}
