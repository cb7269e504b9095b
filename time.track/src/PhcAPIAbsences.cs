/*
 * Fetches absence records from PHCAdapter for a date range, shows them in a grid, and exports that
 * grid to spreadsheet, PDF, HTML or CSV files, with a check-box tree for picking employees and
 * groups. The tree starts with only a root node, and checking or unchecking a node applies to its
 * whole subtree. A Refresh click that reads the tree opens the selection popup, and closing that
 * popup normally runs UpdateHours, which rebuilds the result table and binds it to gridControl1.
 * ToggleControls flips the date editors and the Refresh and Export buttons together, so its calls
 * must come in pairs. Refresh stores the fromTable flag, and UpdateHours reads it later.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SupremaServer;
using time.track.utils;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class PhcAPIAbsences : XtraUserControl
    {
        /// <summary>
        /// Holds the IntegrationPHCAPI host handed in through SetPatternFormReference; nothing else
        /// in this control assigns it.
        /// </summary>
        private IntegrationPHCAPI patternForm;

        /// <summary>
        /// Numbers of checked level-0 tree nodes, rebuilt from scratch on each Refresh click that
        /// reads the tree.
        /// </summary>
        System.Collections.ArrayList selectedDepartments;
        /// <summary>
        /// Numbers of checked nodes below level 0, filled in the same pass as selectedDepartments.
        /// </summary>
        System.Collections.ArrayList selectedEmployees;
        /// <summary>
        /// Absence table replaced by each UpdateHours call and then bound to gridControl1.
        /// </summary>
        private System.Data.DataTable result;
        private readonly FormMain main;
        /// <summary>
        /// Set by simpleButtonRefresh_Click: true when the selection popup was already open with a
        /// value, false when the tree was read. UpdateHours reads it to decide whether unchecked
        /// nodes count.
        /// </summary>
        private bool fromTable = false;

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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberDays;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnComments;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReasonName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdReason;
        private DevExpress.XtraEditors.CheckEdit checkEditDiscountFoodSubs;
        private DevExpress.XtraEditors.CheckEdit checkEditUnjustifiedFault;
        private DevExpress.XtraEditors.CheckEdit checkEditDiscountInTheSalary;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUnjustifiedFault;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDiscountFoodSubs;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDiscountInTheSalary;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEditExportHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExportHours;

        /// <summary>
        /// Order matters here: InitializeLanguageResource sets both dates to now, and only
        /// afterwards are they moved to a seven-day window ending now. Swapping the steps would
        /// leave both dates on today. The tree holds just its root node before the dates are set.
        /// </summary>
        public PhcAPIAbsences(FormMain main)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.main = main;

            InitializeLanguageResource();

            // fill devEmployees treelist
            FillDevEmployees();

            // Any exception from assigning the dates is swallowed, so the control still opens with
            // whatever values the editors already hold.
            try {
                dateEditStart.DateTime = DateTime.Now.AddDays(-7);
                dateEditStop.DateTime = DateTime.Now;
            }
            catch { }

        }

        /// <summary>
        /// Replaces any earlier host reference with the given control.
        /// </summary>
        public void SetPatternFormReference(IntegrationPHCAPI control)
        {
            patternForm = control;
        }

        /// <summary>
        /// Switches the control to skin-based look and feel and resets both date editors to the
        /// current moment. The constructor calls this before it applies the seven-day default.
        /// </summary>
        public void InitializeLanguageResource()
        {
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;

            this.dateEditStart.EditValue = DateTime.Now;
            this.dateEditStop.EditValue = DateTime.Now;
        }



        /// <summary>
        /// Rebuilds the tree inside BeginUnboundLoad/EndUnboundLoad so the clear and the append are
        /// applied as one batch. Afterwards the tree holds a single root node, expanded and using
        /// state image 0. Its four cell values are given by position, so they follow the tree's
        /// column order.
        /// </summary>
        private void FillDevEmployees()
        {
            // fill the tree
            treeList1.BeginUnboundLoad();

            // clear
            treeList1.ClearNodes();

            // create the root
            TreeListNode root = treeList1.AppendNode(new object[] { "Root", "", GlobalsCore.RESOURCEMANAGER.GetString("root"), "" }, null);
            root.StateImageIndex = 0;
            root.Expanded = true;

            treeList1.EndUnboundLoad();
        }


        /// <summary>
        /// Checks the node and its whole subtree by calling the recursive overload with true.
        /// Unlike the unchecking path, this call is not wrapped in BeginUpdate/EndUpdate.
        /// </summary>
        private void treeList1_All(TreeListNode node)
        {
            this.treeList1_All(node, true);
        }

        /// <summary>
        /// Unchecks the node and all its descendants. BeginUpdate/EndUpdate hold off redrawing
        /// until the whole subtree has changed.
        /// </summary>
        private void treeList1_All_NULL(TreeListNode node)
        {
            this.treeList1.BeginUpdate();
            this.treeList1_All_NULL(node, false);
            this.treeList1.EndUpdate();
        }

        /// <summary>
        /// Picks an image for leaf nodes only: an employee leaf shows image 1 when checked and 2
        /// otherwise, and a group leaf shows image 3. A node with children keeps the tree's default
        /// image. The Type cell must hold a value, because Equals is called on it.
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
        /// Keyboard shortcuts act on the focused node's subtree. When the modifier state is exactly
        /// Alt or exactly Control, nothing happens. Delete, Back, PageUp, Subtract, OemMinus and
        /// Left uncheck the subtree, while Space, Insert, PageDown, Add, Oemplus and Right check
        /// it. Other keys change nothing, and any failure shows the stack trace in a message box.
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
        /// Clicking a cell in the Number column toggles the clicked node's subtree. A checked node
        /// is cleared along with its descendants, and any other state, unchecked or indeterminate,
        /// is checked along with them. Clicks anywhere else are ignored.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                var hitInfo = this.treeList1.CalcHitInfo(e.Location);
                if (hitInfo.Column == treeListColumnNumber && hitInfo.HitInfoType == HitInfoType.Cell)
                {
                    // Column headers are turned on before the visibility test, so the first such
                    // click also makes the header row visible.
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
        /// Toggles every node whose Number cell equals the given string, each one according to its
        /// own check state. The query is lazy, so Count() and the foreach each walk the node list.
        /// Equals is called on the cell value, so a null Number would throw.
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
        /// Walks depth-first: all children are set before the node itself, so when the parent
        /// changes, its subtree already holds the new value. Checked is written only when it
        /// differs. An exception is caught at the level where it occurs, so a failing child shows a
        /// message box while the loop over its siblings continues.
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
        /// Runs the same depth-first walk as treeList1_All. The single-argument unchecking wrapper
        /// calls it with false.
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
        /// Does nothing while main reports a running plugin for this control. Otherwise it walks
        /// the DLOADER.LoadedForms chain through Next, closes the first entry whose main is this
        /// control's FormMain, and stops. If no entry matches, nothing is closed.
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
        /// Sets both date editors and the Refresh and Export buttons to the inverse of Refresh's
        /// current state. One call disables them and the next re-enables them, so each disabling
        /// call needs a matching second call on every exit path.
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
        /// Runs the PHC absence import under a thread-safe wait form with the inputs disabled.
        /// Because this is async void, the caller does not wait, and exceptions surface only in the
        /// catch here.
        /// </summary>
        private async void ImportPhcAbsences()
        {
            var shutdown = SplashScreenManager.CreateThreadSafe(typeof(WaitForm));
            shutdown.ShowWaitForm();
            // Disables the inputs for the length of the import. Both result branches and the catch
            // call ToggleControls once more to re-enable them.
            ToggleControls();
            
            try
            {
                
                string result = await PHCAdapter.ImportAbsences();

                shutdown.CloseWaitForm();

                // Also closes any splash form opened through SplashScreenManager's static API.
                // Passing false keeps an already closed form from raising an error.
                SplashScreenManager.CloseForm(false);

                if (result.Equals(""))
                {
                    ToggleControls();
                }
                else
                {
                    ToggleControls();
                }
            }
            catch (Exception ex) {
                shutdown.CloseWaitForm();
                ToggleControls();
                DataLayer.Globals.exceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Starts the import and returns at once; see ImportPhcAbsences.
        /// </summary>
        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            ImportPhcAbsences();
        }

        /// <summary>
        /// Chooses between reading the tree and using the popup that is already open. When the
        /// popup is hidden or has no value, the numbers of checked nodes are gathered into a comma
        /// list. For example, "12" and "15" become "12,15," and are then trimmed to "12,15".
        /// Level-0 numbers go to selectedDepartments and deeper ones to selectedEmployees.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {

            string text = "";
            string numbers = "";
            try
            {
                if (!popupContainerControl1.Visible || (popupContainerEdit1.EditValue == null))
                {
                    fromTable = false;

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

                    // Drops the trailing comma. The length guard keeps an empty list empty.
                    if (numbers.Length > 0) numbers = numbers.Substring(0, numbers.Length - 1);
                }
                else
                {
                    fromTable = true;
                }
            }
            catch (Exception ex) { DataLayer.Globals.exceptionManager.Publish(ex); }

            try {
                // In the tree path the message text comes from a resource. No checked node uses
                // NotCheck0, exactly one number uses NotCheck01, and several use NotCheck0
                // followed by the list. For "12,15", Split gives 2 parts, so NotCheck0 is chosen.
                // The text is not displayed here: when it is non-empty, the popup opens and the
                // method returns, leaving UpdateHours to the popup's Closed handler.
                if (!fromTable)
                {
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
                }
               
                // Reached when the popup was already open with a value. The grid re-reads its
                // current source, and auto width is switched on only for the BestFitColumns call
                // and off again afterwards.
                gridView1.RefreshData();
                gridView1.OptionsView.ColumnAutoWidth = true;
                gridView1.BestFitColumns();
                gridView1.OptionsView.ColumnAutoWidth = false;
            }
            catch (Exception ex) { DataLayer.Globals.exceptionManager.Publish(ex); }
        }

        /// <summary>
        /// Exports the grid to the file chosen in the dialog. FilterIndex is 1-based and follows
        /// the five filter pairs in order: 1 xlsx, 2 xls, 3 PDF, 4 HTML, 5 CSV. When
        /// checkEditExportHours is checked, the grid is added to the composite link twice, so the
        /// composite document holds it twice.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.Filter = "Excel 2007 (*.xlsx) | *.xlsx | Excel 97 - 2003 (*.xls) | *.xls | PDF (*.pdf) | *.pdf | HTML (*.html) | *.html | CSV (*.csv) | *.csv";
            SaveFileDialog.RestoreDirectory = true;
            SaveFileDialog.Title = "";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                PrintingSystem printingSystem = new PrintingSystem();
                DevExpress.XtraPrintingLinks.CompositeLink compositeLink = new DevExpress.XtraPrintingLinks.CompositeLink(printingSystem);
                DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink0 = new PrintableComponentLink();
                DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1 = new PrintableComponentLink();

                if (this.checkEditExportHours.Checked)
                {
                    printableComponentLink1.Component = this.gridControl1;
                    compositeLink.Links.Add(printableComponentLink1);
                    compositeLink.Landscape = true;
                    compositeLink.PaperKind = System.Drawing.Printing.PaperKind.A4;

                }

                printableComponentLink0.Component = this.gridControl1;
                compositeLink.Links.Add(printableComponentLink0);
                compositeLink.Landscape = true;
                compositeLink.PaperKind = System.Drawing.Printing.PaperKind.A4;


                // For each format the composite link is written first, then gridControl1 exports
                // to the same FileName. For the two spreadsheet formats, the document scale is set
                // to 1.2 beforehand, and the second export uses WYSIWYG options with the sheet
                // named after layoutControlGroup1.Text.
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

                // The composite link and the printing system are disposed only when the dialog
                // returned OK. The dialog itself is disposed on both paths.
                compositeLink.Dispose();
                printingSystem.Dispose();
            }
            SaveFileDialog.Dispose();
        }

        /// <summary>
        /// Only PopupCloseMode.Normal reloads the absences; any other close mode leaves the grid as
        /// it is.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal)
            {
                UpdateHours();
            }
        }

        /// <summary>
        /// Keeps the grid in step with the tree focus. A level-0 node is looked up by the display
        /// text of its first cell in the Department column, and any deeper node by its second cell
        /// in the Number column, searching from row 0. A match is focused and selected. No match, a
        /// negative handle, clears the focused row and column.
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
        /// Re-enables the inputs after a date change if they are currently disabled. If they are
        /// already enabled, nothing is toggled, so this handler never disables them.
        /// </summary>
        private void dateEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.simpleButtonRefresh.Enabled)
            {
                ToggleControls();
            }
        }

        /// <summary>
        /// Builds a fresh absence table, fetches absences from PHCAdapter for a date range, and
        /// binds the rows to the grid. It is async void and is invoked from the popup's Closed
        /// handler without being awaited, so every failure, including one after the await, is
        /// reported through the message box in the catch.
        /// </summary>
        private async void UpdateHours()
        { 
            try
            {
                string startDate = "";
                string endDate = "";

                // Rows.Add below passes values by position, so a new column must be added at the
                // same position in both places.
                result = new System.Data.DataTable("EmployeesAbsences");

                result.Columns.Add("ID", typeof(string));
                result.Columns.Add("Number", typeof(string));
                result.Columns.Add("Description", typeof(string));
                result.Columns.Add("idReason", typeof(string));
                result.Columns.Add("Reason", typeof(string));
                result.Columns.Add("StartDate", typeof(DateTime));
                result.Columns.Add("EndDate", typeof(DateTime));
                result.Columns.Add("Qty_Days", typeof(decimal));
                result.Columns.Add("Comments", typeof(string));
                result.Columns.Add("DescName", typeof(string));
                result.Columns.Add("Choice", typeof(bool));
                result.Columns.Add("UnjustifiedFault", typeof(bool));
                result.Columns.Add("DiscountFoodSubs", typeof(bool));
                result.Columns.Add("DiscountInTheSalary", typeof(bool));

                // Each matching leaf sets startDate to the start editor's day at 00:00:00.000 and
                // endDate to the stop editor's day at 23:59:00.000. A matching leaf is an employee
                // or a group, and only checked ones count when fromTable is false. The values
                // depend only on the editors, so one match gives the same range as many. With no
                // match, both stay empty strings and are passed on as such.
                if (fromTable)
                {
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
                }
                else
                {
                    foreach (TreeListNode n in this.treeList1.GetNodeList())
                    {
                        if (n.Checked)
                        {
                            if (n.Nodes.Count == 0 && n.GetValue("Type").Equals("employee"))
                            {
                                startDate = dateEditStart.DateTime.ToString("yyyy-MM-dd") + " 00:00:00.000";
                                endDate = dateEditStop.DateTime.ToString("yyyy-MM-dd") + " 23:59:00.000";
                            }
                            else if (n.Nodes.Count == 0 && n.GetValue("Type").Equals("group"))
                            {
                                startDate = dateEditStart.DateTime.ToString("yyyy-MM-dd") + " 00:00:00.000";
                                endDate = dateEditStop.DateTime.ToString("yyyy-MM-dd") + " 23:59:00.000";
                            }
                        }
                    }
                }

                // Each absence becomes one row. Start and end are rebuilt from the date part of
                // dtHoraIni and dtHoraFim, parsed with the current culture, plus the hour string
                // and ":00"; an hour of "08:30" gives "08:30:00" after the day, which the DateTime
                // column then has to accept. Qt goes through Convert.ToDecimal, DescName starts
                // empty and Choice starts false. UnjustifiedFault is true only when
                // FaltaJustificada is exactly "F".
                var absences = await PHCAdapter.GetAbsences(startDate, endDate);
                
                foreach (var absence in absences) {
                    
                     result.Rows.Add(absence.id, absence.sNoMecan, absence.Nome, absence.cMotiFaltas, absence.sOcorre,
                                                    DateTime.Parse(absence.dtHoraIni).ToString("yyyy-MM-dd") + " " + absence.cHoraIni + ":00", 
                                                    DateTime.Parse(absence.dtHoraFim).ToString("yyyy-MM-dd") + " " + absence.cHoraFim + ":00", 
                                                    Convert.ToDecimal(absence.Qt), absence.CPedidoFerias, "", false,
                                                    absence.FaltaJustificada == "F", absence.DescontaAlimentacao, absence.DescontaVencimentoBase);
                }

                // Binding the new table replaces the previous data source. Best fit runs with auto
                // width turned on only for that call.
                System.Data.DataTable data = result;

                gridControl1.DataSource = data;
                gridView1.OptionsView.ColumnAutoWidth = true;
                gridView1.BestFitColumns();
                gridView1.OptionsView.ColumnAutoWidth = false;
            }
            catch (Exception ex) {
                // The message holds the whole exception text, stack trace included, not only its
                // Message.
                main.XtraMessageBoxShow(GlobalsCore.RESOURCEMANAGER.GetString("saveMsg") + "\r\n" + GlobalsCore.RESOURCEMANAGER.GetString("alertEx") + ": " + ex);
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base control
        /// release the rest.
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
