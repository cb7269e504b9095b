/*
 * A user control that shows extra-hours rows for one date range and a node picked in an office
 * tree, and writes the grid to an Excel file. On Load, FillTree builds the tree from Office.list
 * and, recursively, each department's offices. A click, a Space key press or a state-image click
 * goes through SetCheckedStateImage, which reloads the grid from Office.getExtraHoursExport for
 * the picked node; ischeckedtree then extends the check to that node's subtree. Refresh and a tree
 * column change query again for every checked ID. Export runs on a background thread that hands
 * the grid work back to the UI thread through Invoke, and Close needs patternForm set first by
 * SetPatternFormReference.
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
    public partial class SAPExtraHours : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The host set by SetPatternFormReference; Close calls its CachedControls and togglePanel,
        /// so it must be set before Close is clicked.
        /// </summary>
        private Integration_SAP patternForm;
        /// <summary>
        /// The checked node IDs as strings. FillTree reads it to give each new node its CHECK
        /// value, and GetSelectedDepartments replaces it with a new list on each call.
        /// </summary>
        private ArrayList selectedDepartments;
        private ArrayList selectedEmployees;
        /// <summary>
        /// The table from the last query. exportThread binds it to the grid again just before
        /// writing, so the file follows the last query.
        /// </summary>
        private DataTable result;
        private readonly time.track.logic.SAP sap = new time.track.logic.SAP(Parametro.appLogic.Logic);
        /// <summary>
        /// Supplies the database to every Office and Department call, so FillTree and every query
        /// need it to be non-null.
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHoursCode;

        /// <summary>
        /// Builds and localizes the controls. Export is visible only when the privilege lookup
        /// returns "V". selectedDepartments starts empty, so FillTree adds every node unchecked.
        /// </summary>
        public SAPExtraHours(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;

            selectedDepartments = new ArrayList();
            if (TimeTrackControlMain.GetPrivilege("Export SAP import extra hours") == "V")
            {
                this.simpleButtonExport.Visible = true;
            }
            else
            {
                this.simpleButtonExport.Visible = false;
            }
        }

        /// <summary>
        /// The string argument is never read. main is the open main form.
        /// </summary>
        public SAPExtraHours(string SAP)
        {
            InitializeComponent();
            InitializeLanguageResource();
            // FirstOrDefault gives null when no FormMain is open, and FillTree then has no
            // database to read, so this constructor needs the main form already open.
            this.main = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
            selectedDepartments = new ArrayList();
            if (TimeTrackControlMain.GetPrivilege("Export SAP import extra hours") == "V")
            {
                this.simpleButtonExport.Visible = true;
            }
            else
            {
                this.simpleButtonExport.Visible = false;
            }
        }

        /// <summary>
        /// Stores the host. When the host main form's SubClass is "nb", compared case-insensitively
        /// through ToLower, the number column of both the tree and the grid is renamed to
        /// strings.number1.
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
        /// Applies resources named by the current culture to the layout, its group and the first
        /// check editor, then registers a further check editor from GlobalClass in the grid's
        /// repository.
        /// </summary>
        public void InitializeLanguageResource()
        {
            GlobalClass.applyResourceToObject(layoutControl1, Thread.CurrentThread.CurrentCulture.Name);
            GlobalClass.applyResourceToObject(layoutControlGroup1, Thread.CurrentThread.CurrentCulture.Name, layoutControlGroup1.Name);
            GlobalClass.applyResourceToObject(repositoryItemCheckEdit1, Thread.CurrentThread.CurrentCulture.Name);

            gridControl1.RepositoryItems.Add(GlobalClass.createRepositoryItemCheckEdit());
        }

        private void SAPExtraHours_Load(object sender, EventArgs e)
        {
            // A default range is set only while the start date is still DateTime.MinValue: it runs
            // from today's date to 31 days later. A start date that is already set keeps both
            // dates as they are.
            if (dateEditStart.DateTime == DateTime.MinValue)
            {
                dateEditStart.DateTime = DateTime.Now.Date;
                dateEditStop.DateTime = DateTime.Now.Date.AddDays(31);
            }
            FillTree();
        }

        /// <summary>
        /// Appends nodes inside BeginUnboundLoad/EndUnboundLoad, so the tree redraws once. Each
        /// node's values are positional: id, type, name, number and checked flag. The code later
        /// reads the same values as "ID", "Type", "Name" and "CHECK".
        /// </summary>
        private void FillTree()
        {
            treeList1.BeginUnboundLoad();
            TreeListNode treeListNode1 = this.treeList1.AppendNode(new
            object[] { "-1", 3, "root","", this.selectedDepartments.Contains(-1) }, null);
            // The root is fixed to image 2, while every other node copies its StateImageIndex into
            // both image indexes.
            treeListNode1.ImageIndex = 2;
            treeListNode1.SelectImageIndex = 2;

            foreach (Office worker in Office.list(main.database))
            {
                TreeListNode treeListNode2 = this.treeList1.AppendNode(new
                object[] { worker.id, worker.type, worker.name, worker.number, this.selectedDepartments.Contains(worker.id) }, treeListNode1);
                treeListNode2.ImageIndex = treeListNode2.StateImageIndex;
                treeListNode2.SelectImageIndex = treeListNode2.ImageIndex;
                
                LoadChildNodes(treeListNode2);
                // Runs on each pass, so the root ends up focused. With an empty Office.list it is
                // never called.
                treeList1.SetFocusedNode(treeListNode1);

            }
            // Number, name, type and ID can't be edited in place. Type is hidden but is still read
            // by SetCheckedStateImage and ischeckedtree.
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
        /// Depth-first, appends under node the offices of the department whose ID is the node's
        /// first value, then expands each new child the same way. The root ("-1") is skipped, so
        /// the top level comes only from Office.list, and the depth follows the department data.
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
        /// Any exception is swallowed here, so a failed query leaves the tree and the grid as far
        /// as the update got.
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
                // Space toggles the focused node in the same way as a mouse click.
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
        /// Hit-tests the click point. A click off every node gives a null node, which unchecks the
        /// whole tree and leaves the grid and the name text as they were. Unlike the other two
        /// handlers, this one has no try/catch.
        /// </summary>
        void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            DevExpress.XtraTreeList.Nodes.TreeListNode node = info.Node;
            SetCheckedStateImage(node);
        }

        /// <summary>
        /// Single selection. Every node is first unchecked and set to state image 1, so the test
        /// below holds for any node in the tree, and the clicked node always ends up checked. For a
        /// Type other than "-1", the grid is then reloaded for that one ID and the popup shows its
        /// name. ischeckedtree runs last.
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
                    // The query receives the single ID as a string array, with the range taken
                    // from the two date editors at the time of the click.
                    result = Office.getExtraHoursExport(main.database, dateEditStart.DateTime, dateEditStop.DateTime, new[] { node["ID"].ToString() });
                    // A table with no rows unbinds the grid, so Export later sees a null
                    // DataSource instead of an empty table.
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
        /// Finds the first checked node whose Type equals 3.0 and checks its whole subtree, then
        /// stops. Equals compares the type as well as the value, so only a Type stored as the
        /// double 3.0 matches. After a click, the checked node is the picked one.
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
        /// With state true, checks each direct child and then that child's subtree through
        /// autoCheckChild. ischeckedtree is the only caller and always passes true.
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
        /// Recursive walk: checks (true) or unchecks (false) every descendant of node, each before
        /// its own children.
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
        /// After a value in the tree changes, the name text is cleared and the grid is reloaded for
        /// every checked ID, with the same steps as the Refresh button.
        /// </summary>
        void treeList1_ColumnChanged(object sender, EventArgs e)
        {
            popupContainerEdit1.Text = string.Empty;
            ArrayList departments = new ArrayList();
            departments = GetSelectedDepartments();

            // The whole list is sent. When the root was picked, its "-1" goes in with the IDs of
            // all its checked descendants.
            result = Office.getExtraHoursExport(main.database, dateEditStart.DateTime, dateEditStop.DateTime, departments);
            gridControl1.DataSource = result;
        }



        /// <summary>
        /// Queries again with the date editors' current values for every checked node. An unchecked
        /// tree sends an empty list.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            popupContainerEdit1.Text = string.Empty;
            ArrayList departments = new ArrayList();
            departments = GetSelectedDepartments();

            result = Office.getExtraHoursExport(main.database, dateEditStart.DateTime, dateEditStop.DateTime, departments);
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// Drops the cached instance and hands togglePanel a fresh control built with the same main
        /// form. The 4 and the null are passed to it as they are.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            patternForm.CachedControls.Remove("SAPExtraHours");
            patternForm.togglePanel(new SAPExtraHours(main), 4, null, this);
        }

        /// <summary>
        /// The dialog opens at the last export folder, and only an OK result changes the path box.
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
                // The path box is run through verifyPath and stored in GlobalClass.path, so the
                // folder dialog starts there next time.
                GlobalClass.path = this.textEditFilePath.Text;
                GlobalClass.path = ExcelHelperMethods.verifyPath(GlobalClass.path);
                // The file name carries the current local time as
                // day.month.year_hour-minute-second, so exports made in different seconds don't
                // share a name.
                GlobalClass.filePath = System.IO.Path.Combine(GlobalClass.path, "ExportSAPExtraHours_" + DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss") + ".xlsx");
                string path = GlobalClass.filePath;

                // A null DataSource, left when the last pick found no rows, throws on the Rows
                // access below and lands in the catch, which shows the same error as an empty
                // table.
                DataTable dtInput = (DataTable)this.gridControl1.DataSource;
                if (dtInput.Rows.Count > 0)
                {
                    // The lambda captures this export's path, so a later export that changes
                    // GlobalClass.filePath doesn't alter it. IsBackground lets the application
                    // exit without waiting for the thread.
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
        /// Does all grid work on the UI thread through Invoke, which blocks until the export helper
        /// returns. The success box is then shown from this background thread. An exception from
        /// the helper comes back through Invoke and shows the error message.
        /// </summary>
        private void exportThread(string p_path)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    gridControl1.DataSource = result;
                    // The date range is read from the editors on the UI thread. The other
                    // arguments are passed to the helper as they are.
                    CustomExportHelper.newExportExtraHoursSAP(this.gridControl1, p_path, dateEditStart.DateTime, dateEditStop.DateTime, 9, "TBL_EMPLOYEES_ERP = @dateFrom", "", 1, "SAPExtraHours", false, false);
                });
                XtraMessageBox.Show(strings.success1 + " " + p_path + strings.success2, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                XtraMessageBox.Show(Thread.CurrentThread.CurrentUICulture.Name.Equals("hr-HR") ? "Greška! Pokušajte ponovno." : "Error! Please try again.");
            }
        }

        /// <summary>
        /// Frees the designer-made components, then lets the base control dispose itself.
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
