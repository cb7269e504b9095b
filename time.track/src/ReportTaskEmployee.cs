/*
 * A user control that lists the hours worked on chosen tasks, per employee, in a read-only grid
 * that can be exported to an .xlsx file. The constructor builds a flat table of tasks and binds it
 * to a check-box tree shown in the pop-up of popupContainerEdit1. The search handler and the
 * pop-up's close handler each walk the tree's checked nodes. Search turns the checked ids and a
 * range of whole days into a call to the reporting logic, then binds the returned table to the
 * grid. Captions are read from Language at construction and again on each language change, until
 * the exit handler unsubscribes and removes the hosting tab page.
 */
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
        /// <summary>
        /// Node table bound to treeList1. It is built once in the constructor and never reloaded,
        /// so the tree keeps the tasks that existed when the control was created.
        /// </summary>
        private DataTable dtTaskManagements;
        private FormMain main;
        /// <summary>
        /// Starts empty and is handed by ref to the reporting logic on each search, so the call may
        /// fill it or replace it. The grid is rebound to it afterwards.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Parallel to selectedTaskManagementId: both are cleared and refilled together in tree
        /// order, so the same index refers to the same task.
        /// </summary>
        private readonly ArrayList selectedTaskManagementName;
        private readonly ArrayList selectedTaskManagementId;
        /// <summary>
        /// Comma-joined form of the checked ids. It is rebuilt on each search, for example "12,15"
        /// for ids 12 and 15.
        /// </summary>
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
            // The grid has no data source until the first search assigns this table.
            result = new DataTable();
            // Only rows with is_active = 1 are loaded. The condition is passed as a where clause,
            // leading space included.
            dtTaskManagements = GetAllTaskManagementDescription();
            selectedTaskManagementName = new ArrayList();
            selectedTaskManagementId = new ArrayList();
            // Node text comes from the Name field, so the bound data needs a column called Name.
            treeList1.TreeViewFieldName = "Name";
            // Node state images are taken from imageCollection1.
            treeList1.StateImageList = imageCollection1;
            // DataSource is set last, after the text field and image list are configured, so the
            // nodes are created with those settings already in place.
            treeList1.DataSource = dtTaskManagements;
        }

        /// <summary>
        ///     The active tasks (those the user sees) as the nodes of the tasks' tree: Id, Type,
        ///     Name, Number (the task's code)
        /// </summary>
        internal static DataTable GetAllTaskManagementDescription()
        {
            // With no authenticated user, an empty id is passed instead of dereferencing null.
            AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
            DataTable tasks = Parametro.appLogic.Logic.DbMethods.getAllTaskManagement("", false, user != null ? user.IdUser : "");
            // Every row gets a null ParentId, so with ParentId as the tree's parent field every
            // task is a root node and the tree is one flat level.
            DataTable nodes = new DataTable();
            nodes.Columns.Add("Id", typeof(string));
            nodes.Columns.Add("ParentId", typeof(string));
            nodes.Columns.Add("Type", typeof(long));
            nodes.Columns.Add("Name", typeof(string));
            nodes.Columns.Add("Number", typeof(string));
            // A null result still returns the table with its five columns and no rows, so binding
            // the tree works and simply shows nothing.
            if (tasks != null)
            {
                // Each value goes through ToString, so a database null becomes an empty string in
                // the node instead of throwing.
                foreach (DataRow task in tasks.Rows)
                    nodes.Rows.Add(task["idTaskManagement"].ToString(), null, 3L, task["name"].ToString(), task["code"].ToString());
            }
            return nodes;
        }

        /// <summary>
        ///     Search: the hours of the employees on each task checked, between the dates
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // Both lists are cleared first so that repeated searches do not pile up ids from
            // earlier clicks.
            selectedTaskManagementId.Clear();
            selectedTaskManagementName.Clear();
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                // Only fully checked nodes count; unchecked and indeterminate nodes are skipped.
                if (node.CheckState != CheckState.Checked) continue;
                selectedTaskManagementId.Add(node.GetValue("Id").ToString());
                selectedTaskManagementName.Add(node.GetValue("Name").ToString());
            }
            idTaskManagementList = string.Join(",", selectedTaskManagementId.ToArray());

            // No task chosen: the tasks' field shows why nothing is searched
            dxErrorProvider1.ClearErrors();
            // Errors are cleared before this check, so a marker left by an earlier failed search
            // disappears once a task is checked.
            if (selectedTaskManagementId.Count == 0)
            {
                dxErrorProvider1.SetError(popupContainerEdit1, Language.ShiftsTreeView);
                return;
            }

            // The range covers whole days whatever time the editors hold. A start at 14:20 on day
            // D becomes 00:00:00 on D, and a stop at 09:00 on day E becomes 23:59:59 on E, one
            // second before the next midnight.
            DateTime start = dateEditStart.DateTime.Date;
            DateTime stop = dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1);
            // The ids go to the logic as the ArrayList itself, not as the joined string.
            Reporting.logicReportTaskEmployee.ConsultData(Parametro.appLogic.Logic, selectedTaskManagementId, start, stop, ref result);
            // Rebinding after the call matters because the ref call may have replaced the table
            // the grid was showing.
            gridControl1.DataSource = result;
        }

        /// <summary>
        ///     The names of the tasks checked in the field of the tasks
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            ArrayList names = new ArrayList();
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                // The names are read again from the tree rather than from the search lists, so the
                // field reflects the checks made in the pop-up even before any search.
                if (node.CheckState == CheckState.Checked) names.Add(node.GetValue("Name").ToString());
            }
            // When nothing is checked, the placeholder text is shown again.
            popupContainerEdit1.Text = names.Count > 0 ? string.Join(", ", names.ToArray()) : Language.ShiftsTreeView;
        }

        /// <summary>
        ///     Export of the grid to an Excel file the user chooses
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The suggested file name is the localized task caption plus ".xlsx", and only .xlsx
            // files are offered.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = Language.taskManagement + ".xlsx" })
            {
                // Cancelling the dialog writes nothing. The export writes the grid's current
                // contents, so it is empty before the first search.
                if (dialog.ShowDialog() == DialogResult.OK) gridControl1.ExportToXlsx(dialog.FileName);
            }
        }

        /// <summary>
        ///     Closes the report's page
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            // Unsubscribing first releases the static event's reference to this control. It also
            // happens when no tab page is found below, and after that captions no longer follow
            // language changes.
            FormMain.languageChanged.OnLanguageChanged -= InitializeLanguageResource;
            Control page = Parent;
            // The page is removed only when this control sits directly in a tab page that belongs
            // to a tab control. Otherwise the control stays where it is.
            if (page is DevExpress.XtraTab.XtraTabPage && page.Parent is DevExpress.XtraTab.XtraTabControl)
            {
                ((DevExpress.XtraTab.XtraTabControl)page.Parent).TabPages.Remove((DevExpress.XtraTab.XtraTabPage)page);
                // Disposing the page also disposes this control, because it is a child of the
                // page.
                page.Dispose();
            }
        }

        /// <summary>
        /// Builds the controls between BeginInit/EndInit and Suspend/ResumeLayout. The tree uses Id
        /// as key and ParentId as parent to match the table from GetAllTaskManagementDescription.
        /// The grid columns are bound to the field names of the table that the reporting logic
        /// returns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupControl1 = new GroupControl();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            dateEditStart = new DateEdit();
            dateEditStop = new DateEdit();
            popupContainerEdit1 = new PopupContainerEdit();
            popupContainerControl1 = new PopupContainerControl();
            treeList1 = new TreeList();
            treeListColumnId = new TreeListColumn();
            treeListColumnType = new TreeListColumn();
            treeListColumnName = new TreeListColumn();
            treeListColumnNumber = new TreeListColumn();
            imageCollection1 = new ImageCollection(components);
            dxErrorProvider1 = new DXErrorProvider(components);
            simpleButtonSearch = new SimpleButton();
            simpleButtonExport = new SimpleButton();
            simpleButtonExit = new SimpleButton();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridColumnnameDevice = new GridColumn();
            gridColumnNumber = new GridColumn();
            gridColumncodeAuxiliar = new GridColumn();
            gridColumnTaskName = new GridColumn();
            gridColumnHours = new GridColumn();
            gridColumnCostCenter = new GridColumn();
            repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            repositoryItemTimeEdit2 = new RepositoryItemTimeEdit();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem9 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            ((ISupportInitialize)treeList1).BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();

            dateEditStart.Name = "dateEditStart";
            dateEditStop.Name = "dateEditStop";

            // The tasks, checked in the pop-up of their field.
            treeListColumnId.FieldName = "Id";
            treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnType.FieldName = "Type";
            treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnName.FieldName = "Name";
            treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnNumber.FieldName = "Number";
            treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeListColumnNumber.Visible = true;
            treeList1.Columns.AddRange(new[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.Dock = DockStyle.Fill;
            treeList1.Name = "treeList1";
            treeList1.KeyFieldName = "Id";
            treeList1.ParentFieldName = "ParentId";
            treeList1.OptionsView.ShowCheckBoxes = true;
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(300, 240);
            popupContainerEdit1.Name = "popupContainerEdit1";
            popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit1.Closed += popupContainerEdit1_Closed;

            simpleButtonSearch.Name = "simpleButtonSearch";
            simpleButtonSearch.Click += simpleButtonSearch_Click;
            simpleButtonExport.Name = "simpleButtonExport";
            simpleButtonExport.Click += simpleButtonExport_Click;
            simpleButtonExit.Name = "simpleButtonExit";
            simpleButtonExit.Click += simpleButtonExit_Click;

            // The hours of each employee on each task: device, employee number, auxiliary code,
            // task, hours, cost center.
            gridColumnnameDevice.FieldName = "nameDevice";
            gridColumnnameDevice.Name = "gridColumnnameDevice";
            gridColumnnameDevice.Visible = true;
            gridColumnnameDevice.VisibleIndex = 0;
            gridColumnNumber.FieldName = "number";
            gridColumnNumber.Name = "gridColumnNumber";
            gridColumnNumber.Visible = true;
            gridColumnNumber.VisibleIndex = 1;
            gridColumncodeAuxiliar.FieldName = "codeAuxiliar";
            gridColumncodeAuxiliar.Name = "gridColumncodeAuxiliar";
            gridColumncodeAuxiliar.Visible = true;
            gridColumncodeAuxiliar.VisibleIndex = 2;
            gridColumnTaskName.FieldName = "name";
            gridColumnTaskName.Name = "gridColumnTaskName";
            gridColumnTaskName.Visible = true;
            gridColumnTaskName.VisibleIndex = 3;
            gridColumnHours.FieldName = "numberOfHours";
            gridColumnHours.Name = "gridColumnHours";
            gridColumnHours.Visible = true;
            gridColumnHours.VisibleIndex = 4;
            gridColumnCostCenter.FieldName = "code";
            gridColumnCostCenter.Name = "gridColumnCostCenter";
            gridColumnCostCenter.Visible = true;
            gridColumnCostCenter.VisibleIndex = 5;
            gridView1.Columns.AddRange(new[] { gridColumnnameDevice, gridColumnNumber, gridColumncodeAuxiliar, gridColumnTaskName, gridColumnHours, gridColumnCostCenter });
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTimeEdit1, repositoryItemTimeEdit2, repositoryItemDateEdit1, repositoryItemImageComboBox1, repositoryItemCheckEdit1 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;

            layoutControl1.Controls.AddRange(new Control[] { dateEditStart, dateEditStop, popupContainerEdit1, simpleButtonSearch, gridControl1, simpleButtonExport, simpleButtonExit, popupContainerControl1 });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControlItem1.Control = dateEditStart;
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem2.Control = dateEditStop;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem8.Control = popupContainerEdit1;
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem5.Control = simpleButtonSearch;
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.TextVisible = false;
            layoutControlItem4.Control = gridControl1;
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.TextVisible = false;
            layoutControlItem9.Control = simpleButtonExport;
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.TextVisible = false;
            layoutControlItem6.Control = simpleButtonExit;
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.TextVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem8, emptySpaceItem1, layoutControlItem5, layoutControlItem4, emptySpaceItem2, layoutControlItem9, layoutControlItem6 });

            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Task hours per employee";
            Controls.Add(groupControl1);
            Name = "ReportTaskEmployee";
            ((ISupportInitialize)treeList1).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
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
            // A language change resets the field to the placeholder even when tasks are checked.
            // The names come back the next time the pop-up closes.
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
            /// Returning false passes every command on to the next handler, since HandleCommand is
            /// empty.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = true;
                return false;
            }
        }
    }
}
