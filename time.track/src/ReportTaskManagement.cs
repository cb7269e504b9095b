/*
 * A user control that shows the time spent on each checked task, day by day, in a read-only grid,
 * and turns the same search into a printable report. The constructor binds a check-box tree to the
 * task table built by ReportTaskEmployee. readSelectedTasks collects the checked nodes for both
 * the search and the pop-up's close handler. search validates the dates and the selection, then
 * fills result and selectedTasks through ref parameters of the reporting logic. The report button
 * runs search again before it builds the report from those two tables. Another button opens a new,
 * data-less report in the designer, and the exit handler unsubscribes from language changes and
 * removes the hosting tab page.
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
    public partial class ReportTaskManagement : XtraUserControl
    {
        private FormMain main;
        /// <summary>
        /// Set by search: searchStart is midnight of the start day, and searchStop is the midnight
        /// after the stop day, an exclusive end.
        /// </summary>
        private DateTime searchStart;
        private DateTime searchStop;
        /// <summary>
        /// Both tables are passed by ref to the reporting logic on each search, so they may be
        /// replaced. The report button passes both to the report.
        /// </summary>
        private DataTable result;
        private DataTable selectedTasks;
        private readonly ArrayList selectedTaskManagementName;
        /// <summary>
        /// Parallel to selectedTaskManagementName: both are refilled together in tree order by
        /// readSelectedTasks.
        /// </summary>
        private readonly ArrayList selectedIdTaskManagement;
        private bool isAction;
        /// <summary>
        /// Replaced with a new controller on each click of the design button.
        /// </summary>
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
            // Both tables stay empty until the first successful search.
            result = new DataTable();
            selectedTasks = new DataTable();
            // Only rows with is_active = 1 are loaded. The condition is passed as a where clause,
            // leading space included.
            dtTaskManagements = ReportTaskEmployee.GetAllTaskManagementDescription();
            selectedTaskManagementName = new ArrayList();
            selectedIdTaskManagement = new ArrayList();
            // The tree shows each node's Name field as its text, so the bound data needs a column
            // called Name.
            treeList1.TreeViewFieldName = "Name";
            // Node state images are taken from imageCollection1, so image indexes must match that
            // collection.
            treeList1.StateImageList = imageCollection1;
            treeList1.DataSource = dtTaskManagements;
        }

        /// <summary>
        ///     The tasks checked in the tasks' tree
        /// </summary>
        private void readSelectedTasks()
        {
            // Clearing first means each call reflects only the current checks, even though two
            // handlers call this method.
            selectedIdTaskManagement.Clear();
            selectedTaskManagementName.Clear();
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                // Indeterminate and unchecked nodes are skipped; only fully checked nodes are
                // taken.
                if (node.CheckState != CheckState.Checked) continue;
                selectedIdTaskManagement.Add(node.GetValue("Id").ToString());
                selectedTaskManagementName.Add(node.GetValue("Name").ToString());
            }
        }

        /// <summary>
        ///     Search: each task checked, day by day between the dates (the portal's
        ///     ReportTaskManagement); false when there is nothing to search
        /// </summary>
        private bool search()
        {
            // The checks are read before validation so that the empty-selection test sees the tree
            // as it is now.
            readSelectedTasks();
            dxErrorProvider1.ClearErrors();
            // Only the dates are compared, so equal days pass whatever the times. A start day
            // after the stop day marks the start editor and stops the search.
            if (dateEditStart.DateTime.Date > dateEditStop.DateTime.Date)
            {
                dxErrorProvider1.SetError(dateEditStart, Language.startDate);
                return false;
            }
            // This check comes after the date check, so when both are wrong only the date error is
            // shown.
            if (selectedIdTaskManagement.Count == 0)
            {
                dxErrorProvider1.SetError(popupContainerEdit1, Language.ShiftsTreeView);
                return false;
            }
            // The last day counts whole.
            searchStart = dateEditStart.DateTime.Date;
            // For example, a start at 10:00 on day D becomes 00:00 on D, and a stop at 08:00 on
            // day E becomes 00:00 on E+1. ReportTaskEmployee instead ends at 23:59:59 on E.
            searchStop = dateEditStop.DateTime.Date.AddDays(1);
            // The ids go to the logic as the ArrayList, together with the exclusive end.
            Reporting.logicReportTaskManagement.ConsultData(Parametro.appLogic.Logic, selectedIdTaskManagement, searchStart, searchStop, ref result, ref selectedTasks);
            // Rebinding is needed because the ref call may have replaced the table.
            gridControl1.DataSource = result;
            return true;
        }

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // The result is ignored here, because a failed check already shows its marker through
            // the error provider.
            search();
        }

        /// <summary>
        ///     The report of the tasks' hours (the portal's), of the search made now
        /// </summary>
        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            // The query runs again on each click, so the report always matches the current dates
            // and checks. When the checks fail, no report is made.
            if (!search()) return;
            // A search that finds nothing shows a message and builds no report.
            if (result.Rows.Count == 0)
            {
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            EmplOutServiceTasksXtraReport report = new EmplOutServiceTasksXtraReport(Parametro.appLogic.Logic, time.track.logic.Resources.Localization.Resx.HoursPerTask);
            // The end date given to the report is the stop editor's own day, not the exclusive
            // searchStop. For example, the report receives E rather than the midnight of E+1.
            report.addData(result, searchStart, dateEditStop.DateTime.Date, Parametro.appLogic.Logic.Parameters.ParametersDto.CompanyName, Parametro.appParameters.BrandConfig, selectedTasks);
            FormReportViewer viewer = new FormReportViewer();
            viewer.Initialize(report);
            // Show opens the viewer without blocking, so several reports can be open at once.
            viewer.Show();
        }

        /// <summary>
        ///     The names of the tasks checked in the field of the tasks
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // The shared lists are refreshed here too, so closing the pop-up changes the selection
            // state that the next search reads again anyway.
            readSelectedTasks();
            // With nothing checked, the placeholder text is shown again.
            popupContainerEdit1.Text = selectedTaskManagementName.Count > 0 ? string.Join(", ", selectedTaskManagementName.ToArray()) : Language.ShiftsTreeView;
        }

        /// <summary>
        ///     Closes the report's page
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            // Unsubscribing releases the static event's reference to this control, even when no
            // tab page is found below.
            FormMain.languageChanged.OnLanguageChanged -= InitializeLanguageResource;
            Control page = Parent;
            // Removal happens only when this control sits directly in a tab page inside a tab
            // control.
            if (page is DevExpress.XtraTab.XtraTabPage && page.Parent is DevExpress.XtraTab.XtraTabControl)
            {
                ((DevExpress.XtraTab.XtraTabControl)page.Parent).TabPages.Remove((DevExpress.XtraTab.XtraTabPage)page);
                // Disposing the page also disposes this control, its child.
                page.Dispose();
            }
        }

        /// <summary>
        /// Builds the controls between BeginInit/EndInit and Suspend/ResumeLayout. The grid loop
        /// pairs each column with the field at the same position in fields. The first two columns
        /// are hidden with VisibleIndex -1, and each later column i is shown at i - 2, so code is
        /// at 0 and converted at 8. Names become "gridColumn" plus the field. Each click on the
        /// design button creates a new controller, which adds a SaveCommandHandler for every design
        /// panel it loads and opens a new report with no data.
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
            bttGenerateReport = new SimpleButton();
            simpleButtonRecalculate = new SimpleButton();
            bt_designerReport = new SimpleButton();
            simpleButtonConvert = new SimpleButton();
            simpleButtonExit = new SimpleButton();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridColumnIdTaskManagement = new GridColumn();
            gridColumnIdTaskManagementUnits = new GridColumn();
            gridColumnCode = new GridColumn();
            gridColumnEmpName = new GridColumn();
            gridColumnDate = new GridColumn();
            gridColumnEfectiveWorkHours = new GridColumn();
            gridColumnEfectiveMinutes = new GridColumn();
            gridColumnExtraInfo = new GridColumn();
            gridColumnTaskManagementIndexType = new GridColumn();
            gridColumnTaskManagementIndexValue = new GridColumn();
            gridColumnConverted = new GridColumn();
            repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            repositoryItemTimeEdit2 = new RepositoryItemTimeEdit();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem9 = new LayoutControlItem();
            layoutControlItem10 = new LayoutControlItem();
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
            bttGenerateReport.Name = "bttGenerateReport";
            bttGenerateReport.Click += bttGenerateReport_Click;
            // The recalculation and the conversion to the index have no handler in the screen:
            // their buttons are not shown. Design opens the report in the designer.
            simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            simpleButtonRecalculate.Visible = false;
            bt_designerReport.Name = "bt_designerReport";
            bt_designerReport.Click += (s, e) => { mdiController = new XRDesignMdiController(); mdiController.DesignPanelLoaded += (o, a) => mdiController.AddCommandHandler(new SaveCommandHandler(a.DesignPanel)); mdiController.OpenReport(new EmplOutServiceTasksXtraReport(Parametro.appLogic.Logic, time.track.logic.Resources.Localization.Resx.HoursPerTask)); };
            simpleButtonConvert.Name = "simpleButtonConvert";
            simpleButtonConvert.Visible = false;
            simpleButtonExit.Name = "simpleButtonExit";
            simpleButtonExit.Click += simpleButtonExit_Click;

            // Each task's time per day (logicReportTaskManagement's columns).
            GridColumn[] columns = { gridColumnIdTaskManagement, gridColumnIdTaskManagementUnits, gridColumnCode, gridColumnEmpName, gridColumnDate, gridColumnEfectiveWorkHours, gridColumnEfectiveMinutes, gridColumnExtraInfo, gridColumnTaskManagementIndexType, gridColumnTaskManagementIndexValue, gridColumnConverted };
            string[] fields = { "idTaskManagement", "idTaskManagementUnits", "code", "name", "date", "efectiveHours", "efectiveMinutes", "extraInfo", "taskManagementIndexType", "taskManagementIndexValue", "converted" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Name = "gridColumn" + fields[i];
                columns[i].Visible = i > 1;
                columns[i].VisibleIndex = i > 1 ? i - 2 : -1;
            }
            gridView1.Columns.AddRange(columns);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTimeEdit1, repositoryItemTimeEdit2, repositoryItemDateEdit1, repositoryItemImageComboBox1 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;

            layoutControl1.Controls.AddRange(new Control[] { dateEditStart, dateEditStop, popupContainerEdit1, simpleButtonSearch, gridControl1, bttGenerateReport, simpleButtonRecalculate, bt_designerReport, simpleButtonConvert, simpleButtonExit, popupContainerControl1 });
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
            layoutControlItem3.Control = bttGenerateReport;
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.TextVisible = false;
            layoutControlItem10.Control = simpleButtonConvert;
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.TextVisible = false;
            layoutControlItem7.Control = bt_designerReport;
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.TextVisible = false;
            layoutControlItem9.Control = simpleButtonRecalculate;
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.TextVisible = false;
            layoutControlItem6.Control = simpleButtonExit;
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.TextVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem8, emptySpaceItem1, layoutControlItem5, layoutControlItem4, emptySpaceItem2, layoutControlItem3, layoutControlItem9, layoutControlItem10, layoutControlItem7, layoutControlItem6 });

            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Hours per task";
            Controls.Add(groupControl1);
            Name = "ReportTaskManagement";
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
            // The end-date caption is set a second time here, with the same value.
            layoutControlItem2.Text = Language.endDate;
            layoutControlItem3.Text = Language.generateReport;
            layoutControlItem8.Text = Language.employee;
            bttGenerateReport.Text = Language.generateReport;
            layoutControlItem7.Text = Language.design;
            bt_designerReport.Text = Language.design;
            simpleButtonRecalculate.Text = Language.recalculate;
           // A language change resets the field to the placeholder even when tasks are checked,
           // until the pop-up closes again.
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

            /// <summary>
            /// Created by the design button's DesignPanelLoaded handler, once for each design panel
            /// the controller loads.
            /// </summary>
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
