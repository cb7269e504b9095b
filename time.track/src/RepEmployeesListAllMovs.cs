/*
 * Lists the movements made by chosen employees over a date range and can turn that list into a
 * treated-movements report. The employees are checked in a department and employee tree that sits
 * in a popup editor. Search rebuilds the selection from those checks, checks the dates, queries
 * the database once per employee, and merges the rows into movs. movs feeds the grid, and
 * createReport later reads it for the report preview and for the report designer.
 * setFormMainReference must run once after construction, because main stays null until then and
 * the culture mask, tree fill, search, exit and report handlers all read it.
 */
using System;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// RepEmployeesListAllMovs -- User Control que controla os relatórios de listagem dos movimentos efectuados pelos funcionários
    /// </summary>
    [ToolboxItem(false)]
    public class RepEmployeesListAllMovs : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// FormMain - Referência à Form principal do programa
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Tabela com os movimentos
        /// </summary>
        private DataTable movs;
        // Lista dos departamentos selecionados
        private readonly ArrayList selectedDepartments;
        // Lista dos funcionários selecionados
        private readonly ArrayList selectedEmployees;
        /// <summary>
        /// True only while fillTreeList is loading the tree. treeList1_MouseClick ignores clicks
        /// while it is set, so a click raised during the fill toggles no check.
        /// </summary>
        private bool isAction;
        private readonly string idEmployee;
        //Report Builder
        private XRDesignMdiController mdiController;

        /// <summary>
        /// Container passed to imageCollection1 and dxErrorProvider1 when they are created. Dispose
        /// releases it, and those components with it.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHour;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDeviceName;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraInfo;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public RepEmployeesListAllMovs()
        {
            // Must run before the lines below, which read control fields that are null until
            // assigned.
            InitializeComponent();

            // Runs after InitializeComponent so that any control it updates already exists.
            InitializeLanguageResource();

            // Inicializar as datas para a filtragem com base no dia atual
            dateEditStart.EditValue = DateTime.Now.Date;
            // Start and stop both default to today at midnight, since Date drops the time part. At
            // 09:15, both editors show today with 00:00.
            dateEditStop.EditValue = DateTime.Now.Date;

            // Instancia as listadas auxiliares
            selectedDepartments = new ArrayList();
            // Both lists are readonly, so this constructor is the only place they can be assigned.
            // They start empty, and later changes must go to their contents.
            selectedEmployees = new ArrayList();

            // Inicializar controlo accionado do enter em falso
            isAction = false;
        }

        /// <summary>
        /// The grid id column and the tree Id and Type columns are hidden but not removed.
        /// _selectAllEmployees still reads the tree Id and Type cells through GetValue, so those
        /// columns must stay in treeList1.Columns.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.Movements;
            layoutControlItem4.Text = Resx.StartDate;
            layoutControlItem5.Text = Resx.EndDate;
            layoutControlItem8.Text = Resx.Employees;
            simpleButtonSearch.Text = Resx.Search;
            simpleButtonExit.Text = Resx.Exit;
            bttGenerateReport.Text = Resx.GenerateReport;
            gridColumnDate.Caption = Resx.Date;
            gridColumnEmpNumber.Caption = Resx.Number;
            gridColumnEmpName.Caption = Resx.Name;
            gridColumnEmpDep.Caption = Resx.Department;
            gridColumnId.Visible = false;
            gridColumnEmpId.Visible = false;
            treeListColumnId.Visible = false;
            treeListColumnType.Visible = false;
        }

        /// <summary>
        /// main is stored first because setUseCulture and fillTreeList both read it. Calling either
        /// before this assignment would dereference null.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
            setUseCulture();
            fillTreeList();
        }

        /// <summary>
        /// Previews the grid as it stands, with the rows of the last search or empty if none has
        /// run.
        /// </summary>
        public void PrintGrid()
        {
            gridControl1.ShowPrintPreview();
        }

        /// <summary>
        /// Masks both editors with the culture's short date pattern. With a pattern such as
        /// dd/MM/yyyy, typed input follows day, month, year.
        /// </summary>
        private void setUseCulture()
        {
            dateEditStart.Properties.Mask.EditMask = main.culture.DateTimeFormat.ShortDatePattern;
            dateEditStop.Properties.Mask.EditMask = main.culture.DateTimeFormat.ShortDatePattern;
        }

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // Rebuilds selectedEmployees from the tree checks at the moment of the click. The
            // count check below therefore sees the current checks, even if the popup never raised
            // Closed.
            setTreeListReference();
            if (selectedEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            // Only the date parts are compared. A start on the 10th and a stop on the 9th fails:
            // the stop editor gets its error icon through validateDates and the search ends. Equal
            // days pass.
            if (dateEditStart.DateTime.Date > dateEditStop.DateTime.Date)
            {
                validateDates(dateEditStart, dateEditStop);
                main.XtraMessageBoxShow(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }

            // Os movimentos de cada funcionário selecionado, até ao fim do último dia
            main.switchCursor(Cursors.WaitCursor);
            try
            {
                // A new table is built on each search, with one column per grid column in grid
                // order: id, date, hour, movType, deviceName, empId, empNumber, empName, empDep,
                // extraInfo. Only date is typed DateTime, so the grid sorts and filters it as a
                // date and createReport can cast it back.
                movs = new DataTable();
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
                    movs.Columns.Add(column.FieldName, column.FieldName == "date" ? typeof(DateTime) : typeof(string));
                foreach (string id in selectedEmployees)
                {
                    // The end bound is the stop day at midnight, plus one day, minus one second,
                    // which is 23:59:59 of the stop day. Movements late on the last day are
                    // therefore included.
                    DataTable employeeMovs = main.database.GetLastEmployeeMovimentsFrominterval(id, dateEditStart.DateTime.Date, dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1), true);
                    // An employee whose query returns null is skipped, and the other employees are
                    // still listed.
                    if (employeeMovs == null)
                        continue;
                    foreach (DataRow row in employeeMovs.Rows)
                    {
                        DateTime date = Convert.ToDateTime(row["date"]);
                        // Values are added by position, so their order must match the grid column
                        // order built in InitializeComponent. Adding or reordering a grid column
                        // would shift every value after it. The hour text keeps hours and minutes
                        // only, so 14:05:37 becomes "14:05".
                        movs.Rows.Add(row["idMoviments"].ToString(), date, date.ToString("HH:mm"), row["mtName"].ToString(), row["deviceName"].ToString(),
                            row["idEmployees"].ToString(), row["number"].ToString(), row["name"].ToString(), row["depName"].ToString(), row["justification"].ToString());
                    }
                }
                gridControl1.DataSource = movs;
                main.currentControl = gridControl1;
            }
            finally
            {
                // Runs even when the query or a conversion throws, so the wait cursor never stays
                // on.
                main.switchCursor(Cursors.Default);
            }
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        private void clearSelects()
        {
            selectedDepartments.Clear();
            selectedEmployees.Clear();
        }

        /// <summary>
        /// Sets or clears the error icon, always on the stop editor, and an empty string clears it.
        /// Convert.ToDateTime turns a null EditValue into DateTime.MinValue, so an empty start
        /// never raises the error. Neither Validating handler sets e.Cancel, so focus can leave
        /// while the icon shows.
        /// </summary>
        private void validateDates(DevExpress.XtraEditors.BaseEdit start, DevExpress.XtraEditors.BaseEdit stop)
        {
            if (Convert.ToDateTime(start.EditValue).Date > Convert.ToDateTime(stop.EditValue).Date)
                dxErrorProvider1.SetError(stop, Resx.TheStartDateMayNotExceedTheEndDate);
            else
                dxErrorProvider1.SetError(stop, "");
        }

        /// <summary>
        /// Setting e.Cancel to true here, or in the stop handler, keeps focus in that editor until
        /// its value is accepted.
        /// </summary>
        private void dateEditStart_Validating(object sender, CancelEventArgs e)
        {
            validateDates(dateEditStart, dateEditStop);
        }

        private void dateEditStop_Validating(object sender, CancelEventArgs e)
        {
            validateDates(dateEditStart, dateEditStop);
        }

        /// <summary>
        /// isAction brackets the fill so that treeList1_MouseClick ignores any click raised while
        /// ReportEmployeesTree.Fill runs.
        /// </summary>
        private void fillTreeList()
        {
            isAction = true;
            ReportEmployeesTree.Fill(main, treeList1);
            isAction = false;
        }

        /// <summary>
        /// Depth-first walk from node. Each checked node's Id goes into selectedDepartments when
        /// its Type is "d", and into selectedEmployees for any other Type. Contains keeps an Id
        /// from being listed twice. Children are visited whether or not their parent is checked, so
        /// a checked employee under an unchecked department is still collected.
        /// </summary>
        private void _selectAllEmployees(TreeListNode node)
        {
            if (node.CheckState == CheckState.Checked)
            {
                string id = node.GetValue(treeListColumnId).ToString();
                ArrayList list = node.GetValue(treeListColumnType).ToString() == "d" ? selectedDepartments : selectedEmployees;
                if (!list.Contains(id))
                    list.Add(id);
            }
            foreach (TreeListNode child in node.Nodes)
                _selectAllEmployees(child);
        }

        private void _updateParentNodeCheckState(TreeListNode node, bool isChecked)
        {
            ReportEmployeesTree.UpdateParents(node);
        }

        private void _updateAllChildrenNodeCheck(TreeListNode node, bool isChecked)
        {
            ReportEmployeesTree.CheckChildren(node, isChecked);
        }

        /// <summary>
        /// Raised for each node whenever it is drawn, so it should only pick an image and change no
        /// state.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            e.NodeImageIndex = ReportEmployeesTree.StateImage(e.Node);
        }

        /// <summary>
        /// Space toggles the focused node. A checked node is unchecked, while an unchecked or
        /// indeterminate node is checked, since both differ from Checked.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && treeList1.FocusedNode != null)
                ReportEmployeesTree.Check(treeList1.FocusedNode, treeList1.FocusedNode.CheckState != CheckState.Checked);
        }

        /// <summary>
        /// CalcHitInfo maps the click point to a node, and a click on empty space gives a null node
        /// and changes nothing. No hit type is tested, so a click anywhere on a node's row toggles
        /// it.
        /// </summary>
        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            if (isAction)
                return;
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
                ReportEmployeesTree.Check(hitInfo.Node, hitInfo.Node.CheckState != CheckState.Checked);
        }

        private void _uncheckAllNode(TreeListNode tln)
        {
            ReportEmployeesTree.Check(tln, false);
        }

        private void populateSelecStructure(string searchColumn)
        {
            // Marca na árvore os funcionários da pesquisa (a coluna Id ou Number com o texto do editor)
            string text = popupContainerEdit1.Text.Trim();
            if (text == "")
                return;
            foreach (TreeListNode node in treeList1.GetNodeList())
                if (node.GetValue(treeListColumnType).ToString() == "e" && Convert.ToString(node.GetValue(searchColumn)) == text)
                    ReportEmployeesTree.Check(node, true);
        }

        private void popupContainerControl1_CloseUp(object sender, EventArgs e)
        {
            setTreeListReference();
        }

        /// <summary>
        /// Runs when the popup closes, so the selection lists and the editor text follow the checks
        /// made inside it.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            setTreeListReference();
        }

        /// <summary>
        /// Both lists are cleared first and then refilled from every root down, so a node unchecked
        /// since the last call drops out. The editor text joins the Name of each node that
        /// CheckedEmployees returns with ", ", for example "A, B". With nothing checked, the text
        /// is empty.
        /// </summary>
        private void setTreeListReference()
        {
            clearSelects();
            foreach (TreeListNode node in treeList1.Nodes)
                _selectAllEmployees(node);
            ArrayList names = new ArrayList();
            foreach (TreeListNode node in ReportEmployeesTree.CheckedEmployees(treeList1))
                names.Add(node.GetValue(treeListColumnName).ToString());
            popupContainerEdit1.Text = string.Join(", ", names.ToArray());
        }

        /// <summary>
        /// The rows are those of the last search. The period that createReport passes is read from
        /// the date editors at the moment of the click.
        /// </summary>
        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            EmplTratedMovsXtraReport report = createReport();
            if (report == null)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            report.ShowPreview();
        }

        /// <summary>
        /// The movements found, as the report of treated movements lists them (a row per
        /// movement with its employee); null when there are none.
        /// </summary>
        private EmplTratedMovsXtraReport createReport()
        {
            // Returns null when no search has run or the last search found no rows. Both callers
            // test for that: one shows a message, the other opens an empty report.
            if (movs == null || movs.Rows.Count == 0)
                return null;
            DataTable data = new DataTable();
            // The report's column names and order. Values in the loop below are added by position
            // in this same order. Only number is typed int.
            foreach (string column in new[] { "idEmployee", "number", "name", "depName", "date", "time", "mtName", "deviceName", "justification" })
                data.Columns.Add(column, column == "number" ? typeof(int) : typeof(string));
            foreach (DataRow row in movs.Rows)
                data.Rows.Add(row["empId"], Convert.ToInt32(row["empNumber"]), row["empName"], row["empDep"], ((DateTime)row["date"]).ToString("dd-MM-yyyy"), row["hour"], row["movType"], row["deviceName"], row["extraInfo"]);
            EmplTratedMovsXtraReport report = new EmplTratedMovsXtraReport(main.logicLayer);
            // Same end bound as the search: the last second of the stop day.
            report.addData(data, dateEditStart.DateTime.Date, dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1), Parametro.appParameters.BrandConfig);
            return report;
        }

        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            // Opens the designer on the populated report, or on an empty one when there are no
            // rows, so the layout can be edited either way.
            EmplTratedMovsXtraReport report = createReport() ?? new EmplTratedMovsXtraReport(main.logicLayer);
            // A new controller is made on each click. The DesignPanelLoaded handler is attached
            // before OpenReport so that the panel it loads gets the save handler.
            mdiController = new XRDesignMdiController();
            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            mdiController.OpenReport(report);
        }

        /// <summary>
        /// Raised when a design panel of mdiController is loaded; anything attached here applies to
        /// that panel only.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            // Routes Save on this panel to SaveCommandHandler. CanHandleCommand passes every other
            // command on.
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        /// <summary>
        /// disposing is true when called through Dispose() and false from the finalizer. Only then
        /// may managed objects such as components be released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns are added to gridView1 in the order the search's row values follow. The
        /// tree is placed inside popupContainerControl1, which popupContainerEdit1 shows as its
        /// popup. Event handlers are attached after the layout items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnMovType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDeviceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnExtraInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStart.Name = "dateEditStart";
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.gridColumnId.Name = "gridColumnId";
            this.gridColumnDate.Name = "gridColumnDate";
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.gridColumnHour.Name = "gridColumnHour";
            this.repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit2";
            this.gridColumnMovType.Name = "gridColumnMovType";
            this.gridColumnDeviceName.Name = "gridColumnDeviceName";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.treeList1.Name = "treeList1";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.gridColumnEmpId.Name = "gridColumnEmpId";
            this.gridColumnEmpNumber.Name = "gridColumnEmpNumber";
            this.gridColumnEmpName.Name = "gridColumnEmpName";
            this.gridColumnEmpDep.Name = "gridColumnEmpDep";
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.gridColumnExtraInfo.Name = "gridColumnExtraInfo";
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnId.FieldName = "id";
            this.gridColumnId.Caption = "id";
            this.gridColumnId.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnId);
            this.gridColumnDate.FieldName = "date";
            this.gridColumnDate.Caption = "date";
            this.gridColumnDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDate);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.gridColumnHour.FieldName = "hour";
            this.gridColumnHour.Caption = GeneralUtils.GetResourceByName("Hour");
            this.gridColumnHour.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnHour);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit2);
            this.gridColumnMovType.FieldName = "movType";
            this.gridColumnMovType.Caption = GeneralUtils.GetResourceByName("MovementType");
            this.gridColumnMovType.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovType);
            this.gridColumnDeviceName.FieldName = "deviceName";
            this.gridColumnDeviceName.Caption = GeneralUtils.GetResourceByName("DeviceName");
            this.gridColumnDeviceName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDeviceName);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemDateEdit1);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemImageComboBox1);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = "Id";
            this.treeListColumnId.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = "Type";
            this.treeListColumnType.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.gridColumnEmpId.FieldName = "empId";
            this.gridColumnEmpId.Caption = "empId";
            this.gridColumnEmpId.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpId);
            this.gridColumnEmpNumber.FieldName = "empNumber";
            this.gridColumnEmpNumber.Caption = "empNumber";
            this.gridColumnEmpNumber.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpNumber);
            this.gridColumnEmpName.FieldName = "empName";
            this.gridColumnEmpName.Caption = "empName";
            this.gridColumnEmpName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpName);
            this.gridColumnEmpDep.FieldName = "empDep";
            this.gridColumnEmpDep.Caption = "empDep";
            this.gridColumnEmpDep.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpDep);
            this.gridColumnExtraInfo.FieldName = "extraInfo";
            this.gridColumnExtraInfo.Caption = GeneralUtils.GetResourceByName("Info");
            this.gridColumnExtraInfo.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnExtraInfo);
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.treeList1.StateImageList = this.imageCollection1;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.simpleButtonExit);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonSearch);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.bttGenerateReport);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem2.Control = this.simpleButtonExit;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem4.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlItem5.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlItem7.Control = this.bt_designerReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2);
            this.simpleButtonSearch.Click += this.simpleButtonSearch_Click;
            this.simpleButtonExit.Click += this.simpleButtonExit_Click;
            this.dateEditStart.Validating += this.dateEditStart_Validating;
            this.dateEditStop.Validating += this.dateEditStop_Validating;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseClick += this.treeList1_MouseClick;
            this.popupContainerEdit1.Closed += this.popupContainerEdit1_Closed;
            this.bttGenerateReport.Click += this.bttGenerateReport_Click;
            this.bt_designerReport.Click += this.bt_designerReport_Click;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "RepEmployeesListAllMovs";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #region DevExpress XtraReports Extensions
        /// <summary>
        /// Report designer command handler bound to the single XRDesignPanel given at construction.
        /// </summary>
        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
        { // Report Builder
            /// <summary>
            /// The panel whose report is saved, fixed for the handler's lifetime.
            /// </summary>
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;
            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }
            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
                // Other commands fall through without action here. CanHandleCommand has already
                // sent them to the next handler.
                if (command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile)
                    SaveCommandHandlerCustom();
            }
            /// <summary>
            /// Answers true for SaveFile only, so HandleCommand keeps the layout; every other
            /// command goes on to the next handler.
            /// </summary>
            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = !(command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile);
                return !useNextHandler;
            }
            private void SaveCommandHandlerCustom()
            {
                // The file is named after the report's type and nothing else, so every save of
                // that report type writes the same .repx path in the per-user local application
                // data folder.
                panel.Report.SaveLayoutToXml(System.IO.Path.Combine(Application.LocalUserAppDataPath, panel.Report.GetType().Name + ".repx"));
                // Marks the panel's report as saved once its layout has been written.
                panel.ReportState = DevExpress.XtraReports.UserDesigner.ReportState.Saved;
            }
        }
        #endregion
    }
}
