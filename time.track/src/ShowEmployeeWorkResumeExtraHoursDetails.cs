/*
 * Lists the individual extra-hour periods behind the daily work-resume rows of the employees
 * checked in a department tree between two dates, and writes back each period's approval, text
 * fields and extra hours. Refresh first reads the days with extra hours, then fetches the periods
 * of each day. It stamps each period with that day's department and merges them all into one
 * table, kept in result and bound to the grid. The save button walks result with one call per
 * period and then refreshes. ShowPeriod lets the extra hours screen open this one on its own dates
 * and employees; otherwise the grid stays empty until Refresh.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DevExpress.Data;
using DevExpress.Data.Filtering;

namespace time.track
{
    /// <summary>
    /// Hidden from the Visual Studio toolbox, so this control is created and hosted from code
    /// rather than dropped onto a form in the designer.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowEmployeeWorkResumeExtraHoursDetails : XtraUserControl
    {
        /// <summary>
        /// Comma-joined ids of the employees checked at the last Refresh, passed to the day query
        /// as listIdEmployees.
        /// </summary>
        private string idEmployeesList;
        /// <summary>
        /// The merged period table built by the last Refresh, not a table returned directly by the
        /// database; null when nothing was found, and then the save button does nothing.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// True only while the save loop is writing periods.
        /// </summary>
        private bool isAction;
        private XRDesignMdiController mdiController;
        /// <summary>
        /// Readonly fixes only the list reference; items can still be added and cleared, so the
        /// same list instance lasts for the control's lifetime.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName;
        /// <summary>
        /// Same rule as the department list: the reference never changes, but the contents do.
        /// </summary>
        private readonly ArrayList selectedEmployeesName;
        /// <summary>
        /// State of the select-all toggle; ShowPeriod leaves it unchanged.
        /// </summary>
        private bool selectAll;
        /// <summary>
        /// Host form set through setFormMainReference; the exit button acts through it.
        /// </summary>
        private FormMain main;
        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DateEdit dateEditEnd;
        private SimpleButton simpleButtonRefresh;
        private DateEdit dateEditStart;
        private PopupContainerEdit popupContainerEdit1;
        private SimpleButton simpleButtonSair;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private GridControl gridControl1;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem7;
        private ImageCollection imageCollection1;
        private PopupContainerControl popupContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private GridColumn gridColumn1;
        private GridColumn gridColumnStartDate;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridColumn gridColumnExtraHours;
        private GridColumn gridColumnEmplName;
        private EmptySpaceItem emptySpaceItem4;
        private SimpleButton simpleButtonSelectAll;
        private SimpleButton simpleButtonCloseData;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private GridColumn gridColumnMov1;
        private GridColumn gridColumnCompensation;
        private GridColumn gridColumnFundament;
        private GridColumn gridColumnMov2;
        private GridColumn gridColumnObservations;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnDepartment;
        private GridColumn gridColumnIdEmployees;
        private EmptySpaceItem emptySpaceItem1;
        private GridColumn gridColumnExtraHoursApproved;
        private GridColumn gridColumnidWorkResumeExtraHours;
        private GridColumn gridColumnEndDate;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private SimpleButton simpleButtonGenerateReport;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton bt_designerReport;
        private LayoutControlItem layoutControlItem8;

        /// <summary>
        /// InitializeLanguageResource and the date setters use controls that InitializeComponent
        /// creates, so it has to run first; the grid stays empty until Refresh or ShowPeriod.
        /// </summary>
        public ShowEmployeeWorkResumeExtraHoursDetails()
        {
            selectedDepartmentsName = new ArrayList();
            selectedEmployeesName = new ArrayList();
            InitializeComponent();
            InitializeLanguageResource();
            // The default range is the current month so far: on 17 March it runs from 1 March to
            // 17 March.
            dateEditStart.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dateEditEnd.DateTime = DateTime.Today;
            LoadEmployees();
        }

        /// <summary>
        /// The layout items are added with empty text in InitializeComponent, so their labels are
        /// set only here.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.ExtraHoursDetails;
            layoutControlItemStart.Text = Resx.StartDate;
            layoutControlItemEnd.Text = Resx.EndDate;
            layoutControlItemEmployees.Text = Resx.Employees;
            simpleButtonRefresh.Text = Resx.Refresh;
            simpleButtonSelectAll.Text = Resx.SelectAll;
            simpleButtonCloseData.Text = Resx.Save;
            simpleButtonGenerateReport.Text = Resx.Print;
            simpleButtonSair.Text = Resx.Exit;
            treeListColumnName.Caption = Resx.Name;
            treeListColumnNumber.Caption = Resx.Number;
            gridColumnNumber.Caption = Resx.Number;
            gridColumnEmplName.Caption = Resx.Name;
            gridColumnDepartment.Caption = Resx.Department;
            gridColumnStartDate.Caption = Resx.StartDate;
            gridColumnEndDate.Caption = Resx.EndDate;
            gridColumnExtraHours.Caption = Resx.ExtraHours;
            gridColumnExtraHoursApproved.Caption = Resx.Approved;
            // These two captions are fixed strings rather than Resx entries, so they stay the same
            // in every language.
            gridColumnCompensation.Caption = "Compensação";
            gridColumnFundament.Caption = "Fundamento";
            gridColumnObservations.Caption = Resx.Observations;
        }

        /// <summary>
        /// Reads the days with extra hours of the employees checked, between the dates.
        /// </summary>
        public override void Refresh()
        {
            // Only employee nodes ("E") count; a checked department node adds no id of its own.
            List<string> employees = GetSelectedEmployees();
            idEmployeesList = string.Join(",", employees);
            selectedEmployeesName.Clear();
            // The names use the same filter as the ids, so the popup text lists exactly the
            // employees queried.
            foreach (TreeListNode node in treeList1.GetNodeList().Where(n => n.Checked && n.GetValue(treeListColumnType).ToString() == "E"))
            {
                selectedEmployeesName.Add(node.GetValue(treeListColumnName).ToString());
            }
            popupContainerEdit1.Text = string.Join("; ", selectedEmployeesName.Cast<string>());
            // With no employee checked, no query runs and the grid and result are cleared.
            if (employees.Count == 0)
            {
                result = null;
                gridControl1.DataSource = null;
                base.Refresh();
                return;
            }
            // The end is moved to the last second of its day so that day is included: an end of 17
            // March becomes 17 March 23:59:59; only days with extra hours above zero return.
            DataTable workResume = Parametro.appLogic.Logic.DbMethods.GetWorkResume(dateEditStart.DateTime.Date, dateEditEnd.DateTime.Date.AddDays(1).AddSeconds(-1), listIdEmployees: idEmployeesList, onlyExtraHoursGreaterThan0: true);
            // The periods of extra hours of each of those days.
            result = null;
            // One database call per day row: three days with two periods each mean one
            // GetWorkResume call plus three detail calls, giving six rows. A day whose call
            // returns null adds nothing; if no call returns a table, result stays null and the
            // grid is empty.
            if (workResume != null)
            {
                foreach (DataRow day in workResume.Rows)
                {
                    DataTable periods = Parametro.appLogic.Logic.DbMethods.GetWorkResumeExtraHoursDetails(day["idWorkResume"].ToString());
                    if (periods == null)
                    {
                        continue;
                    }
                    // The column is added before the clone below, so result carries depName and
                    // the grid's department column has data.
                    if (!periods.Columns.Contains("depName"))
                    {
                        periods.Columns.Add("depName", typeof(string));
                    }
                    foreach (DataRow period in periods.Rows)
                    {
                        // Each period takes the department of the day it came from.
                        period["depName"] = day["depName"];
                    }
                    if (result == null)
                    {
                        // Clone copies only the schema of the first period table returned; rows
                        // arrive through ImportRow, matched to that schema by column name.
                        result = periods.Clone();
                    }
                    foreach (DataRow period in periods.Rows)
                    {
                        result.ImportRow(period);
                    }
                }
            }
            gridControl1.DataSource = result;
            // base.Refresh only repaints; the reload above is this override's own work.
            base.Refresh();
        }

        /// <summary>
        /// The host must call this for the exit button to work; with main null the button does
        /// nothing.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Shows the rows listed, to print.
        /// </summary>
        public void PrintGrid()
        {
            // Previews the grid as it stands, with its visible columns and current rows.
            gridControl1.ShowPrintPreview();
        }

        /// <summary>
        /// The tree of the employees under their departments, to check those to list.
        /// </summary>
        private void LoadEmployees()
        {
            // The same two-level tree as on the extra hours screen: one "D" node per idDepartment,
            // named from its first row, with an "E" node for each employee under it.
            DataTable employees = Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails("");
            // Begin/EndUnboundLoad wrap the rebuild so the tree updates once; ClearNodes drops the
            // earlier nodes and their checks.
            treeList1.BeginUnboundLoad();
            treeList1.ClearNodes();
            if (employees != null)
            {
                foreach (var department in employees.Rows.Cast<DataRow>().GroupBy(r => r["idDepartment"].ToString()))
                {
                    TreeListNode parent = treeList1.AppendNode(new object[] { department.Key, "D", department.First()["department"].ToString(), "" }, null);
                    foreach (DataRow employee in department)
                    {
                        treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), "E", employee["name"].ToString(), employee["number"].ToString() }, parent);
                    }
                }
            }
            treeList1.EndUnboundLoad();
        }

        private List<string> GetSelectedEmployees()
        {
            // Returns the ids of the checked employee nodes as strings; ShowPeriod compares
            // against these same id strings.
            return treeList1.GetNodeList().Where(n => n.Checked && n.GetValue(treeListColumnType).ToString() == "E").Select(n => n.GetValue(treeListColumnId).ToString()).ToList();
        }

        private static bool Flag(object value)
        {
            // DBNull and null both count as not approved; any other value goes through
            // Convert.ToBoolean.
            return value != DBNull.Value && value != null && Convert.ToBoolean(value);
        }

        private void treeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // A department checks or unchecks its employees.
            if (e.Node.GetValue(treeListColumnType).ToString() == "D")
            {
                foreach (TreeListNode child in e.Node.Nodes)
                {
                    child.Checked = e.Node.Checked;
                }
            }
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Checks every employee, or none when all are.
        /// </summary>
        private void simpleButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Flips the stored flag instead of reading the nodes, so clicks alternate between
            // checking and unchecking everything; the grid is not reloaded.
            selectAll = !selectAll;
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                node.Checked = selectAll;
            }
        }

        /// <summary>
        /// Saves the approval, compensation, fundament and observations of the rows listed.
        /// </summary>
        private void simpleButtonCloseData_Click(object sender, EventArgs e)
        {
            if (result == null)
            {
                return;
            }
            isAction = true;
            // One call per period, keyed by idWorkResumeExtraHours, with the approval taken from
            // extraHoursApproved rather than the hidden extraHoursAproved column. extraHours is
            // sent as a DateTime, and Convert.ToDateTime throws on DBNull, which ends the loop
            // with the earlier periods already written.
            foreach (DataRow row in result.Rows)
            {
                Parametro.appLogic.Logic.DbMethods.ChangeWorkResumeExtraHoursDetailsApprovedAndComents(row["idWorkResumeExtraHours"].ToString(), Flag(row["extraHoursApproved"]), row["validationObs"].ToString(), row["compensation"].ToString(), row["fundament"].ToString(), Convert.ToDateTime(row["extraHours"]));
            }
            isAction = false;
            // Reloads with the tree checks and dates as they are now.
            Refresh();
        }

        /// <summary>
        /// Shows the periods of these employees between the dates (from the extra hours screen).
        /// </summary>
        public void ShowPeriod(DateTime start, DateTime end, List<string> idEmployees)
        {
            // Any time of day in start or end has no effect, because Refresh takes .Date of both.
            dateEditStart.DateTime = start;
            dateEditEnd.DateTime = end;
            // Checks exactly the employee nodes whose id is in the list and clears every other
            // node, departments included, so any earlier selection is replaced: ids "12" and "15"
            // leave just those two employees checked.
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                node.Checked = node.GetValue(treeListColumnType).ToString() == "E" && idEmployees.Contains(node.GetValue(treeListColumnId).ToString());
            }
            // Loads the grid right away, so the caller does not need to click Refresh.
            Refresh();
        }

        private void simpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
            PrintGrid();
        }

        private void simpleButtonSair_Click(object sender, EventArgs e)
        {
            if (main != null)
            {
                // The host form does the removal; with no reference set, the button does nothing.
                main.removeXtraUserControl(this);
            }
        }

        /// <summary>
        /// Standard dispose pattern: disposing is true on an explicit Dispose call and false from a
        /// finalizer, when managed fields must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Assigned from AddItem in InitializeComponent and labelled in InitializeLanguageResource.
        /// </summary>
        private LayoutControlItem layoutControlItemStart;
        private LayoutControlItem layoutControlItemEnd;
        private LayoutControlItem layoutControlItemEmployees;

        /// <summary>
        /// Builds the screen in code; this screen has no details button. The grid binds to the
        /// period table, with hidden key columns idWorkResumeExtraHours, idEmployee and
        /// idWorkResume, and visible extraStart, extraEnd, extraHours and extraHoursApproved, plus
        /// the depName that Refresh adds. The save handler reads several of these fields by name,
        /// so renaming one means changing both places.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.dateEditStart = new DateEdit();
            this.dateEditEnd = new DateEdit();
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new TreeListColumn();
            this.treeListColumnType = new TreeListColumn();
            this.treeListColumnName = new TreeListColumn();
            this.treeListColumnNumber = new TreeListColumn();
            this.imageCollection1 = new ImageCollection(this.components);
            this.simpleButtonRefresh = new SimpleButton();
            this.simpleButtonSelectAll = new SimpleButton();
            this.simpleButtonCloseData = new SimpleButton();
            this.simpleButtonGenerateReport = new SimpleButton();
            this.bt_designerReport = new SimpleButton();
            this.simpleButtonSair = new SimpleButton();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            this.repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            this.gridColumn1 = new GridColumn();
            this.gridColumnIdEmployees = new GridColumn();
            this.gridColumnNumber = new GridColumn();
            this.gridColumnEmplName = new GridColumn();
            this.gridColumnDepartment = new GridColumn();
            this.gridColumnidWorkResumeExtraHours = new GridColumn();
            this.gridColumnStartDate = new GridColumn();
            this.gridColumnEndDate = new GridColumn();
            this.gridColumnExtraHours = new GridColumn();
            this.gridColumnExtraHoursApproved = new GridColumn();
            this.gridColumnMov1 = new GridColumn();
            this.gridColumnMov2 = new GridColumn();
            this.gridColumnCompensation = new GridColumn();
            this.gridColumnFundament = new GridColumn();
            this.gridColumnObservations = new GridColumn();
            this.SuspendLayout();

            this.treeListColumnId.FieldName = "id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnType.FieldName = "type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "number";
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.AddRange(new TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.Name = "treeList1";
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.AfterCheckNode += new NodeEventHandler(this.treeList1_AfterCheckNode);
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(400, 300);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditEnd.Name = "dateEditEnd";

            this.gridColumn1.FieldName = "idWorkResumeExtraHours";
            this.gridColumn1.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumnIdEmployees.FieldName = "idEmployee";
            this.gridColumnIdEmployees.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnIdEmployees.Name = "gridColumnIdEmployees";
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.Visible = true;
            this.gridColumnEmplName.FieldName = "emplName";
            this.gridColumnEmplName.Name = "gridColumnEmplName";
            this.gridColumnEmplName.Visible = true;
            this.gridColumnDepartment.FieldName = "depName";
            this.gridColumnDepartment.Name = "gridColumnDepartment";
            this.gridColumnDepartment.Visible = true;
            this.gridColumnidWorkResumeExtraHours.FieldName = "idWorkResume";
            this.gridColumnidWorkResumeExtraHours.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnidWorkResumeExtraHours.Name = "gridColumnidWorkResumeExtraHours";
            this.gridColumnStartDate.FieldName = "extraStart";
            this.gridColumnStartDate.Name = "gridColumnStartDate";
            this.gridColumnStartDate.Visible = true;
            this.gridColumnEndDate.FieldName = "extraEnd";
            this.gridColumnEndDate.Name = "gridColumnEndDate";
            this.gridColumnEndDate.Visible = true;
            this.gridColumnExtraHours.FieldName = "extraHours";
            this.gridColumnExtraHours.Name = "gridColumnExtraHours";
            this.gridColumnExtraHours.Visible = true;
            this.gridColumnExtraHoursApproved.FieldName = "extraHoursApproved";
            this.gridColumnExtraHoursApproved.Name = "gridColumnExtraHoursApproved";
            this.gridColumnExtraHoursApproved.Visible = true;
            this.gridColumnMov1.FieldName = "date";
            this.gridColumnMov1.Caption = GeneralUtils.GetResourceByName("Date");
            this.gridColumnMov1.Name = "gridColumnMov1";
            this.gridColumnMov2.FieldName = "extraHoursAproved";
            this.gridColumnMov2.Caption = GeneralUtils.GetResourceByName("Approved");
            this.gridColumnMov2.Name = "gridColumnMov2";
            this.gridColumnCompensation.FieldName = "compensation";
            this.gridColumnCompensation.Name = "gridColumnCompensation";
            this.gridColumnCompensation.Visible = true;
            this.gridColumnFundament.FieldName = "fundament";
            this.gridColumnFundament.Name = "gridColumnFundament";
            this.gridColumnFundament.Visible = true;
            this.gridColumnObservations.FieldName = "validationObs";
            this.gridColumnObservations.Name = "gridColumnObservations";
            this.gridColumnObservations.Visible = true;
            this.gridColumnExtraHoursApproved.OptionsColumn.AllowEdit = true;
            this.gridView1.Columns.AddRange(new GridColumn[] { this.gridColumn1, this.gridColumnIdEmployees, this.gridColumnNumber, this.gridColumnEmplName, this.gridColumnDepartment, this.gridColumnidWorkResumeExtraHours, this.gridColumnStartDate, this.gridColumnEndDate, this.gridColumnExtraHours, this.gridColumnExtraHoursApproved, this.gridColumnMov1, this.gridColumnMov2, this.gridColumnCompensation, this.gridColumnFundament, this.gridColumnObservations });
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";

            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Click += new EventHandler(this.simpleButtonRefresh_Click);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Click += new EventHandler(this.simpleButtonSelectAll_Click);
            this.simpleButtonCloseData.Name = "simpleButtonCloseData";
            this.simpleButtonCloseData.Click += new EventHandler(this.simpleButtonCloseData_Click);
            this.simpleButtonGenerateReport.Name = "simpleButtonGenerateReport";
            this.simpleButtonGenerateReport.Click += new EventHandler(this.simpleButtonGenerateReport_Click);
            // The report designer is not part of the program: its button stays hidden.
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Visible = false;
            this.simpleButtonSair.Name = "simpleButtonSair";
            this.simpleButtonSair.Click += new EventHandler(this.simpleButtonSair_Click);

            this.layoutControlItemStart = this.layoutControlGroup1.AddItem("", this.dateEditStart);
            this.layoutControlItemEnd = this.layoutControlGroup1.AddItem("", this.dateEditEnd);
            this.layoutControlItemEmployees = this.layoutControlGroup1.AddItem("", this.popupContainerEdit1);
            foreach (Control button in new Control[] { this.simpleButtonRefresh, this.simpleButtonSelectAll, this.simpleButtonCloseData, this.simpleButtonGenerateReport, this.simpleButtonSair })
            {
                this.layoutControlGroup1.AddItem("", button).TextVisible = false;
            }
            this.layoutControlGroup1.AddItem("", this.gridControl1).TextVisible = false;
            this.layoutControl1.Controls.AddRange(new Control[] { this.dateEditStart, this.dateEditEnd, this.popupContainerEdit1, this.simpleButtonRefresh, this.simpleButtonSelectAll, this.simpleButtonCloseData, this.simpleButtonGenerateReport, this.bt_designerReport, this.simpleButtonSair, this.gridControl1, this.popupContainerControl1 });
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ShowEmployeeWorkResumeExtraHoursDetails";
            this.Size = new System.Drawing.Size(1000, 600);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Report designer command handler bound to one design panel, which is kept readonly for
        /// the handler's lifetime.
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
