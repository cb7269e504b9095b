/*
 * Lists employees per building site for a chosen month and year, taking sites and cost centres
 * from a checkable tree. The constructor fills the month and year combos with KeyValuePair<int,
 * string> items, and each item's int key is what reaches the model. Load and Refresh rebuild the
 * tree from the CostCenter and Constructions tables. Clicks and Space toggle checks, and closing
 * the popup gathers the checked ids and shows the checked site names. The refresh button fills the
 * grid, Generate Report validates the combos and opens a viewer, the designer opens the last grid
 * result, and the nested handler saves edited layouts.
 */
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
    using time.track.logic.Resources.Localization;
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
        /// <summary>
        /// Host form. Generate Report, the grid refresh and Cancel all use it without a null check.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Last grid result from the refresh button. The designer button reuses it, and it stays
        /// null until a refresh has run.
        /// </summary>
        private DataTable result;

        /// <summary>
        /// Site rows from the last loadConstructions call. Its Select calls use them to place each
        /// site under its cost centre.
        /// </summary>
        private DataTable constructions;

        /// <summary>
        /// Cost-centre rows from the same load, one root node each.
        /// </summary>
        private DataTable costCenter;

        /// <summary>
        /// Four selection lists; the report click checks three of them and passes the construction
        /// and cost-centre lists to the model.
        /// </summary>
        private readonly ArrayList selectedDepartments;

        /// <summary>
        /// Cleared with the other lists on each collect. getSelected fills only the cost-centre and
        /// site lists.
        /// </summary>
        private readonly ArrayList selectedEmployees;

        /// <summary>
        /// Ids of checked nodes tagged "c".
        /// </summary>
        private readonly ArrayList selectedConstructions;

        /// <summary>
        /// Ids of checked nodes tagged "cc".
        /// </summary>
        private readonly ArrayList selectedCostCenter;

        /// <summary>
        /// True while loadConstructions rebuilds the tree, so MouseDown ignores clicks during the
        /// rebuild.
        /// </summary>
        private bool isAction;

        /// <summary>
        /// Designer controller from the last designer click; each click replaces it.
        /// </summary>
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

        /// <summary>
        /// The lists exist before any handler can read them. loadPeriods runs last, so the combos
        /// start on today's month and the current year.
        /// </summary>
        public ReportEmployeesPerConstruction()
        {
            InitializeComponent();
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();
            selectedConstructions = new ArrayList();
            selectedCostCenter = new ArrayList();
            InitializeLanguageResource();
            setupTreeView();
            loadPeriods(DateTime.Today.Month, DateTime.Today.Year);
        }

        /// <summary>
        /// Needed before generating, since validation messages read their text through this
        /// reference.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Rebuilds only the tree, which leaves every node unchecked. The refresh button's Click is
        /// wired to simpleButtonRefresh_Click_1, which fills the grid instead.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            loadConstructions();
        }

        /// <summary>
        /// Sets captions from the Resx strings. Other grid columns keep the captions given in
        /// InitializeComponent.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.Constructions;
            layoutControlItem6.Text = Resx.Year;
            layoutControlItem5.Text = Resx.Month;
            layoutControlItem7.Text = Resx.Constructions;
            simpleButtonRefresh.Text = Resx.Refresh;
            simpleButtonGenerateReport.Text = Resx.GenerateReport;
            simpleButtonCancel.Text = Resx.Cancel;
            gridColumnNumber.Caption = Resx.Number;
            gridColumnName.Caption = Resx.Name;
        }

        /// <summary>
        /// Hides the header and the Id and Type columns. Those columns still carry each node's id
        /// and its "cc" or "c" tag for getSelected.
        /// </summary>
        private void setupTreeView()
        {
            treeList1.OptionsView.ShowColumns = false;
            treeListColumnId.Visible = false;
            treeListColumnType.Visible = false;
        }

        private void loadPeriods(int month, int year)
        {
            // Os meses e os anos com o número como chave (KeyValuePair<int, string>)
            System.Globalization.CultureInfo culture = Resx.Culture ?? System.Globalization.CultureInfo.CurrentUICulture;
            comboBoxEditMonth.Properties.Items.Clear();
            // Twelve items with keys 1 to 12, so index month - 1 selects the given month.
            for (int m = 1; m <= 12; m++)
                comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(m, culture.DateTimeFormat.GetMonthName(m)));
            comboBoxEditYear.Properties.Items.Clear();
            // Four items from year - 2 to year + 1. For a year Y the list is Y-2, Y-1, Y, Y+1, so
            // index 2 below is Y itself.
            for (int y = year - 2; y <= year + 1; y++)
                comboBoxEditYear.Properties.Items.Add(new KeyValuePair<int, string>(y, y.ToString()));
            comboBoxEditMonth.SelectedIndex = month - 1;
            comboBoxEditYear.SelectedIndex = 2;
        }

        /// <summary>
        /// Shows the pair's Value, the month name or year text, rather than the pair's default
        /// text. Other values keep their display text.
        /// </summary>
        private void comboBoxEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value is KeyValuePair<int, string>)
                e.DisplayText = ((KeyValuePair<int, string>)e.Value).Value;
        }

        private void loadConstructions()
        {
            // Os centros de custo com as suas obras; as obras sem centro de custo na raiz
            isAction = true;
            costCenter = FormMain.LongQuery("SELECT idCostCenter, code, name FROM CostCenter WHERE deletedAt IS NULL ORDER BY name", "CostCenter", -1, null, false);
            constructions = FormMain.LongQuery("SELECT idConstructions, idCostCenter, number, name FROM Constructions WHERE deletedAt IS NULL ORDER BY number, name", "Constructions", -1, null, false);
            treeList1.BeginUnboundLoad();
            // The nodes are created anew, so a reload starts with every node unchecked.
            treeList1.ClearNodes();
            foreach (DataRow center in costCenter.Rows)
            {
                // Values follow the column order Id, Type, Name, Number. A cost centre shows its
                // code in the Number column.
                DevExpress.XtraTreeList.Nodes.TreeListNode c = treeList1.AppendNode(new object[] { center["idCostCenter"].ToString(), "cc", center["name"].ToString(), center["code"].ToString() }, null);
                // Sites under a cost centre that is not among the loaded rows are not appended
                // here, and the pass below takes only sites whose idCostCenter is null.
                foreach (DataRow construction in constructions.Select(string.Format("idCostCenter = '{0}'", center["idCostCenter"])))
                    treeList1.AppendNode(new object[] { construction["idConstructions"].ToString(), "c", construction["name"].ToString(), construction["number"].ToString() }, c);
            }
            foreach (DataRow construction in constructions.Select("idCostCenter IS NULL"))
                treeList1.AppendNode(new object[] { construction["idConstructions"].ToString(), "c", construction["name"].ToString(), construction["number"].ToString() }, null);
            treeList1.EndUnboundLoad();
            treeList1.ExpandAll();
            isAction = false;
        }

        /// <summary>
        /// Checks every root and its children, then refreshes the lists. The popup text is not
        /// rebuilt here.
        /// </summary>
        private void selectAll()
        {
            CheckUncheckAllRoot(null, true);
            collectSelectedIDs();
        }

        private void TreeHelper_FocusedNodeChanged(string opt, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // O centro de custo focado mostra as suas obras
            if (node != null && node.HasChildren)
                node.Expanded = true;
        }

        /// <summary>
        /// Passes the parent's Checked flag down to its children.
        /// </summary>
        private void CheckUncheckAllChildren(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            CheckUncheckSons(parentNode, parentNode.Checked);
        }

        /// <summary>
        /// Returns true for any argument, including null.
        /// </summary>
        public static bool GetSelected(object obj)
        {
            // Um nó está escolhido quando está marcado
            DevExpress.XtraTreeList.Nodes.TreeListNode node = obj as DevExpress.XtraTreeList.Nodes.TreeListNode;
            // Non-node arguments and partially checked nodes count as not selected.
            return node != null && node.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// A null parent means the roots; otherwise the parent's direct children. Each node is set,
        /// then passes the state down.
        /// </summary>
        private void CheckUncheckAllRoot(DevExpress.XtraTreeList.Nodes.TreeListNode parent, bool check)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parent == null ? treeList1.Nodes : parent.Nodes)
            {
                node.Checked = check;
                CheckUncheckSons(node, check);
            }
        }

        /// <summary>
        /// Delegates to the ReportEmployeesTree helper, which the cost-centre report screen also
        /// uses.
        /// </summary>
        private void CheckUncheckSons(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode, bool check)
        {
            ReportEmployeesTree.CheckChildren(treeListNode, check);
        }

        /// <summary>
        /// The state image index into imageCollection1 comes from ReportEmployeesTree.StateImage.
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            e.NodeImageIndex = ReportEmployeesTree.StateImage(e.Node);
        }

        /// <summary>
        /// Clears all four lists, so each collect reflects only the current checks, then walks
        /// every root recursively.
        /// </summary>
        private void collectSelectedIDs()
        {
            selectedDepartments.Clear();
            selectedEmployees.Clear();
            selectedConstructions.Clear();
            selectedCostCenter.Clear();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.Nodes)
                getSelected(node);
        }

        /// <summary>
        /// Toggles the focused node's check only. The lists and popup text are updated when the
        /// popup closes.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && treeList1.FocusedNode != null)
                ReportEmployeesTree.Check(treeList1.FocusedNode, !GetSelected(treeList1.FocusedNode));
        }

        /// <summary>
        /// A click anywhere on a node's row toggles it. A null Node, from a click on empty space,
        /// is ignored.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            if (isAction)
                return;
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
                ReportEmployeesTree.Check(hitInfo.Node, !GetSelected(hitInfo.Node));
        }

        /// <summary>
        /// Each checked node goes to the list matching its tag, and Contains keeps each id once.
        /// Example: cost centre A checked with site 3 gives selectedCostCenter [A] and
        /// selectedConstructions [3].
        /// </summary>
        private void getSelected(DevExpress.XtraTreeList.Nodes.TreeListNode results)
        {
            if (GetSelected(results))
            {
                string id = results.GetValue(treeListColumnId).ToString();
                ArrayList list = results.GetValue(treeListColumnType).ToString() == "cc" ? selectedCostCenter : selectedConstructions;
                if (!list.Contains(id))
                    list.Add(id);
            }
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in results.Nodes)
                getSelected(child);
        }

        /// <summary>
        /// Checks every node whose Id equals id, at any depth. Nothing changes when none match.
        /// </summary>
        private void markSelected(string id)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.GetNodeList())
                if (node.GetValue(treeListColumnId).ToString() == id)
                    ReportEmployeesTree.Check(node, true);
        }

        /// <summary>
        /// Calls Refresh, which reloads the tree rather than the grid.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        private void ReportQueryEmployeesLogsModal_Load(object sender, EventArgs e)
        {
            // Runs when the control first loads, ahead of any button click.
            this.loadConstructions();
        }

        /// <summary>
        /// Changes the given table in place and returns that same instance.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            // Fica a primeira linha de cada valor da coluna
            Hashtable seen = new Hashtable();
            // Rows are collected first and removed after the loop, because removing rows while
            // enumerating Rows would break the foreach.
            ArrayList duplicates = new ArrayList();
            foreach (DataRow row in dTable.Rows)
            {
                // Keys compare through the cell value's Equals, and all DBNull cells share one
                // key. Example: the values 5, 7, 5, null, null keep the first 5, the 7 and the
                // first null.
                if (seen.Contains(row[colName]))
                    duplicates.Add(row);
                else
                    seen.Add(row[colName], string.Empty);
            }
            foreach (DataRow row in duplicates)
                dTable.Rows.Remove(row);
            return dTable;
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
                // The error text marks the combo itself, next to the message box shown below.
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
                // Disabled before the query runs, so a second click during the run finds Enabled
                // false and does nothing.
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
                    // loadConstructions rebuilds the nodes unchecked. After this pair the tree
                    // shows no checks, while the lists still hold every id gathered by selectAll.
                    this.selectAll();
                    this.loadConstructions();
                }

                ReportEmployeesPerConstructionModel RI = new ReportEmployeesPerConstructionModel();
                // The query takes sites, month, year and cost centres; departments only steer the
                // fallback above.
                DataTable dtResult = RI.getReportEmployeesPerConstruction(selectedConstructions, month, year, selectedCostCenter);


                ReportEmployeesPerConstructionDesigner report = new ReportEmployeesPerConstructionDesigner();

                // The designer report takes the model's table as its data source.
                report.setData(dtResult);

                // Show is modeless, so the button comes back as soon as the viewer opens.
                FormReportViewer r = new FormReportViewer();
                r.Initialize(report);
                r.Show();
                // Restored once the viewer has been shown.
                simpleButtonGenerateReport.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the lists, then shows only checked site nodes tagged "c", in tree order, and
        /// leaves cost centres out of the text.
        /// </summary>
        private void popupContainerControl1_CloseUp(object sender, ClosedEventArgs e)
        {
            collectSelectedIDs();
            ArrayList names = new ArrayList();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.GetNodeList())
                if (GetSelected(node) && node.GetValue(treeListColumnType).ToString() == "c")
                    names.Add(node.GetValue(treeListColumnName).ToString());
            popupContainerEdit1.Text = string.Join(", ", names.ToArray());
        }

        private void simpleButtonRefresh_Click_1(object sender, EventArgs e)
        {
            // Os funcionários das obras escolhidas no mês escolhido
            if (comboBoxEditMonth.SelectedItem == null || comboBoxEditYear.SelectedItem == null)
                return;
            // Recollected so the grid follows the current checks. With nothing checked the model
            // gets empty lists, and there is no select-all step here.
            collectSelectedIDs();
            result = new ReportEmployeesPerConstructionModel().getReportEmployeesPerConstruction(selectedConstructions,
                ((KeyValuePair<int, string>)comboBoxEditMonth.SelectedItem).Key, ((KeyValuePair<int, string>)comboBoxEditYear.SelectedItem).Key, selectedCostCenter);
            gridControl1.DataSource = result;
            // The host form's currentControl becomes this grid; main must be set by then.
            main.currentControl = gridControl1;
        }

        /// <summary>
        /// Opens the designer on the last grid result, or without data when no refresh has run yet.
        /// </summary>
        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            ReportEmployeesPerConstructionDesigner report = new ReportEmployeesPerConstructionDesigner();
            if (result != null)
                report.setData(result);
            mdiController = new XRDesignMdiController();
            mdiController.DesignPanelLoaded += designerLoaded;
            mdiController.OpenReport(report);
        }

        /// <summary>
        /// Attaches a save handler to each design panel the controller loads.
        /// </summary>
        private void designerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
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

        /// <summary>
        /// Builds and wires the controls in code, with Cancel and focus changes wired through
        /// lambdas. The tree columns are added as Id, Type, Name, Number, matching the value arrays
        /// in loadConstructions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditYear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.simpleButtonGenerateReport.Name = "simpleButtonGenerateReport";
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.comboBoxEditYear.Name = "comboBoxEditYear";
            this.comboBoxEditMonth.Name = "comboBoxEditMonth";
            // The month and the year are chosen from their lists (the screen reads the chosen item's number).
            this.comboBoxEditMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditYear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Each shows its items' text (the month's name, the year), the number being their key.
            this.comboBoxEditMonth.Properties.CustomDisplayText += this.comboBoxEdit_CustomDisplayText;
            this.comboBoxEditYear.Properties.CustomDisplayText += this.comboBoxEdit_CustomDisplayText;
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = "Id";
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = "Type";
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.gridColumnIdEmployee.FieldName = "constructionNumber";
            this.gridColumnIdEmployee.Caption = GeneralUtils.GetResourceByName("Construction");
            this.gridColumnIdEmployee.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnIdEmployee);
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Caption = "number";
            this.gridColumnNumber.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNumber);
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Caption = "name";
            this.gridColumnName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnName);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.treeList1.StateImageList = this.imageCollection1;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.comboBoxEditYear);
            this.layoutControlItem6.Control = this.comboBoxEditYear;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControl1.Controls.Add(this.comboBoxEditMonth);
            this.layoutControlItem5.Control = this.comboBoxEditMonth;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControlItem7.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControlItem4.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControlItem3.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControl1.Controls.Add(this.simpleButtonGenerateReport);
            this.layoutControlItem1.Control = this.simpleButtonGenerateReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControlItem8.Control = this.bt_designerReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControlItem2.Control = this.simpleButtonCancel;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem4);
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click_1;
            this.simpleButtonGenerateReport.Click += this.simpleButtonGenerateReport_Click;
            this.bt_designerReport.Click += this.bt_designerReport_Click;
            this.simpleButtonCancel.Click += (s, e) => main.removeXtraUserControl(this);
            this.popupContainerEdit1.Closed += this.popupContainerControl1_CloseUp;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseDown += this.treeList1_MouseDown;
            this.treeList1.FocusedNodeChanged += (s, e) => this.TreeHelper_FocusedNodeChanged("", e.Node);
            this.Load += this.ReportQueryEmployeesLogsModal_Load;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ReportEmployeesPerConstruction";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #region Nested type: SaveCommandHandler

        /// <summary>
        /// Report-designer command handler; each command it accepts ends in Save.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            /// <summary>
            /// Design panel whose report this handler saves.
            /// </summary>
            private readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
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
                // Accepts only save commands and leaves useNextHandler true, so the designer's next
                // handler still runs after this one.
                useNextHandler = true;
                return command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs;
            }

            /// <summary>
            /// Writes the layout to the user's local application-data folder as the report class
            /// name plus ".repx", so each save overwrites the previous file. It then marks the
            /// report state as Saved.
            /// </summary>
            private void Save()
            {
                panel.Report.SaveLayoutToXml(System.IO.Path.Combine(Application.LocalUserAppDataPath, panel.Report.GetType().Name + ".repx"));
                panel.ReportState = ReportState.Saved;
}

            #endregion
        }
        #endregion
    }
}
