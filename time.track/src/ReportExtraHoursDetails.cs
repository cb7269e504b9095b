/*
 * Lets the user pick departments and employees in a checkable tree inside a popup editor, enter a
 * date range, search the extra-hours details, view them in a grid, recalculate them, and open the
 * report in the designer. A search validates the dates, stores them, turns the tree selection into
 * the editor value through GetEmployees.GetDepartmentAndEmployees, loads the table through
 * GetExtraHoursDetails.Get, numbers its rows and binds it to the grid. A recalculation uses the
 * stored dates and then runs the search again. The popup and tree handlers keep the editor text
 * and value in line with the checked nodes, in the same way as the absenteeism control. The
 * designer action applies the grid's row filter and saves layouts to ExtraHoursDetails.repx.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using time.track.logic;
using DevExpress.XtraTreeList.Columns;
using DevExpress.LookAndFeel;
using time.track.utils;
using time.track.framework;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ReportExtraHoursDetails : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main;
        /// <summary>
        /// Copied from the editors only after validation passes, so a recalculation covers the last
        /// searched range, not what the editors show now.
        /// </summary>
        private DateTime searchStart;
        private DateTime searchStop;
        /// <summary>
        /// Last search result, bound to the grid. Its row filter is passed to the designer report,
        /// and it stays null until a search returns data.
        /// </summary>
        private DataTable result = null;
        /// <summary>
        /// Employee table loaded from the editor value. It is reloaded only when forced or when it
        /// is null or empty.
        /// </summary>
        private DataTable selectedEmployees;
        /// <summary>
        /// TreeListNode objects whose paths make up the editor text; checkEmployees does nothing
        /// while it is empty.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName = new ArrayList();
        /// <summary>
        /// TreeListNode objects for the selected employees; checkEmployees removes any "D" entries
        /// from it.
        /// </summary>
        private readonly ArrayList selectedEmployeesName = new ArrayList();
        /// <summary>
        /// Each entry must parse as a decimal in UpdateSelectedEmployeesChanged.
        /// </summary>
        private readonly ArrayList selectedIdEmployees = new ArrayList();
        /// <summary>
        /// Passed to GetExtraHoursDetails.Get on every search, and split before a recalculation.
        /// </summary>
        private string idEmployeeslist = "";
        /// <summary>
        /// Created on the first designer call and reused, so DesignerLoaded is subscribed once.
        /// </summary>
        private XRDesignMdiController mdiController;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDayTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonthTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonthBeforeTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSign;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit4;

        #region Constructor and Language

        public ReportExtraHoursDetails()
        {
            InitializeComponent();
            gridControl1.DataSource = null;
            // Only the start date gets a value here.
            dateEditStart.EditValue = DateTime.Now;
            // Departments are loaded while the tree is in update mode, then every node is shown
            // expanded.
            treeList1.BeginUpdate();
            ArrayList departments = Data.PopulateDepartments(); 
            ApplyCheck(ref treeList1, ref departments);
            treeList1.EndUpdate();
            treeList1.ExpandAll();
        }

        #endregion

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        #region Language

        public void InitializeLanguageResource()
        {
        }

        #endregion

        /// <summary>
        /// Disposes the designer components and both data tables, then forces a garbage collection
        /// before the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (result != null)
                    result.Dispose();
                if (selectedEmployees != null)
                    selectedEmployees.Dispose();
            }
            GC.Collect();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stops at the first validation error. Otherwise it stores the range, resolves the editor
        /// value from the tree, shows an info alert, queries the data and binds it.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            bool error = validateEditors(dateEditStart, dateEditStop);
            if (error)
                return;
            searchStart = dateEditStart.DateTime;
            searchStop = dateEditStop.DateTime;

            // An editor text of "all", in any letter case, is cleared before the value is taken
            // from the tree.
            if (popupContainerEdit1.Text.ToLower() == "all")
            {
                popupContainerEdit1.Text = "";
            }

            popupContainerEdit1.EditValue = GetEmployees.GetDepartmentAndEmployees(ref treeList1);

            AlertNotifier alert = new AlertNotifier
            {
                Type = "info",
                Text = collabsUtils.getResourceMensage("txtSearchDoc")
            };
            // The alert is shown before the query starts.
            alert.Notify();
            this.result = GetExtraHoursDetails.Get(popupContainerEdit1.EditValue, searchStart, searchStop, idEmployeeslist);

            // Fills a ROW_NUMBER column, which the table must have, with 1-based numbers stored as
            // strings: three rows get "1", "2", "3".
            int i = 1;
            if (result != null)
            foreach (DataRow row in result.Rows)
            {
                row["ROW_NUMBER"] = i.ToString();
                i++;
            }
            
            // A null result leaves the grid bound to whatever it showed before.
            if (result != null)
            {
                gridControl1.DataSource = result;
                gridControl1.ForceInitialize();
                // Rebuilds the grid columns from the newly bound table.
                gridView1.PopulateColumns();
            }
        }

        /// <summary>
        /// Recomputes the editor value from the tree once for each entry in selectedIdEmployees, so
        /// with an empty list it is left as it is. It then reloads the employee table when force is
        /// set or the cached table is null or empty.
        /// </summary>
        private void UpdateSelectedEmployeesChanged(bool force)
        {
            if (popupContainerEdit1.Text.ToLower() == "all")
            {
                popupContainerEdit1.Text = "";
            }

            decimal id = 0;
            for (int i = 0; i < selectedIdEmployees.Count; i++)
            {
                // decimal.Parse throws on an entry that is not numeric, which stops the loop.
                id = Math.Abs(decimal.Parse(selectedIdEmployees[i] + ""));
                popupContainerEdit1.EditValue = GetEmployees.GetDepartmentAndEmployees(ref treeList1);
            }

            if (force || (selectedEmployees == null || selectedEmployees.Rows.Count == 0))
                selectedEmployees = Data.PopulateEmployees(popupContainerEdit1.EditValue);
        }

        /// <summary>
        /// Returns early when the grid is empty or no departments are selected. It removes "D"
        /// nodes from the employee list, checks the whole tree when no employee is left, then
        /// refreshes the cached employee table without forcing a reload.
        /// </summary>
        private void checkEmployees()
        {
            if (gridView1.RowCount == 0 || selectedDepartmentsName.Count == 0)
                return;

            if (selectedEmployeesName.Count > 0)
            {
                for (int i = 0; i < this.selectedEmployeesName.Count; i++)
                {
                    TreeListNode node = (TreeListNode)this.selectedEmployeesName[i];
                    if (node.GetValue(1).ToString().Equals("D"))
                    {
                        selectedEmployeesName.RemoveAt(i);
                        // Stepping back after RemoveAt keeps the index on the item that shifted
                        // into slot i.
                        i--;
                    }
                }
            }

            if (selectedEmployeesName.Count <= 0)
            {
                // Needs at least one top-level node; the whole subtree is then set to checked.
                CheckAllChildNodes(treeList1.Nodes[0]);
                ChangeChildrenCheckState(treeList1.Nodes[0], true);
            }

            UpdateSelectedEmployeesChanged(false);
        }

        /// <summary>
        /// Flips the images of each selected node's subtree, then recomputes the editor value from
        /// the tree. An editor text of "all" is cleared first.
        /// </summary>
        private void ReportExtraHoursDetailsOverdue_Clicked(object sender, EventArgs e)
        {
            if (treeList1.Selection == null)
                return;

            foreach (TreeListNode node in treeList1.Selection)
            {
                switch (node.StateImageIndex)
                {
                    case 0:
                    case 2:
                        ChangeChildrenCheckState(node, true);
                        break;
                    case 1:
                    case 3:
                        ChangeChildrenCheckState(node, false);
                        break;
                }
            }

            if (popupContainerEdit1.Text.ToLower() == "all")
            {
                popupContainerEdit1.Text = "";
            }

            popupContainerEdit1.EditValue = GetEmployees.GetDepartmentAndEmployees(ref treeList1);
        }

        /// <summary>
        /// Returns true on the first problem found: stop date missing, start date missing, or stop
        /// before start. Each failure marks the editor and shows a warning, and each passed check
        /// clears that editor's error. Because it returns at the first failure, later checks keep
        /// their earlier error state.
        /// </summary>
        private bool validateEditors(BaseEdit c, BaseEdit e)
        {
            bool error = dateEditStop.EditValue == null;
            if (error)
            {
                dxErrorProvider1.SetError((BaseEdit)dateEditStop, collabsUtils.getResourceMensage("RequiredField"));
                XtraMessageBox.Show(collabsUtils.getResource("strErrorDateEditValidate"), collabsUtils.getResource("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            else
                dxErrorProvider1.SetError(dateEditStop, "", DevExpress.XtraEditors.DXErrorProvider.ErrorType.User1);

            error = dateEditStart.EditValue == null;
            if (error)
            {
                dxErrorProvider1.SetError((BaseEdit)dateEditStart, collabsUtils.getResourceMensage("RequiredField"));
                XtraMessageBox.Show(collabsUtils.getResource("strErrorDateEditValidate2"), collabsUtils.getResource("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            else
                dxErrorProvider1.SetError(dateEditStart, "", DevExpress.XtraEditors.DXErrorProvider.ErrorType.User1);

            // Compares the calendar dates of the two editors. A stop date before the start date
            // counts as an error.
            error = Convert.ToDateTime(e.EditValue).Date < Convert.ToDateTime(c.EditValue).Date;

            if (error)
            {
                dxErrorProvider1.SetError((BaseEdit)dateEditStop, collabsUtils.getResourceMensage("ErrorDataFim"));
                XtraMessageBox.Show(collabsUtils.getResourceMensage("strErrorDateEditValidate3"), collabsUtils.getResource("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            else
                dxErrorProvider1.SetError((BaseEdit)dateEditStop, "", DevExpress.XtraEditors.DXErrorProvider.ErrorType.User1);

            return false;
        }

        private void dateEdit1_CloseUp(object sender, EventArgs e)
        {
            // Closing a date dropdown re-runs the employee check.
            checkEmployees();
        }

        private void ReportExtraHoursDetails_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both showing and hiding the control, and refreshes the employee table only
            // if it is not loaded yet.
            UpdateSelectedEmployeesChanged(false);
        }

        /// <summary>
        /// Same flow as the absenteeism popup query: it toggles the root on alternate calls, shows
        /// the popup and rebuilds the editor text from the selected nodes' ancestor paths, clearing
        /// any path that has an "All" root.
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            int visibleNodes = treeList1.VisibleNodesCount;

            if (visibleNodes != 0)
            {
                // check flips on every call with visible nodes, so the root node changes only on
                // every other opening.
                if (check)
                    ChangeNodeState(treeList1.Nodes[0]);
                check = !check;

                popupContainerEdit1.ShowPopup();

                TreeListNode node;

                string text = "";
                bool all = false;
                bool parent = false;

                String[] separators1 = { ", " };

                if (selectedDepartmentsName.Count > 0)
                {
                    for (int i = 0; i < this.selectedDepartmentsName.Count; i++)
                    {
                        // Each selected node's path is appended to the earlier paths, unless a
                        // break for "All" ends the loop first.
                        string previous = text;
                        text = ((TreeListNode)this.selectedDepartmentsName[i]).GetValue(2).ToString();
                        node = ((TreeListNode)this.selectedDepartmentsName[i]).ParentNode;
                        // Each step puts the parent's name in front with ", ". The climb stops
                        // once a segment is exactly "All Departments" or "All Employees", and that
                        // also ends the outer loop.
                        while (node != null)
                        {
                            text = string.Concat(node.GetValue(2).ToString(), ", ", text);
                            node = node.ParentNode;

                            try
                            {
                                String[] substrings = text.Split(separators1, StringSplitOptions.RemoveEmptyEntries);
                                ArrayList resultList = new ArrayList();

                                foreach (var item in substrings)
                                {
                                    if (!resultList.Contains(item))
                                        resultList.Add(item);
                                }

                                foreach (var name in resultList)
                                {
                                    if (name.Equals("All Departments") == true)
                                    {
                                        all = true;
                                        break;
                                    }
                                    else if (name.Equals("All Employees") == true)
                                    {
                                        all = true;
                                        break;
                                    }
                                }

                                if (all)
                                    break;
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Joins this node's path to the earlier ones, so two nodes give "A, B, A,
                        // C".
                        if (previous.Length > 0)
                            text = string.Concat(previous, ", ", text);
                        if (all)
                            break;
                    }

                    // Later branches cover the earlier ones. Any text with an "All" root, or with
                    // a segment that is exactly "All", becomes "".
                    if (text.Equals("All"))
                    {
                        text = "";
                    }
                    else if (text.Contains("All Employees") || text.Contains("All Departments"))
                    {
                        text = "";
                    }
                    else if (Array.IndexOf(text.Split(separators1, StringSplitOptions.None), "All") >= 0)
                    {
                        text = "";
                    }

                    // Names that also appear in the tree's data-source list are removed from the
                    // text. An exception, such as a null list or an item that is not a node,
                    // leaves text as it stood.
                    try
                    {
                        parent = false;

                        String[] substrings = text.Split(separators1, StringSplitOptions.RemoveEmptyEntries);
                        ArrayList resultList = new ArrayList();

                        foreach (var item in substrings)
                        {
                            if (!resultList.Contains(item))
                                resultList.Add(item);
                        }

                        ArrayList indexRemove = new ArrayList();

                        foreach (var name in resultList)
                        {
                            foreach (TreeListNode treeNode in treeList1.Nodes)
                            {

                                // Top-level "E" nodes are skipped; each other top-level node
                                // rescans the same data-source list.
                                if (treeNode.GetValue(1).ToString().Equals("E"))
                                    continue;

                                ArrayList arrdepartments = treeNode.Nodes.TreeList.DataSource as ArrayList;
                                foreach (TreeListNode node1 in arrdepartments)
                                {
                                    if (name.Equals(node1.GetValue(2).ToString()))
                                    {
                                        parent = true;
                                        indexRemove.Add(substrings[Array.IndexOf(substrings, name)]);
                                    }
                                }
                            }
                        }

                        foreach (var item1 in indexRemove)
                        {
                            if (text.Contains(item1.ToString()))
                            {
                                // Removes every path entry that equals the name as a whole.
                                text = string.Join(", ", Array.FindAll(text.Split(separators1, StringSplitOptions.None), s => s != item1.ToString()));
                            }
                        }

                        // A text reduced to a bare separator is cleared only when some name was
                        // removed.
                        if (parent)
                        {
                            if (text.Equals(", "))
                                text = "";
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (selectedEmployeesName.Count > 0)
                {
                    // Each employee replaces text with its own path, so the editor ends up with
                    // the last employee's path.
                    for (int i = 0; i < this.selectedEmployeesName.Count; i++)
                    {
                        text = ((TreeListNode)this.selectedEmployeesName[i]).GetValue(2).ToString();
                        node = ((TreeListNode)this.selectedEmployeesName[i]).ParentNode;
                        while (node != null)
                        {
                            text = string.Concat(node.GetValue(2).ToString(), ", ", text);
                            node = node.ParentNode;

                            // Clearing in the middle of the climb means the next ancestor produces
                            // "Name, ".
                            if (text.Equals("All"))
                            {
                                text = "";
                            }
                            else if (text.Contains("All Employees") || text.Contains("All Departments"))
                            {
                                text = "";
                            }
                            else if (Array.IndexOf(text.Split(separators1, StringSplitOptions.None), "All") >= 0)
                            {
                                text = "";
                            }
                        }
                    }
                }
                popupContainerEdit1.Text = text;
            }
            // KeyPress is detached again in CloseUp; Click is detached first, so it stays attached once.
            popupContainerEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.popupContainerEdit1_KeyPress);
            popupContainerEdit1.Click -= new EventHandler(popupContainerEdit1_Click);
            popupContainerEdit1.Click += new EventHandler(popupContainerEdit1_Click);
        }

        private void popupContainerEdit1_QueryResultValue(object sender, EventArgs e)
        {
            // Brings the tree's checks back in line with the value the popup returns.
            UpdateEmployeesCheckState();
        }

        private void popupContainerEdit1_CloseUp(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            UpdateEmployeesCheckState();
            // Detaches the KeyPress handler attached in QueryPopUp.
            popupContainerEdit1.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.popupContainerEdit1_KeyPress);
        }

        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            // A recalculation needs an earlier search; without one the user is warned and nothing
            // runs.
            if (result == null)
            {
                XtraMessageBox.Show(collabsUtils.getResourceMensage("txtReportSearch"),
                    collabsUtils.getResource("Warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string[] ids = idEmployeeslist.Split(new[] { "" }, StringSplitOptions.RemoveEmptyEntries);
            // The stored search dates are passed as four-digit year, month and day joined by
            // hyphens, with the first argument empty.
            Formatting.CalculateExtraHours("", searchStart.ToString("yyyy-MM-dd"), searchStop.ToString("yyyy-MM-dd"));
            // Repeats the search, which validates the editors again and stores their current
            // dates.
            simpleButtonSearch_Click(sender, e);
        }

        #region MERGED

        /// <summary>
        /// Opens the overtime report in the ribbon designer, filtered with the grid's row filter
        /// and printed with zero margins. Before any search, the report opens without a filter.
        /// </summary>
        private void designRDLactionPerformed(object sender, EventArgs e)
        {
            if (mdiController == null)
            {
                mdiController = new XRDesignMdiController();
                // Subscribe to the DesignerLoaded event to retrieve a ref 
                // to the design panel loaded.
                mdiController.DesignerLoaded += mdiController_DesignerLoaded;
            }

            // The report gets the grid's row filter only after a search; otherwise it keeps its
            // own filter.
            XtraReport currentReport = GenerateReport.designReportExtraHoursDetails();
            if (result != null)
                currentReport.FilterString = result.DefaultView.RowFilter;

            System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
            // Zero margins on all four sides for the report's default page settings.
            pageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            currentReport.DefaultPageSettings = pageSettings;

            // The document is built before the form opens the report.
            currentReport.CreateDocument();

            XRDesignDocumentForm designForm = new XRDesignDocumentForm();
            designForm.OpenReport(currentReport);
            designForm.DesignPanel.AddCommandHandler(new SaveCommandHandler(designForm.DesignPanel));
            // The toolstrip is hidden once the form is shown, as well as in DesignerLoaded.
            designForm.Shown += formDesign_Shown;
            // A second report and form are prepared the same way, but only designForm is passed to
            // the MDI controller; the second ones are disposed.
            XtraReport currentReport1 = GenerateReport.designReportExtraHoursDetails();
            if (result != null)
                currentReport1.FilterString = result.DefaultView.RowFilter;
            XRDesignFormEx form = new XRDesignFormEx();
            XRDesignPanel panel = new XRDesignPanel();
            form.Panel = panel;
            form.OpenReport(currentReport1);
            form.DesignPanel.AddCommandHandler(new SaveCommandHandler(form.DesignPanel));
            form.Shown += designDocTool_DesignDocumentLoaded;
            form.Dispose();
            currentReport1.Dispose();
            // Showing designForm in the ribbon designer raises DesignerLoaded for its panel.
            mdiController.ShowRibbonDesignForm(designForm);
        }

        /// <summary>
        /// Acts only on reports named "ExtraHoursDetails_Csharp" or "Report1"; for these it titles
        /// the form, hides its toolstrip and attaches the save handler.
        /// </summary>
        void mdiController_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // The event is fired for every new and opened report, so
            // we check if the current report should be modified.
            if (!(e.DesignPanel.Report.Name == "ExtraHoursDetails_Csharp" ||
                e.DesignPanel.Report.Name == "Report1"))
                return;
            DesignerLoadedEventArgs e1 = (DesignerLoadedEventArgs)e;
            XRDesignDocumentForm form = (XRDesignDocumentForm)e1.DesignPanel.ParentForm;
            form.SetText("ReportExtraHoursDetails");
            // Needs a control named "toolStrip1" somewhere under the panel, or indexing [0]
            // throws.
            ToolStrip toolStrip = (ToolStrip)form.DesignPanel.Controls.Find("toolStrip1", true)[0];
            toolStrip.Visible = false;
            // Provide the "Save" button with a custom command handler
            // to override the default behavior. 
            XRDesignPanel panel = e.DesignPanel;
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(panel));
        }

        private void formDesign_Shown(object sender, EventArgs e)
        {
            // The sender must be an XRDesignDocumentForm that has a "toolStrip1" control, or the
            // cast or the indexing throws.
            XRDesignDocumentForm designForm = (XRDesignDocumentForm)sender;
            ToolStrip toolStrip = (ToolStrip)designForm.DesignPanel.Controls.Find("toolStrip1", true)[0];
            toolStrip.Visible = false;
        }

        /// <summary>
        /// Handles the Save command
        /// </summary>
        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
        {
            /// <summary>
            /// The design panel whose report layout is written on save.
            /// </summary>
            private readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }

            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
                bool useNextHandler = false;
                // Any command other than SaveFile or SaveFileAs returns here without writing the
                // file.
                if (!CanHandleCommand(command, ref useNextHandler))
                    return;
                
                // The layout path is relative to the process working directory. The old file is
                // deleted first, and File.Delete does not throw when it is missing.
                File.Delete(@"ExtraHoursDetails.repx");
                panel.Report.SaveLayout(@"ExtraHoursDetails.repx");
            }
            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
            {
                // Only the save commands are handled here; other commands go to the next handler.
                useNextHandler = !(command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile || command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFileAs);
                return !useNextHandler;
            }
        }

        #endregion
    }
}
