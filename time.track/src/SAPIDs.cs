/*
 * A user control that lists the ID export rows for an office tree node and writes them to an Excel
 * file. On Load, FillTree builds the tree from Office.list and each department's offices, read
 * recursively. A click, a Space key press or a state-image click goes through
 * SetCheckedStateImage: it checks the picked node alone and fills the grid from
 * Office.getIdListExportByParentId; ischeckedtree may then check that node's subtree. Refresh and
 * a tree column change fill the grid from Office.getIdListExport for every checked ID. Export runs
 * on a background thread that does its grid work on the UI thread through Invoke. Close needs
 * SetPatternFormReference to have been called first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.framework;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class SAPIDs : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The host set by SetPatternFormReference; Close uses its CachedControls and togglePanel.
        /// </summary>
        private Integration_SAP patternForm;
        /// <summary>
        /// The checked node IDs, kept as strings by GetSelectedDepartments. FillTree reads the list
        /// to decide each new node's CHECK value.
        /// </summary>
        private ArrayList selectedDepartments;
        private ArrayList selectedEmployees;
        /// <summary>
        /// The table from the last query. exportThread binds it to the grid again before writing,
        /// so the file shows the last query.
        /// </summary>
        private DataTable result;
        private readonly time.track.logic.SAP sap = new time.track.logic.SAP(Parametro.appLogic.Logic);
        /// <summary>
        /// The database source for every Office and Department call in this control. The string
        /// constructor takes it from the open main form.
        /// </summary>
        private readonly FormMain main;
        private System.ComponentModel.IContainer components;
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
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnERP;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// Builds and localizes the controls. Export is shown only when the privilege lookup
        /// returns "V".
        /// </summary>
        public SAPIDs(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;

            selectedDepartments = new ArrayList();
            if (TimeTrackControlMain.GetPrivilege("Export SAP IDs") == "V")
            {
                this.simpleButtonExport.Visible = true;
            }
            else
            {
                this.simpleButtonExport.Visible = false;
            }
        }

        /// <summary>
        /// The argument is never read. main is the main form open and selectedDepartments a new
        /// list, as FillTree needs; Close passes an instance built this way to togglePanel.
        /// </summary>
        public SAPIDs(string SAP)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
            selectedDepartments = new ArrayList();
            if (TimeTrackControlMain.GetPrivilege("Export SAP IDs") == "V")
            {
                this.simpleButtonExport.Visible = true;
            }
            else
            {
                this.simpleButtonExport.Visible = false;
            }
        }

        /// <summary>
        /// Stores the host. An "nb" SubClass, in any letter case, renames the number column of both
        /// the tree and the grid to strings.number1.
        /// </summary>
        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;
            if (control.MainForm.SubClass.ToLower() == "nb")
            {
                treeListColumnNumber.Caption = strings.number1;
                gridColumnNumber.Caption = strings.number1;
            }

        }

        /// <summary>
        /// Localizes the layout, its group and the first check editor by the current culture name,
        /// and adds a check editor from GlobalClass to the grid's repository.
        /// </summary>
        public void InitializeLanguageResource()
        {
            GlobalClass.applyResourceToObject(layoutControl1, Thread.CurrentThread.CurrentCulture.Name);
            GlobalClass.applyResourceToObject(layoutControlGroup1, Thread.CurrentThread.CurrentCulture.Name, layoutControlGroup1.Name);
            GlobalClass.applyResourceToObject(repositoryItemCheckEdit1, Thread.CurrentThread.CurrentCulture.Name);
            gridControl1.RepositoryItems.Add(GlobalClass.createRepositoryItemCheckEdit());            
        }

        /// <summary>
        /// Unlike the extra-hours control, this one has no date range, so Load only builds the
        /// tree.
        /// </summary>
        private void SAPIDs_Load(object sender, EventArgs e)
        {
            FillTree();
        }

        /// <summary>
        /// Appends nodes between BeginUnboundLoad and EndUnboundLoad. Each node's values go in the
        /// order id, type, name, number, checked; the handlers read them back as "ID", "Type",
        /// "Name" and "CHECK".
        /// </summary>
        private void FillTree()
        {
            treeList1.BeginUnboundLoad();
            // The root has ID "-1", Type 3 and an empty number. Its checked flag tests
            // selectedDepartments for the int -1.
            TreeListNode treeListNode1 = this.treeList1.AppendNode(new
            object[] { "-1", 3, "root", "", this.selectedDepartments.Contains(-1) }, null);
            treeListNode1.ImageIndex = 2;
            treeListNode1.SelectImageIndex = 2;

            foreach (Office worker in Office.list(main.database))
            {
                TreeListNode treeListNode2 = this.treeList1.AppendNode(new
                object[] { worker.id, worker.type, worker.name, worker.number, this.selectedDepartments.Contains(worker.id) }, treeListNode1);
                // Child nodes show their state image as their normal and selected image, while the
                // root keeps image 2.
                treeListNode2.ImageIndex = treeListNode2.StateImageIndex;
                treeListNode2.SelectImageIndex = treeListNode2.ImageIndex;
                
                LoadChildNodes(treeListNode2);
                // Runs once per office, so the root ends up focused. It is not reached when
                // Office.list is empty.
                treeList1.SetFocusedNode(treeListNode1);

            }
            // The visible columns are made read-only. Type is hidden, yet the selection code still
            // reads it.
            treeListColumnNumber.OptionsColumn.AllowEdit = false;
            treeListColumnNumber.BestFit();
            treeListColumnName.OptionsColumn.AllowEdit = false;
            treeListColumnName.BestFit();
            treeListColumnType.OptionsColumn.AllowEdit = false;
            treeListColumnType.Visible = false;
            treeListColumnType.BestFit();
            treeListColumnId.OptionsColumn.AllowEdit = false;
            treeListColumnId.BestFit();
            treeList1.EndUnboundLoad();
        }

        /// <summary>
        /// Recursively adds the offices of the department named by the node's first value, so the
        /// tree goes as deep as the department data does. The root ("-1") is not loaded here.
        /// </summary>
        private void LoadChildNodes(TreeListNode node)
        {
            if (node.GetValue(0).ToString() != "-1")
            {
                Department child = new Department();
                child.load(main.database, node.GetValue(0).ToString());

                foreach (Office worker in child.offices(main.database))
                {
                    TreeListNode treeListNode3 = this.treeList1.AppendNode(new
                         object[] { worker.id, worker.type, worker.name, worker.number, this.selectedDepartments.Contains(worker.id) }, node);
                    treeListNode3.ImageIndex = treeListNode3.StateImageIndex;
                    treeListNode3.SelectImageIndex = treeListNode3.ImageIndex;
                    this.LoadChildNodes(treeListNode3);
                }
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so a failing query leaves the grid as it was or half updated.
        /// </summary>
        private void treeList1_StateImageClick(object sender, GetStateImageEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = e.Node;
                SetCheckedStateImage(node);
            }
            catch
            {

            }
        }

        private void treeList1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Space acts on the focused node, as a mouse click does on the node under the
                // pointer.
                if (e.KeyCode == Keys.Space)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;
                    SetCheckedStateImage(node);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// A click outside every node yields a null node, which unchecks every node and changes
        /// neither the grid nor the name text. This handler has no try/catch.
        /// </summary>
        void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            DevExpress.XtraTreeList.Nodes.TreeListNode node = info.Node;
            SetCheckedStateImage(node);
        }

        /// <summary>
        /// The reset loop sets every state image to 1 first, so the test below is true for any node
        /// in the tree and the picked node is always checked. For a Type other than "-1", the grid
        /// then shows that node's rows and the popup shows its name. ischeckedtree runs last.
        /// </summary>
        private void SetCheckedStateImage(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            foreach (TreeListNode row in treeList1.GetNodeList())
            {
                row.StateImageIndex = 1;
                row.SetValue("CHECK", false);
            }
            if (node != null && node.StateImageIndex == 1)
            {
                node.StateImageIndex = 0;
                node.ImageIndex = node.StateImageIndex;
                node.SelectImageIndex = node.ImageIndex;
                node.SetValue("CHECK", true);

                if (node != null && node["Type"] != null && node["Type"].ToString() != "-1")
                {
                    // Looks up rows by the picked node's ID as a parent ID. A table with no rows
                    // unbinds the grid.
                    result = Office.getIdListExportByParentId(main.database, node["ID"].ToString());
                    if (result.Rows.Count > 0)
                    {
                        gridControl1.DataSource = result;
                    }
                    else
                    {
                        gridControl1.DataSource = null;
                    }
                    popupContainerEdit1.Text = node["Name"].ToString();
                }
            }

            ischeckedtree();
        }

        /// <summary>
        /// Stops at the first checked node whose Type equals the double 3.0 and checks its entire
        /// subtree. An int 3 would not match Equals(3.0).
        /// </summary>
        private void ischeckedtree()
        {
            foreach (TreeListNode row in treeList1.GetNodeList())
            {

                if (row["CHECK"].Equals(true))
                {
                    if (row.GetValue("Type").Equals(3.0))
                    {
                        autoCheck(row, true);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ischeckedtree calls this only with true: each direct child is checked, then its
        /// descendants through autoCheckChild.
        /// </summary>
        private void autoCheck(TreeListNode node, bool state)
        {
            foreach (TreeListNode childNode in node.Nodes)
            {
                if (state == true)
                {
                    selectChild(childNode);
                    autoCheckChild(childNode, state);
                }
                else
                {
                    foreach (TreeListNode childNode1 in node.Nodes)
                    {
                        RemoveChild(childNode1);
                        autoCheckChild(childNode1, state);
                    }
                }
            }
        }

        /// <summary>
        /// Recursion: applies the state to each child, then to that child's own children, down to
        /// the leaves.
        /// </summary>
        private void autoCheckChild(TreeListNode node, bool state)
        {
            foreach (TreeListNode childNode in node.Nodes)
            {
                if (state == true)
                {
                    selectChild(childNode); 
                    autoCheckChild(childNode, state);
                }
                else
                {
                    RemoveChild(childNode);
                    autoCheckChild(childNode, state);
                }
            }
        }

        /// <summary>
        /// Checks a node (its state image and its CHECK value).
        /// </summary>
        private void selectChild(TreeListNode node)
        {
            node.StateImageIndex = 0;
            node.ImageIndex = node.StateImageIndex;
            node.SelectImageIndex = node.ImageIndex;
            node.SetValue("CHECK", true);
        }

        /// <summary>
        /// Unchecks a node.
        /// </summary>
        private void RemoveChild(TreeListNode node)
        {
            node.StateImageIndex = 1;
            node.ImageIndex = node.StateImageIndex;
            node.SelectImageIndex = node.ImageIndex;
            node.SetValue("CHECK", false);
        }

        /// <summary>
        /// The IDs of the nodes checked (departments, employees or the root).
        /// </summary>
        private ArrayList GetSelectedDepartments()
        {
            selectedDepartments = new ArrayList();
            foreach (TreeListNode row in treeList1.GetNodeList())
            {
                if (true.Equals(row["CHECK"])) selectedDepartments.Add(row["ID"].ToString());
            }
            return selectedDepartments;
        }

        /// <summary>
        /// Clears the picked-name text and reloads the grid for all checked IDs whenever a tree
        /// value changes. The steps match the Refresh button.
        /// </summary>
        void treeList1_ColumnChanged(object sender, EventArgs e)
        {
            popupContainerEdit1.Text = string.Empty;
            ArrayList departments = new ArrayList();
            departments = GetSelectedDepartments();

            // Every checked ID is sent in one call, and a picked root adds "-1" to the list.
            result = Office.getIdListExport(main.database, departments);
            gridControl1.DataSource = result;
        }



        /// <summary>
        /// Reloads for the current checks. With nothing checked, an empty list goes to
        /// getIdListExport.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            popupContainerEdit1.Text = string.Empty;
            ArrayList departments = new ArrayList();
            departments = GetSelectedDepartments();

            result = Office.getIdListExport(main.database, departments);
            gridControl1.DataSource = result;
        }


        /// <summary>
        /// Removes the cached instance and gives togglePanel a new control made by the string
        /// constructor. The 15 and the null go to togglePanel as they are.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            patternForm.CachedControls.Remove("SAPIDs");
            patternForm.togglePanel(new SAPIDs("SAP"), 15, null, this);
        }

        /// <summary>
        /// Starts the dialog at the last export folder. Cancel leaves the path box unchanged.
        /// </summary>
        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = GlobalClass.path;
            // Show the FolderBrowserDialog.
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The box's path, after verifyPath, becomes the shared GlobalClass.path that every
                // folder dialog opens at.
                GlobalClass.path = this.textEditFilePath.Text;
                GlobalClass.path = ExcelHelperMethods.verifyPath(GlobalClass.path);
                // The name carries the current time as day.month.year_hour-minute-second with the
                // prefix ExportSAPID_.
                GlobalClass.filePath = System.IO.Path.Combine(GlobalClass.path, "ExportSAPID_" + DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss") + ".xlsx");
                string path = GlobalClass.filePath;

                // If the grid was unbound because no rows were found, dtInput is null. Reading
                // Rows then throws, and the catch shows the error message.
                DataTable dtInput = (DataTable)this.gridControl1.DataSource;
                if (dtInput.Rows.Count > 0)
                {
                    // The lambda holds this export's path, and IsBackground keeps the thread from
                    // holding the application open.
                    Thread thrd = new Thread(() => exportThread(path));
                    thrd.IsBackground = true;
                    thrd.Start();
                }
                else
                {
                    XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
                }
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }
        }

        /// <summary>
        /// All grid access runs on the UI thread through Invoke, which waits for the export to
        /// finish. Only then is the success box shown, from the background thread. Any exception,
        /// the helper's included, shows the error message.
        /// </summary>
        private void exportThread(string p_path)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    gridControl1.DataSource = result;
                    CustomExportHelper.newExportEmployeesIDSAP(this.gridControl1, p_path, 15, "", "", 1, "SAPIDs", false, false);
                });
                XtraMessageBox.Show(strings.success1 + " " + p_path + strings.success2, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
