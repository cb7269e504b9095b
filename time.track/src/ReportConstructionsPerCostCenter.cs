/*
 * Shows building sites grouped under cost centres and turns a tree selection into a grid and a
 * printable report. On load, the checkable tree is filled from two queries: cost-centre nodes
 * tagged "cc" with their sites tagged "c" beneath them, then sites without a cost centre at the
 * root. Mouse clicks, Space and closing the popup feed refreshSelection, which rebuilds the two id
 * lists from the checked nodes and shows a summary of names. Search, report generation and the
 * designer each recollect those lists and pass them to the model, and Search also merges an active
 * flag and an employee count into each row. The nested handler saves layouts edited in the
 * designer.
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
    /// Report screen listing building sites per cost centre; the checkable tree picks which cost
    /// centres and sites the report covers.
    /// </summary>
    [ToolboxItem(false)]
    public class ReportConstructionsPerCostCenter : XtraUserControl
    {
        /// <summary>
        /// Host form, set through setFormMainReference. Refresh touches it only when it is not
        /// null, while Exit and the already-generated message call it directly.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Grid source built by Refresh: the model's rows, plus the active and countEmployees
        /// columns merged in from the counts query.
        /// </summary>
        private DataTable movs;

        /// <summary>
        /// The readonly lists keep one instance for the control's lifetime. The report click reads
        /// their Count and passes them to the model as they stand.
        /// </summary>
        private readonly ArrayList selectedCostCenter;

        /// <summary>
        /// Ids of checked nodes tagged "c". getSelected fills it together with selectedCostCenter.
        /// </summary>
        private readonly ArrayList selectedConstructions;

        /// <summary>
        /// True while loadConstructions rebuilds the tree. MouseDown returns early during that
        /// span, so a click cannot toggle nodes in the middle of a load.
        /// </summary>
        private bool isAction;

        private readonly string idEmployee;

        /// <summary>
        /// Cost-centre rows (idCostCenter, code, name) from the last loadCostCenters query. Each
        /// row becomes one root node.
        /// </summary>
        private DataTable costCenter;

        /// <summary>
        /// Site rows from the last loadConstructions query. Its Select calls use them to hang each
        /// site under its cost centre.
        /// </summary>
        private DataTable constructions;

        /// <summary>
        /// Designer controller from the last designer click. Each click replaces it.
        /// </summary>
        private XRDesignMdiController mdiController;

        private IContainer components;
        private GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButtonExit;
        private GridControl gridControl1;
        private GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private GridColumn gridColumnBeginDate;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridColumn gridColumnEndDate;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private GridColumn gridColumnActive;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DXErrorProvider dxErrorProvider1;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private GridColumn gridColumnEmpId;
        private GridColumn gridColumnConstructionNumber;
        private GridColumn gridColumnConstructionName;
        private SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private GridColumn gridColumnCountEmployees;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// The lists are created before InitializeLanguageResource and setupTreeView run. The tree
        /// stays empty until Load calls loadConstructions.
        /// </summary>
        public ReportConstructionsPerCostCenter()
        {
            InitializeComponent();
            selectedCostCenter = new ArrayList();
            selectedConstructions = new ArrayList();
            InitializeLanguageResource();
            setupTreeView();
        }

        /// <summary>
        /// Sets captions from the Resx strings. Grid columns not listed here keep the captions
        /// given in InitializeComponent.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.Constructions;
            layoutControlItem8.Text = Resx.Constructions;
            simpleButtonSearch.Text = Resx.Search;
            simpleButtonExit.Text = Resx.Exit;
            bttGenerateReport.Text = Resx.GenerateReport;
            gridColumnConstructionNumber.Caption = Resx.Number;
            gridColumnConstructionName.Caption = Resx.Name;
        }

        /// <summary>
        /// Must run before a click reaches the already-generated branch, which reads its message
        /// text through this reference.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Previews the grid as it stands. It therefore shows the last Search result, which can
        /// differ from the current tree checks.
        /// </summary>
        public void PrintGrid()
        {
            gridControl1.ShowPrintPreview();
        }

        public override void Refresh()
        {
            // As obras escolhidas (ou as dos centros de custo escolhidos), com o número de funcionários
            base.Refresh();
            // Reads the tree first, so the model query below uses the checks as they are now.
            collectSelectedIDs();
            movs = new ReportConstructionsPerCostCenterModel().getAllCostCenterConstruction(selectedCostCenter, selectedConstructions);
            // Counts employees per site number over all sites that are not deleted. The LEFT JOIN
            // keeps sites that have no assignment, and they get a count of 0. Deleted assignments
            // are filtered in the ON clause, so they lower the count without dropping the site.
            DataTable counts = FormMain.LongQuery("SELECT c.number, c.active, COUNT(ce.idEmployees) AS countEmployees FROM Constructions AS c " +
                "LEFT JOIN ConstructionEmployees AS ce ON ce.idConstructions = c.idConstructions AND ce.deletedAt IS NULL WHERE c.deletedAt IS NULL GROUP BY c.number, c.active", "Counts", -1, null, false);
            // Both columns are added to the table the model has just returned, before the per-row
            // lookup fills them.
            movs.Columns.Add("active", typeof(bool));
            movs.Columns.Add("countEmployees", typeof(int));
            foreach (DataRow row in movs.Rows)
            {
                // Matches rows by site number, so each movs row needs a number that
                // Convert.ToInt32 accepts. Example: a row with number 42 looks up "number = 42" in
                // counts. When there is no match, both new cells stay DBNull.
                DataRow[] count = counts.Select("number = " + Convert.ToInt32(row["number"]));
                if (count.Length > 0)
                {
                    row["active"] = count[0]["active"];
                    row["countEmployees"] = count[0]["countEmployees"];
                }
            }
            // Binding the grid shows the merged rows; currentControl is then pointed at the grid
            // only when a host form has been set.
            gridControl1.DataSource = movs;
            if (main != null)
                main.currentControl = gridControl1;
        }

        /// <summary>
        /// Hides the header and the Id and Type columns. The hidden columns still hold each node's
        /// id and its "cc" or "c" tag, which getSelected reads.
        /// </summary>
        private void setupTreeView()
        {
            treeList1.OptionsView.ShowColumns = false;
            treeListColumnId.Visible = false;
            treeListColumnType.Visible = false;
        }

        /// <summary>
        /// Keeps the id lists and the popup text in step after a tree cell changes.
        /// </summary>
        private void treeList1_CellValueChanged(object sender, EventArgs e)
        {
            refreshSelection();
        }

        private void treeList1_ColumnChanged(object sender, EventArgs e)
        {
            // Hides the second tree column whenever the column set changes; the Count check keeps
            // the index in range while fewer than two columns exist.
            if (treeList1.Columns.Count > 1) treeList1.Columns[1].Visible = false;
        }

        private void loadConstructions()
        {
            // Os centros de custo com as suas obras; as obras sem centro de custo na raiz
            loadCostCenters();
            // Set before the nodes are cleared, so MouseDown ignores clicks until the rebuild
            // ends.
            isAction = true;
            constructions = FormMain.LongQuery("SELECT idConstructions, idCostCenter, number, name FROM Constructions WHERE deletedAt IS NULL ORDER BY number, name", "Constructions", -1, null, false);
            treeList1.BeginUnboundLoad();
            // The nodes are created anew, so after a reload every node starts unchecked.
            treeList1.ClearNodes();
            foreach (DataRow center in costCenter.Rows)
            {
                // Node values follow the column order Id, Type, Name, Number. A cost centre shows
                // its code in the Number column.
                DevExpress.XtraTreeList.Nodes.TreeListNode c = treeList1.AppendNode(new object[] { center["idCostCenter"].ToString(), "cc", center["name"].ToString(), center["code"].ToString() }, null);
                // The filter quotes the id as a string. A site whose idCostCenter matches none of
                // the loaded cost centres is not appended here, and the root pass below takes only
                // sites whose idCostCenter is null.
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
        /// Checks every root and its children, then refreshes the id lists. The popup summary text
        /// is not rebuilt here.
        /// </summary>
        private void selectAll()
        {
            CheckUncheckAllRoot(null, true);
            collectSelectedIDs();
        }

        /// <summary>
        /// Ordered by name, which sets the order of the cost-centre nodes in the tree.
        /// </summary>
        private void loadCostCenters()
        {
            costCenter = FormMain.LongQuery("SELECT idCostCenter, code, name FROM CostCenter WHERE deletedAt IS NULL ORDER BY name", "CostCenter", -1, null, false);
        }

        private void TreeHelper_NodeChecked(string opt, DevExpress.XtraTreeList.Nodes.TreeListNode n)
        {
            // Forwards a check only when the checked node is the focused one, matched by Id;
            // FocusedNode is null when nothing has focus.
            if (treeList1.FocusedNode != null && treeList1.FocusedNode.Id.Equals(n.Id))
            {
                this.TreeHelper_FocusedNodeChanged(opt, treeList1.FocusedNode);
            }
        }

        private void TreeHelper_FocusedNodeChanged(string opt, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // O centro de custo focado mostra as suas obras
            if (node != null && node.HasChildren)
                node.Expanded = true;
        }

        /// <summary>
        /// Pushes the parent's state down to its children. A checked parent checks them; any other
        /// state, unchecked or partial, unchecks them.
        /// </summary>
        private void CheckUncheckAllChildren(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            CheckUncheckSons(parentNode, parentNode.CheckState == CheckState.Checked);
        }

        /// <summary>
        /// Delegates to the shared ReportEmployeesTree helper, which ReportEmployeesPerConstruction
        /// also uses.
        /// </summary>
        private void CheckUncheckSons(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode, bool check)
        {
            ReportEmployeesTree.CheckChildren(treeListNode, check);
        }

        /// <summary>
        /// With a null parent it walks the roots; otherwise it walks the parent's direct children.
        /// Each node gets the state and passes it down to its own children.
        /// </summary>
        private void CheckUncheckAllRoot(DevExpress.XtraTreeList.Nodes.TreeListNode parent, bool check)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parent == null ? treeList1.Nodes : parent.Nodes)
            {
                node.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
                CheckUncheckSons(node, check);
            }
        }

        /// <summary>
        /// The image index into imageCollection1 comes from ReportEmployeesTree.StateImage for the
        /// node being drawn.
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            e.NodeImageIndex = ReportEmployeesTree.StateImage(e.Node);
        }

        /// <summary>
        /// Both lists are cleared first, so each call reflects only the current checks. Every root
        /// is then walked recursively.
        /// </summary>
        private void collectSelectedIDs()
        {
            selectedCostCenter.Clear();
            selectedConstructions.Clear();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.Nodes)
                getSelected(node);
        }

        /// <summary>
        /// Space toggles the focused node: a checked node becomes unchecked, and an unchecked or
        /// partial node becomes checked.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && treeList1.FocusedNode != null)
            {
                ReportEmployeesTree.Check(treeList1.FocusedNode, treeList1.FocusedNode.CheckState != CheckState.Checked);
                refreshSelection();
            }
        }

        /// <summary>
        /// A click anywhere on a node's row toggles it, not only a click on a checkbox. Clicks on
        /// empty space give a null Node and are ignored.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            if (isAction)
                return;
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
            {
                ReportEmployeesTree.Check(hitInfo.Node, hitInfo.Node.CheckState != CheckState.Checked);
                refreshSelection();
            }
        }

        /// <summary>
        /// A checked cost centre and its checked sites are all listed. Example: cost centre A
        /// checked with its sites 1 and 2 gives selectedCostCenter [A] and selectedConstructions
        /// [1, 2]. Contains stops an id from being added twice.
        /// </summary>
        private void getSelected(DevExpress.XtraTreeList.Nodes.TreeListNode results)
        {
            if (results.CheckState == CheckState.Checked)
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
        /// Checks every node, at any level, whose Id equals id. Nothing changes when no node
        /// matches.
        /// </summary>
        private void markSelected(string id)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.GetNodeList())
                if (node.GetValue(treeListColumnId).ToString() == id)
                    ReportEmployeesTree.Check(node, true);
        }

        /// <summary>
        /// Wired to the popup edit's Closed event, so the lists and the summary text update each
        /// time the tree closes.
        /// </summary>
        private void popupContainerControl1_CloseUp(object sender, ClosedEventArgs e)
        {
            refreshSelection();
        }

        /// <summary>
        /// Builds the sites-per-cost-centre report from the current tree selection and opens it in
        /// its own viewer window.
        /// </summary>
        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            // The Enabled flag doubles as a busy guard: a click that arrives while it is false
            // shows a message instead of starting another report.
            if (bttGenerateReport != null && bttGenerateReport.Enabled == true)
            {
                // Disabled before any work, so a click that arrives during the run takes the else
                // branch. The finally block restores it even when the query or the viewer throws.
                bttGenerateReport.Enabled = false;
                try
                {
                // Runs before the Count check below, which reads the lists right after this call.
                this.collectSelectedIDs();

                // Both lists empty means no filter was picked; selectAll and loadConstructions run
                // first so the query below comes after them.
                if (selectedCostCenter.Count == 0 && selectedConstructions.Count == 0)
                {
                    // loadConstructions rebuilds the nodes unchecked. After this pair the tree
                    // shows no checks, while the lists still hold every id gathered by selectAll.
                    this.selectAll();
                    this.loadConstructions();
                }

                ReportConstructionsPerCostCenterModel RI = new ReportConstructionsPerCostCenterModel();
                // Uses the lists exactly as filled above.
                DataTable dtResult = RI.getAllCostCenterConstruction(selectedCostCenter, selectedConstructions);

                ReportConstructionsPerCostCenterDesigner report = new ReportConstructionsPerCostCenterDesigner();

                report.setData(dtResult);

                // Show is modeless, so the button is re-enabled as soon as the viewer opens, not
                // when it closes.
                FormReportViewer r = new FormReportViewer();
                r.Initialize(report);
                r.Show();
                }
                finally
                {
                bttGenerateReport.Enabled = true;
                }
            }
            else 
            {
                XtraMessageBox.Show(main.resourceManager.GetString("msgAlreadyGenerated"));                
            }
        }

        /// <summary>
        /// Search rebuilds the grid through Refresh.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Hands this control to the host form for removal, so main must already be set.
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            TreeHelper_FocusedNodeChanged("", e.Node);
        }

        /// <summary>
        /// The summary names a checked node only when its parent is not checked, so a fully checked
        /// cost centre appears once rather than once per site. Example: cost centre A checked with
        /// its sites, plus one site checked under an unchecked B, gives "A, " followed by that
        /// site's name.
        /// </summary>
        private void refreshSelection()
        {
            collectSelectedIDs();
            ArrayList names = new ArrayList();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.GetNodeList())
                if (node.CheckState == CheckState.Checked && (node.ParentNode == null || node.ParentNode.CheckState != CheckState.Checked))
                    names.Add(node.GetValue(treeListColumnName).ToString());
            popupContainerEdit1.Text = string.Join(", ", names.ToArray());
        }

        private void ReportConstructionsPerCostCenter_Load(object sender, EventArgs e)
        {
            // Runs when the control first loads, ahead of any button click.
            this.loadConstructions();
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
        /// Builds and wires the controls in code. The tree columns are added in the order Id, Type,
        /// Name, Number, and this order must match the value arrays in loadConstructions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnConstructionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnConstructionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnCountEmployees = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.bttGenerateReport.Name = "bttGenerateReport";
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
            this.gridColumnEmpId.FieldName = "costCenter";
            this.gridColumnEmpId.Caption = GeneralUtils.GetResourceByName("CostCenter");
            this.gridColumnEmpId.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpId);
            this.gridColumnConstructionNumber.FieldName = "number";
            this.gridColumnConstructionNumber.Caption = "number";
            this.gridColumnConstructionNumber.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnConstructionNumber);
            this.gridColumnConstructionName.FieldName = "name";
            this.gridColumnConstructionName.Caption = "name";
            this.gridColumnConstructionName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnConstructionName);
            this.gridColumnBeginDate.FieldName = "beginDate";
            this.gridColumnBeginDate.Caption = GeneralUtils.GetResourceByName("StartDate");
            this.gridColumnBeginDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnBeginDate);
            this.gridColumnEndDate.FieldName = "endDate";
            this.gridColumnEndDate.Caption = GeneralUtils.GetResourceByName("EndDate");
            this.gridColumnEndDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEndDate);
            this.gridColumnActive.FieldName = "active";
            this.gridColumnActive.Caption = GeneralUtils.GetResourceByName("Active");
            this.gridColumnActive.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnActive);
            this.gridColumnCountEmployees.FieldName = "countEmployees";
            this.gridColumnCountEmployees.Caption = GeneralUtils.GetResourceByName("NumberOfEmployees");
            this.gridColumnCountEmployees.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnCountEmployees);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit2);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemDateEdit1);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemDateEdit2);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemImageComboBox1);
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.treeList1.StateImageList = this.imageCollection1;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControl1.Controls.Add(this.simpleButtonSearch);
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControl1.Controls.Add(this.bttGenerateReport);
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControlItem4.Control = this.bt_designerReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControl1.Controls.Add(this.simpleButtonExit);
            this.layoutControlItem2.Control = this.simpleButtonExit;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2);
            this.simpleButtonSearch.Click += this.simpleButtonSearch_Click;
            this.simpleButtonExit.Click += this.simpleButtonExit_Click;
            this.bttGenerateReport.Click += this.bttGenerateReport_Click;
            this.bt_designerReport.Click += this.bt_designerReport_Click;
            this.popupContainerEdit1.Closed += this.popupContainerControl1_CloseUp;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseDown += this.treeList1_MouseDown;
            this.treeList1.CellValueChanged += this.treeList1_CellValueChanged;
            this.treeList1.FocusedNodeChanged += this.treeList1_FocusedNodeChanged;
            this.Load += this.ReportConstructionsPerCostCenter_Load;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ReportConstructionsPerCostCenter";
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
            /// Writes the layout to the user's local application-data folder under the report's
            /// class name plus ".repx", for example ReportConstructionsPerCostCenterDesigner.repx.
            /// It then marks the panel's report state as Saved.
            /// </summary>
            private void Save()
            {
                panel.Report.SaveLayoutToXml(System.IO.Path.Combine(Application.LocalUserAppDataPath, panel.Report.GetType().Name + ".repx"));
                panel.ReportState = ReportState.Saved;
}

            #endregion


        }
#endregion

        /// <summary>
        /// Attaches a save handler to each design panel the controller loads.
        /// </summary>
        private void designerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        /// <summary>
        /// Opens the designer on live data from the current selection. Unlike the report click, an
        /// empty selection is passed to the model as empty lists, with no select-all step.
        /// </summary>
        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            ReportConstructionsPerCostCenterDesigner report = new ReportConstructionsPerCostCenterDesigner();
            collectSelectedIDs();
            report.setData(new ReportConstructionsPerCostCenterModel().getAllCostCenterConstruction(selectedCostCenter, selectedConstructions));
            // A new controller is created on each click; the field keeps only the latest one.
            mdiController = new XRDesignMdiController();
            mdiController.DesignPanelLoaded += designerLoaded;
            mdiController.OpenReport(report);
        }

    }
}
