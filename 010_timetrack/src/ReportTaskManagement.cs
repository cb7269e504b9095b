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
    public partial class ReportTaskManagement : XtraUserControl
    {
        private FormMain main;
        private DateTime searchStart;
        private DateTime searchStop;
        private DataTable result;
        private DataTable selectedTasks;
        private readonly ArrayList selectedTaskManagementName;
        private readonly ArrayList selectedIdTaskManagement;
        private bool isAction;
        private XRDesignMdiController mdiController;
        private DataTable dtTaskManagements;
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
        private GridColumn gridColumnDate;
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
        private GridColumn gridColumnIdTaskManagement;
        private GridColumn gridColumnCode;
        private GridColumn gridColumnEmpName;
        private SimpleButton bttGenerateReport;
        private LayoutControlItem layoutControlItem3;
        private GridColumn gridColumnEfectiveWorkHours;
        private GridColumn gridColumnExtraInfo;
        private SimpleButton simpleButtonRecalculate;
        private LayoutControlItem layoutControlItem10;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton bt_designerReport;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton simpleButtonConvert;
        private LayoutControlItem layoutControlItem9;
        private GridColumn gridColumnIdTaskManagementUnits;
        private GridColumn gridColumnTaskManagementIndexType;
        private GridColumn gridColumnTaskManagementIndexValue;
        private GridColumn gridColumnConverted;
        private GridColumn gridColumnEfectiveMinutes;

        /// <inheritdoc />
        public ReportTaskManagement()
        {
            // Subscribing here lets captions follow later language switches. The static event
            // holds a reference to this control for as long as the subscription lasts.
            FormMain.languageChanged.OnLanguageChanged += InitializeLanguageResource;
            InitializeComponent();
            // This must run after InitializeComponent because it writes into the controls created
            // there.
            InitializeLanguageResource();
            // Start and stop both default to the current moment, so the initial range starts and
            // ends today.
            searchStart = DateTime.Now;
            searchStop = DateTime.Now;
            dateEditStart.EditValue = searchStart;
            dateEditStop.EditValue = searchStop;
            result = new DataTable();
            selectedTasks = new DataTable();
            // Only rows with is_active = 1 are loaded. The condition is passed as a where clause,
            // leading space included.
            dtTaskManagements = TaskManagementTableAdapter.GetAllTaskManagementDescription(" where is_active = 1");
            selectedTaskManagementName = new ArrayList();
            selectedIdTaskManagement = new ArrayList();
            // The tree shows each node's Name field as its text, so the bound data needs a column
            // called Name.
            treeList1.TreeViewFieldName = "Name";
            // Node state images are taken from imageCollection1, so image indexes must match that
            // collection.
            treeList1.StateImageList = imageCollection1;
        }

        /// <summary>
        ///     Set reference of FormMain
        /// </summary>
        /// <param name="fm"></param>
        public void setFormMainReference(FormMain fm)
        {
            // The main field stays null until this is called after construction.
            main = fm;
        }

        /// <summary>
        ///     Initializes all the language resources in the current form Language
        /// </summary>
        public void InitializeLanguageResource()
        {
            // This is called once from the constructor and again on every language change. Every
            // caption must therefore be read from Language here each time rather than cached.
            layoutControlItem1.Text = Language.startDate;
            layoutControlItem2.Text = Language.endDate;
            layoutControlItem4.Text = Language.employee;
            layoutControlItem5.Text = Language.search;
            layoutControlItem6.Text = Language.ready;
            layoutControlGroup1.Text = Language.filterOptions;
            simpleButtonExit.Text = Language.Exit;
            simpleButtonSearch.Text = Language.search;
            layoutControlItem2.Text = Language.endDate;
            layoutControlItem3.Text = Language.generateReport;
            layoutControlItem8.Text = Language.employee;
            bttGenerateReport.Text = Language.generateReport;
            layoutControlItem7.Text = Language.design;
            bt_designerReport.Text = Language.design;
            simpleButtonRecalculate.Text = Language.recalculate;
           popupContainerEdit1.Text = Language.ShiftsTreeView;
            layoutControlItem9.Text = Language.printerFriendly;
            layoutControlItem10.Text = Language.convertToIndex;
            simpleButtonConvert.Text = Language.convertToIndex;
            gridColumnIdTaskManagement.Caption = Language.taskManagement;
            gridColumnCode.Caption = Language.code;
            gridColumnEmpName.Caption = Language.employee;
            gridColumnTaskManagementIndexType.Caption = Language.indexType;
            gridColumnTaskManagementIndexValue.Caption = Language.indexValue;
            gridColumnExtraInfo.Caption = Language.extraInfo;
            gridColumnConverted.Caption= Language.converted;
            gridColumnEfectiveMinutes.Caption= Language.efectiveMinutes;
            gridColumnDate.Caption= Language.Date;
            gridColumnIdTaskManagementUnits.Caption= Language.IDTarefaUnits;
            gridColumnEfectiveWorkHours.Caption= Language.effective_work_hours;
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
            /// Returning true reports every command as handled by this object. Because
            /// HandleCommand is empty, a claimed command has no effect, and useNextHandler is left
            /// as passed in.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                return true;
            }
        }
    }
}
