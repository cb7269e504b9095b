/*
 * Shows overtime records fetched from PHCAdapter for a date range in a grid, with a check-box
 * employee tree and export to spreadsheet, PDF, HTML or CSV. The tree starts with just a root
 * node, and checking or unchecking a node applies to its whole subtree. Refresh gathers checked
 * node numbers and opens the selection popup whenever its message text is non-empty. Closing that
 * popup normally runs UpdateHours, which rebuilds the result table and binds it to the grid.
 * ToggleControls flips the inputs in pairs, and dateEdit_EditValueChanged only ever re-enables
 * them.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.utils;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PhcAPIExtraHours : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host reference set by SetPatternFormReference.
        /// </summary>
        private IntegrationPHCAPI patternForm;

        /// <summary>
        /// Number lists rebuilt on each Refresh click that reads the tree: level-0 nodes go here,
        /// deeper ones to selectedEmployees.
        /// </summary>
        System.Collections.ArrayList selectedDepartments;
        System.Collections.ArrayList selectedEmployees;
        /// <summary>
        /// Overtime table replaced on each UpdateHours call and bound to gridControl1.
        /// </summary>
        private System.Data.DataTable result;
        private readonly FormMain main;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantity;

        /// <summary>
        /// The seven-day default is applied after InitializeLanguageResource has set both editors
        /// to now; reversing the two steps would leave both on today. Exceptions from the date
        /// assignments are ignored.
        /// </summary>
        public PhcAPIExtraHours(FormMain main)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.main = main;

            InitializeLanguageResource();

            // fill devEmployees treelist
            FillDevEmployees();

            try
            {
                dateEditStart.DateTime = DateTime.Now.AddDays(-7);
                dateEditStop.DateTime = DateTime.Now;
            }
            catch { }
        }

        public void SetPatternFormReference(IntegrationPHCAPI control)
        {
            patternForm = control;
        }

        /// <summary>
        /// Switches to skin look and feel and sets both date editors to the current moment.
        /// </summary>
        public void InitializeLanguageResource()
        {
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;

            this.dateEditStart.EditValue = DateTime.Now;
            this.dateEditStop.EditValue = DateTime.Now;
        }

        /// <summary>
        /// Clears the tree and adds one expanded root node with state image 0 inside an
        /// unbound-load batch. Its four cell values are positional and follow the column order.
        /// </summary>
        private void FillDevEmployees()
        {
            // fill the tree
            treeList1.BeginUnboundLoad();

            // clear
            this.treeList1.ClearNodes();

            // create the root
            TreeListNode root = treeList1.AppendNode(new object[] { "Root", "", GlobalsCore.RESOURCEMANAGER.GetString("root"), "" }, null);
            root.StateImageIndex = 0;
            root.Expanded = true;

            treeList1.EndUnboundLoad();
        }

        /// <summary>
        /// Checks the subtree by delegating with true. This call is not wrapped in
        /// BeginUpdate/EndUpdate.
        /// </summary>
        private void treeList1_All(TreeListNode node)
        {
            this.treeList1_All(node, true);
        }

        /// <summary>
        /// Unchecks the subtree between BeginUpdate and EndUpdate, so redrawing waits until all
        /// changes are made.
        /// </summary>
        private void treeList1_All_NULL(TreeListNode node)
        {
            this.treeList1.BeginUpdate();
            this.treeList1_All_NULL(node, false);
            this.treeList1.EndUpdate();
        }

        /// <summary>
        /// Handles leaf nodes only: employee leaves get image 1 when checked and 2 otherwise, and
        /// group leaves get image 3. Nodes with children keep the default image.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {

            if (e.Node.Nodes.Count == 0 && e.Node.GetValue("Type").Equals("employee"))
            {
                if (e.Node.CheckState == CheckState.Checked)
                    e.NodeImageIndex = 1;
                else
                    e.NodeImageIndex = 2;
            }
            else if (e.Node.Nodes.Count == 0 && e.Node.GetValue("Type").Equals("group"))
                e.NodeImageIndex = 3;
        }

        /// <summary>
        /// A modifier state of exactly Alt or exactly Control suppresses the shortcuts. Delete,
        /// Back, PageUp, Subtract, OemMinus and Left clear the focused subtree, while Space,
        /// Insert, PageDown, Add, Oemplus and Right check it. Errors are shown as a stack trace in
        /// a message box.
        /// </summary>
        private void treeList1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Modifiers.Equals(Keys.Alt)) || (e.Modifiers.Equals(Keys.Control)))
                {
                }
                else if (e.KeyCode.Equals(Keys.Delete))
                {
                    this.treeList1_All_NULL(this.treeList1.FocusedNode);
                }
                else if ((e.KeyCode.Equals(Keys.Space))
                         || (e.KeyCode.Equals(Keys.Insert))
                         || (e.KeyCode.Equals(Keys.PageDown))
                         || (e.KeyCode.Equals(Keys.Add))
                         || (e.KeyCode.Equals(Keys.Oemplus))
                         || (e.KeyCode.Equals(Keys.Right)))
                {
                    this.treeList1_All(this.treeList1.FocusedNode);
                }
                else if ((e.KeyCode.Equals(Keys.Back))
                         || (e.KeyCode.Equals(Keys.PageUp))
                         || (e.KeyCode.Equals(Keys.Subtract))
                         || (e.KeyCode.Equals(Keys.OemMinus))
                         || (e.KeyCode.Equals(Keys.Left)))
                {
                    this.treeList1_All_NULL(this.treeList1.FocusedNode);
                }

                treeList1.FocusedNode = treeList1.FocusedNode;
            }
            catch (Exception ex)
            {
                main.XtraMessageBoxShow("UserControl1_" + ex.StackTrace);
            }
        }

        /// <summary>
        /// A click on a Number cell turns headers on. If that column is visible, it then clears a
        /// checked subtree or checks any other one. Other clicks do nothing.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {

                var hitInfo = this.treeList1.CalcHitInfo(e.Location);
                if (hitInfo.Column == treeListColumnNumber && hitInfo.HitInfoType == HitInfoType.Cell)
                {
                    treeList1.OptionsView.ShowColumns = true;
                    if (this.treeListColumnNumber.Visible)
                    {
                        if (hitInfo.Node.CheckState == CheckState.Checked)
                            this.treeList1_All_NULL(hitInfo.Node);
                        else
                            this.treeList1_All(hitInfo.Node);
                    }
                }
            }
            catch (Exception ex)
            {
                main.XtraMessageBoxShow("UserControl1_" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Toggles every node whose Number value equals the string, each according to its own
        /// state. The lazy query runs once for Count() and again for the loop.
        /// </summary>
        private void treeList1_All(string nameType)
        {
            var nodes = from n in this.treeList1.GetNodeList() where n.GetValue("Number").Equals(nameType) select n;

            if (nodes.Count() > 0)
            {
                foreach (TreeListNode node in nodes)
                {
                    if (node.CheckState == CheckState.Checked)
                        this.treeList1_All_NULL(node);
                    else
                        this.treeList1_All(node);
                }
            }
        }

        /// <summary>
        /// Sets the children first, then the node, and writes Checked only when it differs. Each
        /// recursion level catches its own exceptions, so one failing child does not stop its
        /// siblings.
        /// </summary>
        private void treeList1_All(TreeListNode node, bool CheckChildren)
        {
            try
            {
                foreach (TreeListNode child in node.Nodes)
                {
                    this.treeList1_All(child, CheckChildren);
                }

                if (node.Checked != CheckChildren)
                {
                    node.Checked = CheckChildren;
                }
            }
            catch (Exception ex) { main.XtraMessageBoxShow("UserControl1_" + ex.StackTrace); }
        }

        /// <summary>
        /// Performs the same depth-first walk for the unchecking path, which passes false.
        /// </summary>
        private void treeList1_All_NULL(TreeListNode node, bool CheckChildren)
        {
            try
            {
                foreach (TreeListNode child in node.Nodes)
                {
                    this.treeList1_All_NULL(child, CheckChildren);
                }

                if (node.Checked != CheckChildren)
                {
                    node.Checked = CheckChildren;
                }
            }
            catch (Exception ex) { main.XtraMessageBoxShow("UserControl1_" + ex.StackTrace); }
        }

        /// <summary>
        /// Does nothing while main reports a plugin running for this control. Otherwise it closes
        /// the first form in the DLOADER.LoadedForms chain whose main matches, then stops walking.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            if (main.CheckIfPluginIsRunning(this)) return;

            FromMain f = DataLayer.Globals.DLOADER.LoadedForms;
            while (f != null)
            {
                if (f.main == main)
                {
                    f.Close();
                    break;
                }
                f = f.Next;
            }
        }

        /// <summary>
        /// Sets both dates and both buttons to the inverse of Refresh's current state, so calls
        /// pair up: the first disables and the second re-enables.
        /// </summary>
        private void ToggleControls()
        {
            var value = !this.simpleButtonRefresh.Enabled;
            this.dateEditStart.Enabled = value;
            this.dateEditStop.Enabled = value;
            this.simpleButtonRefresh.Enabled = value;
            this.simpleButtonExport.Enabled = value;
        }

        /// <summary>
        /// Collects checked node numbers only when the popup is hidden or empty; for example, "7"
        /// and "9" become "7,9," and then "7,9". When the popup is already open with a value,
        /// numbers stays empty, so NotCheck0 is chosen and the popup is shown again.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {

            string text = "";
            string numbers = "";
            try
            {
                if (!popupContainerControl1.Visible || (popupContainerEdit1.EditValue == null))
                {
                    // check if departments are selected
                    selectedDepartments = new System.Collections.ArrayList();
                    selectedEmployees = new System.Collections.ArrayList();

                    this.treeList1.ClearColumnsFilter();

                    foreach (TreeListNode node in this.treeList1.GetNodeList())
                    {
                        if (node.Checked)
                        {
                            if (node.Level.Equals(0))
                                selectedDepartments.Add(node.GetValue("Number").ToString());
                            else
                                selectedEmployees.Add(node.GetValue("Number").ToString());

                            numbers += "" + node.GetValue("Number").ToString() + ",";
                        }
                    }

                    // Removes the trailing comma; an empty list is left as is.
                    if (numbers.Length > 0) numbers = numbers.Substring(0, numbers.Length - 1);
                }
            }
            catch (Exception ex) { DataLayer.Globals.exceptionManager.Publish(ex); }

            try
            {
                // One number selects NotCheck01, and none or several select NotCheck0, with the
                // list appended after two carriage returns. "7,9" splits into 2 parts, so
                // NotCheck0 is chosen. The text itself is not shown: if it is non-empty, the popup
                // opens and the method returns before the grid refresh.
                if (String.IsNullOrEmpty(numbers))
                    text = GlobalsCore.RESOURCEMANAGER.GetString("NotCheck0");
                else if ((numbers.Split(',')).Length == 1)
                    text = GlobalsCore.RESOURCEMANAGER.GetString("NotCheck01") + "\r" + "\r" + numbers;
                else
                    text = GlobalsCore.RESOURCEMANAGER.GetString("NotCheck0") + "\r" + "\r" + numbers;


                if (text != "")
                {
                    popupContainerEdit1.ShowPopup();
                    return;
                }

                // Reached only if the message text came out empty. It re-reads the grid and
                // best-fits the columns, with auto width on just for that call.
                gridView1.RefreshData();
                gridView1.OptionsView.ColumnAutoWidth = true;
                gridView1.BestFitColumns();
                gridView1.OptionsView.ColumnAutoWidth = false;
            }
            catch (Exception ex) { DataLayer.Globals.exceptionManager.Publish(ex); }
        }

        /// <summary>
        /// Exports the grid to the chosen file. FilterIndex is 1-based over the five filter pairs:
        /// 1 xlsx, 2 xls, 3 PDF, 4 HTML, 5 CSV. The composite link holds the grid once.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.Filter = "Excel 2007 (*.xlsx) | *.xlsx | Excel 97 - 2003 (*.xls) | *.xls | PDF (*.pdf) | *.pdf | HTML (*.html) | *.html | CSV (*.csv) | *.csv";
            SaveFileDialog.RestoreDirectory = true;
            SaveFileDialog.Title = "";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                DevExpress.XtraPrintingLinks.CompositeLink compositeLink = new DevExpress.XtraPrintingLinks.CompositeLink(new PrintingSystem());
                DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink0 = new PrintableComponentLink();


                printableComponentLink0.Component = this.gridControl1;
                compositeLink.Links.Add(printableComponentLink0);
                compositeLink.Landscape = true;
                compositeLink.PaperKind = System.Drawing.Printing.PaperKind.A4;


                // Each format writes the composite first, then exports gridControl1 to the same
                // FileName. The spreadsheet cases set the scale to 1.2 first and use WYSIWYG
                // options, with the sheet named after layoutControlGroup1.Text.
                if (SaveFileDialog.FilterIndex.Equals(1))
                {
                    compositeLink.PrintingSystem.Document.ScaleFactor = 1.2F;
                    compositeLink.ExportToXlsx(SaveFileDialog.FileName);
                    XlsxExportOptionsEx XlsxExportOptions = new XlsxExportOptionsEx();
                    XlsxExportOptions.SheetName = this.layoutControlGroup1.Text;
                    XlsxExportOptions.ExportType = DevExpress.Export.ExportType.WYSIWYG;
                    this.gridControl1.ExportToXlsx(SaveFileDialog.FileName, XlsxExportOptions);
                }
                else if (SaveFileDialog.FilterIndex.Equals(2))
                {
                    compositeLink.PrintingSystem.Document.ScaleFactor = 1.2F;
                    compositeLink.ExportToXls(SaveFileDialog.FileName);
                    XlsExportOptionsEx XlsExportOptions = new XlsExportOptionsEx();
                    XlsExportOptions.SheetName = this.layoutControlGroup1.Text;
                    XlsExportOptions.ExportType = DevExpress.Export.ExportType.WYSIWYG;
                    this.gridControl1.ExportToXls(SaveFileDialog.FileName, XlsExportOptions);
                }
                else if (SaveFileDialog.FilterIndex.Equals(3))
                {
                    compositeLink.ExportToPdf(SaveFileDialog.FileName);
                    this.gridControl1.ExportToPdf(SaveFileDialog.FileName);
                }
                else if (SaveFileDialog.FilterIndex.Equals(4))
                {
                    compositeLink.ExportToHtml(SaveFileDialog.FileName);
                    this.gridControl1.ExportToHtml(SaveFileDialog.FileName);
                }
                else if (SaveFileDialog.FilterIndex.Equals(5))
                {
                    compositeLink.ExportToCsv(SaveFileDialog.FileName);
                    this.gridControl1.ExportToCsv(SaveFileDialog.FileName);
                }

                // The printing system was created inline, so it is read back from the link before
                // disposal. The link, the composite and then the printing system are disposed, all
                // on the OK path only.
                PrintingSystemBase printingSystem = compositeLink.PrintingSystem;
                printableComponentLink0.Dispose();
                compositeLink.Dispose();
                printingSystem.Dispose();
            }
            SaveFileDialog.Dispose();
        }

        /// <summary>
        /// Only PopupCloseMode.Normal reloads the overtime records; other close modes leave the
        /// grid unchanged.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal)
            {
                UpdateHours();
            }
        }

        /// <summary>
        /// Syncs the grid with the focused tree node. Level 0 is matched by its first cell in the
        /// Department column and deeper nodes by their second cell in the Number column, searching
        /// from row 0. A found row is focused and selected; otherwise the focused row and column
        /// are cleared.
        /// </summary>
        private void treeList1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                gridView1.ClearSelection();

                TreeListNode node = this.treeList1.FocusedNode;

                int parentHandle;

                if (node != null)
                {
                    if (node.Level.Equals(0))
                        parentHandle = gridView1.LocateByDisplayText(0, gridColumnDepartment, node.GetValue(0).ToString());
                    else
                        parentHandle = gridView1.LocateByDisplayText(0, gridColumnNumber, node.GetValue(1).ToString());

                    if (parentHandle >= 0)
                    {
                        gridView1.FocusedRowHandle = parentHandle;
                        try { gridView1.SelectRow(parentHandle); }
                        catch (Exception ex) { DataLayer.Globals.exceptionManager.Publish(ex); }
                    }
                    else
                    {
                        gridView1.FocusedRowHandle = -1;
                        gridView1.FocusedColumn = null;
                    }
                }
            }
            catch (Exception ex) { DataLayer.Globals.exceptionManager.Publish(ex); }
        }

        /// <summary>
        /// Re-enables the inputs after a date change when they are disabled; it never disables
        /// them.
        /// </summary>
        private void dateEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.simpleButtonRefresh.Enabled)
            {
                ToggleControls();
            }
        }

        /// <summary>
        /// Runs as async void from the popup's Closed handler: builds a new table, fetches overtime
        /// for the range and binds it. Any failure, including one after the await, is shown in a
        /// message box with the full exception text.
        /// </summary>
        private async void UpdateHours()
        {
            try
            {
                string startDate = "";
                string endDate = "";
                
                result = new System.Data.DataTable("EmployeesHours");

                // Rows.Add below passes values by position, so the column order here must match
                // it. Id is a long, so each id must convert to one.
                result.Columns.Add("Id", typeof(long));
                result.Columns.Add("Number", typeof(string));
                result.Columns.Add("Description", typeof(string));
                result.Columns.Add("Code", typeof(string));
                result.Columns.Add("Name", typeof(string));
                result.Columns.Add("Date", typeof(DateTime));
                result.Columns.Add("Quantity", typeof(Double));

                // Every leaf node of Type employee or group, checked or not, sets the same range:
                // the start day at 00:00:00.000 to the stop day at 23:59:00.000. With no such
                // leaf, both strings stay empty and are passed on empty.
                foreach (TreeListNode node in this.treeList1.GetNodeList())
                {
                    if (node.Nodes.Count == 0 && node.GetValue("Type").Equals("employee"))
                    {
                        startDate = dateEditStart.DateTime.ToString("yyyy-MM-dd") + " 00:00:00.000";
                        endDate = dateEditStop.DateTime.ToString("yyyy-MM-dd") + " 23:59:00.000";
                    }
                    else if (node.Nodes.Count == 0 && node.GetValue("Type").Equals("group"))
                    {
                        startDate = dateEditStart.DateTime.ToString("yyyy-MM-dd") + " 00:00:00.000";
                        endDate = dateEditStop.DateTime.ToString("yyyy-MM-dd") + " 23:59:00.000";
                    }
                }

                var OverTimes = await PHCAdapter.GetOvertimes(startDate, endDate);

                foreach (var OverTime in OverTimes)
                {

                    // Dep fills the Number column and nome the Description column. Name always
                    // receives the fixed text "Divisão A".
                    result.Rows.Add(OverTime.id, OverTime.Dep, OverTime.nome, OverTime.CodTrabExtra, "Divisão A", OverTime.Data, OverTime.Qt);
                }

                System.Data.DataTable data = result;
                // The primary key on Id is set after all rows are in. Duplicate ids therefore make
                // this assignment throw, and the catch shows the error instead of binding the
                // table.
                data.PrimaryKey = new DataColumn[] { data.Columns["Id"] };

                gridControl1.DataSource = data;
                gridView1.OptionsView.ColumnAutoWidth = true;
                gridView1.BestFitColumns();
                gridView1.OptionsView.ColumnAutoWidth = false;
            }
            catch (Exception ex) {
                main.XtraMessageBoxShow(GlobalsCore.RESOURCEMANAGER.GetString("saveMsg") + "\r\n" + GlobalsCore.RESOURCEMANAGER.GetString("alertEx") + ": " + ex);
            }
        }

        /// <summary>
        /// Disposes designer components when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
