/*
 * Shows employee absences and late arrivals in a grid and writes them to a file through the SAP
 * logic. The constructor fills a checkbox tree with departments and their employees. When the
 * tree's popup closes, CollectSelection turns the ticks into employee IDs, and LoadData runs one
 * query per ID over the two date editors' range, merging the returned tables into result. The grid
 * shows result, and Export passes the same table to the file writer, loading it first if nothing
 * has been loaded. The selection lists are refilled only when the popup closes, while every
 * LoadData call rebuilds result.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using time.track.framework;
using DevExpress.Utils.Extensions;
using time.track.logic;
using System.Collections;
using log4net.Repository.Hierarchy;
using System.Security.Cryptography;
using System.Data;

namespace time.track
{
    /// <summary>
    /// Lists absences and late arrivals for a date range and the employees gathered from the
    /// department tree. The grid is rebound to a fresh table on every load.
    /// </summary>
    [ToolboxItem(false)]
    public class SAPAOExportAbsences : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds whatever SetPatternFormReference last received, and is null until then.
        /// </summary>
        private Integration_SAP patternForm = null;

        /// <summary>
        /// Department IDs gathered by CollectNode, stored as the objects in the tree's ID column,
        /// which LoadTree fills with strings. LoadData builds its queries only from
        /// selectedEmployees.
        /// </summary>
        private ArrayList selectedDepartments = new ArrayList();
        /// <summary>
        /// Employee IDs gathered by CollectNode, and LoadData sends one query for each entry. An
        /// employee listed under two departments and picked under both appears here twice and is
        /// queried twice.
        /// </summary>
        private ArrayList selectedEmployees = new ArrayList();
        /// <summary>
        /// Null until the first LoadData. After that it is the first table returned, with the later
        /// tables merged into it. Export reads it directly.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Created in the constructor and used for both the query and the file output.
        /// </summary>
        private readonly time.track.logic.SAP sap;


        //The main form of the program
        private readonly FormMain main;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReasonName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnquantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnstartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnendTime;
        private DevExpress.XtraEditors.TextEdit textEditfileName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// main is stored before InitializeLanguageResource runs, because that method calls
        /// main.Localize. LoadTree needs the treeList1 that InitializeComponent creates.
        /// </summary>
        public SAPAOExportAbsences(FormMain main)
        {
            this.main = main;

            InitializeComponent();

            sap = new time.track.logic.SAP(Parametro.appLogic.Logic);
            InitializeLanguageResource();
            // The tree is filled once, here, so departments or employees added to the database
            // later appear only in a new instance.
            LoadTree();

            // Both editors start at the current moment, time of day included, so the first query
            // covers the range from now to now.
            dateEditStart.DateTime = DateTime.Now;

            dateEditStop.DateTime = DateTime.Now;

            // This adds a table named "AusenciasAtrasos" to the shared DataRelatorios set. A later
            // instance, built while that table remains, reuses it.
            if (!FormMain.DataRelatorios.Tables.Contains("AusenciasAtrasos"))
                FormMain.DataRelatorios.Tables.Add("AusenciasAtrasos");

        }

        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;

        }

        /// <summary>
        /// Must run after InitializeComponent, which creates these controls and sets this.Name.
        /// Each control's text is looked up by that name.
        /// </summary>
        public void InitializeLanguageResource()
        {
            main.Localize(this);
        }




        #region Helpers

        /// <summary>
        /// Appends to the two lists and never clears them, so callers clear first. Only checked
        /// nodes and the nodes under a checked department are gathered; with none checked, all.
        /// </summary>
        private void CollectSelection()
        {

            TreeListNodes nNodes = treeList1.Nodes;
            // This null test covers only the root collection; CollectNode walks each child
            // collection.
            if (nNodes == null)
                return;

            // GetNodeList spans every depth, so one ticked employee anywhere turns all off.
            // Example: department D with employees A and B, only A ticked: all is false, D is
            // skipped, A is picked by its own tick and B is not, giving selectedEmployees [A].
            bool all = !treeList1.GetNodeList().Exists(n => n.Checked);
            foreach (TreeListNode current in nNodes)
            {
                // Each root starts with all as its picked flag, so when nothing is ticked every
                // department and employee is gathered.
                CollectNode(current, all);
            }
        }

        /// <summary>
        /// Type "1" goes to the department list and "2" to the employee list. Any other type is
        /// only descended into. A non-string Type value makes the cast throw.
        /// </summary>
        private void CollectNode(TreeListNode node, bool picked)
        {
            // picked is passed down the recursion, so once a department is ticked, every node
            // below it is gathered whether or not its own box is ticked. Unticking an employee
            // under a ticked department does not exclude it.
            picked = picked || node.Checked;

            if ((string)node.GetValue(treeListColumnType) == "1" && picked)
            {
                // Stores the raw ID cell value, which LoadTree set as a string.
                selectedDepartments.Add(node.GetValue(treeListColumnId));
            }


            if ((string)node.GetValue(treeListColumnType) == "2" && picked)
            {
                selectedEmployees.Add(node.GetValue(treeListColumnId));
            }


            // Recursion reaches employees at any depth under a department.
            foreach (TreeListNode current in node.Nodes)
            {
                CollectNode(current, picked);
            }

        }

        /// <summary>
        /// Sets the node and its whole subtree to state, parent before children.
        /// </summary>
        private void SetChildrenChecked(TreeListNode node, bool state)
        {
            node.Checked = state;
            TreeListNodes treeListNodes = node.Nodes;
            if (treeListNodes == null)
                return;
            foreach (TreeListNode child in treeListNodes)
            {
                this.SetChildrenChecked(child, state);
            }
        }

        /// <summary>
        /// The parent is set only when every sibling, and each sibling's direct children, already
        /// equal state. It then climbs one level and stops at a root node. Grandchildren below that are
        /// not examined.
        /// </summary>
        private void SetParentChecked(TreeListNode node, bool state)
        {
            TreeListNodes treeListNodes = null;
            if (node.ParentNode != null && node.ParentNode.Nodes != null)
            {
                treeListNodes = node.ParentNode.Nodes;
                // Example: parent P with leaf children A and B. With state true and both ticked,
                // both tests pass for each sibling, so P is ticked and the climb continues from P.
                // If B were unticked, the method returns at B and P keeps its state.
                foreach (TreeListNode sibling in treeListNodes)
                {
                    if (sibling.Nodes != null)
                    {
                        foreach (object obj in sibling.Nodes)
                        {
                            TreeListNode q = (TreeListNode)obj;
                            if (q.Checked != state)
                                return;
                        }
                    }

                    bool flag = sibling.Checked != state;
                    if (flag)
                        return;
                }
                // Only the parent's own box is written here; its other children are not touched.
                node.ParentNode.Checked = state;
                this.SetParentChecked(node.ParentNode, state);
            }
        }

        /// <summary>
        /// Department nodes are left as they are. A checked employee reveals itself and all its
        /// siblings, so an employee at root level, with no parent, would throw.
        /// </summary>
        private void ShowNode(TreeListNode node)
        {

            if ((string)node.GetValue(treeListColumnType) == "1")
            {

                return;
            }

            if ((string)node.GetValue(treeListColumnType) == "2" && node.Checked)
            {

                // The whole set of siblings becomes visible, not just the ticked employee.
                foreach (TreeListNode current in node.ParentNode.Nodes)
                {
                    current.Visible = true;
                }

                node.Visible = true;

            }
        }

        /// <summary>
        /// Blank or whitespace-only text hides the tree and any other text shows it. The grid
        /// reloads in both cases.
        /// </summary>
        private void FilterTree(string text)
        {
            // The null-coalescing makes null count as blank, so Trim is never called on null.
            bool blank = (text ?? string.Empty).Trim() == string.Empty;

            if (blank)
            {
                treeList1.Visible = false;
            }
            else
            {
                // Matches the text against the Name column; the node found is not kept.
                treeList1.FindNodeByFieldValue("Name", text);
                treeList1.Visible = true;
            }
            // The reload uses the selection collected at the last popup close; filtering does not
            // collect again.
            LoadData();
        }

        private void LoadData()
        {
            // Built fresh on each call, so entries never carry over from an earlier load.
            ArrayList arrayList = new ArrayList();
            // When no employee was collected, an empty id becomes the only list entry, so the
            // query never receives an empty list (it gives back the table without rows).
            bool flag = selectedEmployees.Count == 0;
            if (flag)
            {
                arrayList.Add(string.Empty);
            }
            foreach (var item in this.selectedEmployees)
            {
                // Entries keep selection order. Example: selection [7, 9] makes two calls: the
                // table for 7 becomes result and the rows for 9 are merged into it.
                arrayList.Add(item);
            }
            // Both dates are passed with their time of day. The previous result table is replaced,
            // not merged.
            result = null;
            foreach (var item in arrayList)
            {
                DataTable employeeRows = sap.getAbsencesAO(item.ToString(), dateEditStart.DateTime, dateEditStop.DateTime);
                // DataTable.Merge adds the other table's rows, pairing them with existing rows by
                // primary key when the tables define one.
                if (result == null) result = employeeRows; else result.Merge(employeeRows);
            }
           
            // Rebinding replaces the table the grid showed, so a reload with fewer employees drops
            // the old rows.
            gridControl1.DataSource = result;
        }


        /// <summary>
        /// Fills the popup tree: each department (type "1") with its employees (type "2") under
        /// it, in the columns ID, Type, Name and Number.
        /// </summary>
        private void LoadTree()
        {
            // One database call fetches the department list, then one more call per department
            // fetches its employees.
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
            if (departments == null) return;
            foreach (DataRow department in departments.Rows)
            {
                // Values follow the column order ID, Type, Name, Number. Departments get an empty
                // Number and a null parent, which makes each one a root node.
                TreeListNode node = treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), "1", department["name"].ToString(), "" }, null);
                DataTable employees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(department["idDepartment"].ToString());
                if (employees == null) continue;
                foreach (DataRow employee in employees.Rows)
                {
                    // Each employee becomes a child of its department's node, with type "2", the
                    // value CollectNode and ShowNode test.
                    treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), "2", employee["name"].ToString(), employee["number"].ToString() }, node);
                }
            }
        }

        // Events

        /// <summary>
        /// Writes the rows listed to the file named by the folder and file name boxes. Without a
        /// folder or a file name nothing is written, as the other SAP exports refuse an empty
        /// path.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Both boxes are compared only with the empty string, so a name made of spaces passes
            // this check.
            if (textEditFilePath.Text == "" || textEditfileName.Text == "")
            {
                XtraMessageBox.Show(main.GetLanguageMessage("NoFilePath"));
                return;
            }
            // A load here uses the current selection and dates. If the popup was never closed, the
            // selection is empty.
            if (result == null) LoadData();
            // Path.Combine joins the folder and the name: folder "out" and name "a.txt" give
            // "out\a.txt" on Windows. A rooted file name replaces the folder.
            sap.generateFileAbsencesAO(System.IO.Path.Combine(textEditFilePath.Text, textEditfileName.Text), result);
            // Shown only after the writer returns; if the writer throws, the handler exits before
            // this message.
            XtraMessageBox.Show(main.GetLanguageMessage("SAPExportSuccess"));
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Shift alone counts, because the modifiers are compared for equality. The key
            // press is then suppressed so the tree does not act on it too. There must be a focused
            // node.
            bool shift = e.Modifiers == Keys.Shift;
            if (shift)
            {
                // shift is always true at this point, so this only ever ticks the focused node and
                // never unticks it.
                this.treeList1.FocusedNode.Checked = shift;
            }

            if (shift)
                e.SuppressKeyPress = shift;
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Department nodes show image 0 of imageCollection1; other nodes keep the index the
            // tree gives them.
            if ((string)e.Node.GetValue(treeListColumnType) == "1")
                e.NodeImageIndex = 0;
        }

        /// <summary>
        /// Both lists are cleared before collecting. Without this, each close would add the
        /// previous IDs again.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            this.selectedDepartments.Clear();
            selectedEmployees.Clear();
            // Shows the tree again in case FilterTree hid it for blank text.
            treeList1.Visible = true;
            // Collecting must come after the two Clear calls and before LoadData, which reads
            // selectedEmployees.
            CollectSelection();
            LoadData();
        }

        /// <summary>
        /// This acts only while the tree is not in its Regular state and Shift alone is held. It
        /// needs a focused node.
        /// </summary>
        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            bool shift;
            if (this.treeList1.State != TreeListState.Regular)
            {
                // Control.ModifierKeys is read when the button is released, so Shift must still be
                // held at that moment.
                shift = (Control.ModifierKeys == Keys.Shift);
                if (shift)
                {
                    // As in the key handler, the focused node is only ever ticked.
                    this.treeList1.FocusedNode.Checked = shift;
                }
            }
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Queries again with the stored selection and the current dates, without reading the
            // tree again.
            LoadData();
        }

        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dateEdit2_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dateEdit3_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void theButtonStop_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// components owns only what was built with it, here imageCollection1. Child controls are
        /// disposed by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, binds the grid columns to the field names number, name, startDate,
        /// endDate, quantity, startTime, endTime and code, and wires the tree, popup and button
        /// events. A returned table must carry these column names for the grid to show their
        /// values. Captions come from GeneralUtils.GetResourceByName here, and main.Localize runs
        /// afterwards in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditfileName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonChooseLocation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFilePath = new DevExpress.XtraEditors.TextEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnquantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnstartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnendTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnReasonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.layoutControl1.SuspendLayout();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEditfileName);
            this.layoutControl1.Controls.Add(this.simpleButtonChooseLocation);
            this.layoutControl1.Controls.Add(this.textEditFilePath);
            this.layoutControl1.Controls.Add(this.popupContainerControl1);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.simpleButtonExport);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // textEditfileName
            // 
            this.textEditfileName.Name = "textEditfileName";
            // 
            // simpleButtonChooseLocation
            // 
            this.simpleButtonChooseLocation.Name = "simpleButtonChooseLocation";
            this.simpleButtonChooseLocation.Text = GeneralUtils.GetResourceByName("ChooseLocation");
            // 
            // textEditFilePath
            // 
            this.textEditFilePath.Name = "textEditFilePath";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnId,
            this.treeListColumnType,
            this.treeListColumnName,
            this.treeListColumnNumber});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);
            // 
            // treeListColumnId
            // 
            this.treeListColumnId.FieldName = "ID";
            this.treeListColumnId.Name = "treeListColumnId";
            // 
            // treeListColumnType
            // 
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Name = "treeListColumnType";
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // treeListColumnNumber
            // 
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListColumnNumber.Visible = true;
            this.treeListColumnNumber.VisibleIndex = 1;
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // 
            // dateEditStop
            // 
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStop.EditValueChanged += new System.EventHandler(this.dateEdit2_EditValueChanged);
            // 
            // dateEditStart
            // 
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.EditValueChanged += new System.EventHandler(this.dateEdit1_EditValueChanged);
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Text = GeneralUtils.GetResourceByName("Refresh");
            this.simpleButtonRefresh.Click += new System.EventHandler(this.simpleButtonRefresh_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Text = GeneralUtils.GetResourceByName("Close");
            // 
            // simpleButtonExport
            // 
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Text = GeneralUtils.GetResourceByName("Export");
            this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNumber,
            this.gridColumnName,
            this.gridColumnStartDate,
            this.gridColumnEndDate,
            this.gridColumnquantity,
            this.gridColumnstartTime,
            this.gridColumnendTime,
            this.gridColumnReasonName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // grid columns
            // 
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.gridColumnNumber.VisibleIndex = 0;
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.gridColumnName.VisibleIndex = 1;
            this.gridColumnStartDate.Name = "gridColumnStartDate";
            this.gridColumnStartDate.FieldName = "startDate";
            this.gridColumnStartDate.Caption = GeneralUtils.GetResourceByName("StartDate");
            this.gridColumnStartDate.VisibleIndex = 2;
            this.gridColumnEndDate.Name = "gridColumnEndDate";
            this.gridColumnEndDate.FieldName = "endDate";
            this.gridColumnEndDate.Caption = GeneralUtils.GetResourceByName("EndDate");
            this.gridColumnEndDate.VisibleIndex = 3;
            this.gridColumnquantity.Name = "gridColumnquantity";
            this.gridColumnquantity.FieldName = "quantity";
            this.gridColumnquantity.Caption = GeneralUtils.GetResourceByName("Quantity");
            this.gridColumnquantity.VisibleIndex = 4;
            this.gridColumnstartTime.Name = "gridColumnstartTime";
            this.gridColumnstartTime.FieldName = "startTime";
            this.gridColumnstartTime.Caption = GeneralUtils.GetResourceByName("StartTime");
            this.gridColumnstartTime.VisibleIndex = 5;
            this.gridColumnendTime.Name = "gridColumnendTime";
            this.gridColumnendTime.FieldName = "endTime";
            this.gridColumnendTime.Caption = GeneralUtils.GetResourceByName("EndTime");
            this.gridColumnendTime.VisibleIndex = 6;
            this.gridColumnReasonName.Name = "gridColumnReasonName";
            this.gridColumnReasonName.FieldName = "code";
            this.gridColumnReasonName.Caption = GeneralUtils.GetResourceByName("Code");
            this.gridColumnReasonName.VisibleIndex = 7;
            // 
            // repository items
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Control = this.simpleButtonExport;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.textEditfileName;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.simpleButtonRefresh;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = this.dateEditStart;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Control = this.dateEditStop;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem9.Control = this.textEditFilePath;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem10.Control = this.simpleButtonChooseLocation;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            // 
            // SAPAOExportAbsences
            // 
            this.Controls.Add(this.layoutControl1);
            this.Name = "SAPAOExportAbsences";
            this.popupContainerControl1.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
