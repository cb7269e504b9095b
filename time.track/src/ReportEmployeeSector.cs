/*
 * Builds a per-sector report of hours, cost, estimate and completion per task for the employees of
 * the departments a user checks in a tree list, which is shown inside a popup editor, between a
 * start and a stop date. setFormMainReference must run first. It stores the FormMain reference
 * that the handlers dereference, fills the tree, sets tooltips, wires events and then applies
 * language resources, and that last step reads the tree's root node. The popup editor's text
 * mirrors the checked nodes (UpdateSelectionText) and is parsed back into check states when the
 * popup is cancelled (RestoreCheckedNodes). Searching fills a SQL template from resources, binds
 * the result to the grid and keeps it in result for export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

using System.Resources;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.IO;
using OfficeOpenXml;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ReportEmployeeSector : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by setFormMainReference. The event handlers and search dereference it, so that call
        /// must come before any user action.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Result of the last query, or null when the query was skipped. ExportReport exports only
        /// when it holds at least one row.
        /// </summary>
        DataTable result = null;
        string idEmployeesList = string.Empty;
        readonly ArrayList selectedDepartmentsName = new ArrayList();
        readonly ArrayList selectedEmployeesName = new ArrayList();
        readonly ArrayList selectedIdEmployees = new ArrayList();
        /// <summary>
        /// reportDesigner_Load subscribes to this controller's ActiveMdiChildChanged event.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;

        /// <summary>
        /// Report Default Constructor
        /// </summary>
        public ReportEmployeeSector()
        {
            InitializeComponent();
        }

        public void setFormMainReference(FormMain fm)
        {
            // Stored before the other steps because InitializeEvents reads
            // main.defaultToolTipController.
            main = fm;
            // Departments are loaded before InitializeLanguageResource, whose UpdateSelectionText
            // call indexes treeList1.Nodes[0], so the root node must already exist.
            LoadDepartments();
            InitializeControlAttributes();
            InitializeEvents();
            InitializeLanguageResource();
        }

        /// <summary>
        /// User Control ToolBar Initialize All Language Resource
        /// </summary>
        public void InitializeLanguageResource()
        {
            LayoutUtils.SetAppearance(null, layoutControl1, null);
            LayoutUtils.SetAppearance(layoutControl1, null, groupControl1);

            gridView1.OptionsFind.FindNullPrompt = (string)FormMain.resources.GetObject("gridView1.OptionsFind.FindNullPrompt");
            checkEditOnlyNotCompleted.Text = (string)FormMain.resources.GetObject("checkEditJustNotCompleted.Text");
            simpleButtonSearch.Text = (string)FormMain.resources.GetObject("simpleButtonSearch.Text");
            simpleButtonSearch.Image = FormMain.helpButtonImages.Images[10];
            simpleButtonExport.Text = (string)FormMain.resources.GetObject("simpleButtonExport.Text");
            simpleButtonExport.Image = FormMain.helpButtonImages.Images[8];
            simpleButtonExit.Text = (string)FormMain.resources.GetObject("simpleButtonExit.Text");
            simpleButtonExit.Image = FormMain.helpButtonImages.Images[0];
            layoutControlItem5.Text = ((string)(FormMain.resources.GetObject("layoutControlItem5.Text")));
            layoutControlItem4.Text = ((string)(FormMain.resources.GetObject("layoutControlItem4.Text")));
            layoutControlItem1.Text = ((string)(FormMain.resources.GetObject("layoutControlItem1.Text")));
            layoutControlItem2.Text = ((string)(FormMain.resources.GetObject("layoutControlItem2.Text")));
            layoutControlItem6.Text = ((string)(FormMain.resources.GetObject("layoutControlItem6.Text")));
            layoutControlItem9.Text = ((string)(FormMain.resources.GetObject("layoutControlItem9.Text")));
            layoutControlItem3.Text = ((string)(FormMain.resources.GetObject("layoutControlItem3.Text")));
            layoutControlItem8.Text = ((string)(FormMain.resources.GetObject("layoutControlItem8.Text")));
            groupControl1.Text = (string)FormMain.resources.GetObject("groupControl1.Text");
            this.Text = " " + (string)FormMain.resources.GetObject("this.Text");

            gridView1.GridControl.Text = ((string)(FormMain.resources.GetObject("gridView1.GridControl.Text")));
            gridView1.Columns[0].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[0].Caption")));
            gridView1.Columns[1].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[1].Caption")));
            gridView1.Columns[2].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[2].Caption")));
            gridView1.Columns[3].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[3].Caption")));
            gridView1.Columns[4].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[4].Caption")));
            gridView1.Columns[5].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[5].Caption")));

            treeListColumnName.Caption = ((string)(FormMain.resources.GetObject("treeListColumnName.Caption")));

            gridControl1.ViewCollection[0].ReadOnlyMessage = FormMain.resources.GetString("advBandedGridView1.ReadOnlyMessage");

            layoutControlGroup1.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Normal;

            // Call root Language Resource
            FormMain.InitializeLanguageResourceRoot(gridView1);
            FormMain.InitializeLanguageResourceRoot(treeList1);

            // Place Report Title
            gridView1.GridControl.Text += ": " + ((string)(FormMain.resources.GetObject("Translation6.Text")));

            DateTime dtToday = FormMain.Now;
            FormMain.resetControlsDate(dtToday, dateEditStart, dateEditStop);

            // Fill the selection text from the checked tree list nodes
            UpdateSelectionText();
        }

        private void InitializeControlAttributes()
        {
            // These are static FormMain fields, so the colours apply wherever FormMain reads them,
            // not only in this control.
            FormMain.reportBackground = System.Drawing.Color.MediumPurple;
            FormMain.reportForeground = System.Drawing.Color.DarkSlateBlue;

            // Initialize SuperToolTip
            FormMain.SetControlAttributtes(dateEditStart, (string)FormMain.resources.GetObject("dateEditStart.Text"), "FormCalendar");

            FormMain.SetControlAttributtes(dateEditStop, (string)FormMain.resources.GetObject("dateEditStatistics.Text"), "FormCalendar");

            FormMain.SetControlAttributtes(gridControl1, null, "ReportEmployeeSector");
        }

        /// <summary>
        /// Reruns the search only once FormMain is attached and the user settings carry a nonzero
        /// id. It passes a null sender and null args, and search reads neither.
        /// </summary>
        void RefreshReport(object sender, EventArgs e)
        {
            if (main != null && main.userSettings.Id != 0)
                search(null, null);
        }

        void InitializeEvents()
        {
            simpleButtonExit.Click += new EventHandler(this.simpleButtonExit_Click);
            simpleButtonSearch.Click += search;
            simpleButtonExport.Click += (sender, e) => ExportReport();
            treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
            treeList1.MouseUp += new MouseEventHandler(this.treeList1_MouseUp);
            treeList1.ToolTipController = main.defaultToolTipController;

            // Both date editors call UpdateDateStop on change, so editing either one re-evaluates
            // whether the stop editor is enabled and what its minimum is.
            dateEditStart.EditValueChanged += (sender, e) => UpdateDateStop(dateEditStart, dateEditStop);
            dateEditStop.EditValueChanged += (sender, e) => UpdateDateStop(dateEditStart, dateEditStop);

            // Drop Down List treeListEmployees Events
            popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // Opening the popup clears warnings and the edit value.
            popupContainerEdit1.QueryPopUp += popupContainerEdit1_QueryPopUp;

            // Disposing the control runs EnableParentComponents.
            this.Disposed += (sender, e) => EnableParentComponents();
        }

        void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.hGv();
        }

        void ExportReport()
        {
            // Nothing is exported before a search or when the last search returned no rows.
            if (result == null || result.Rows.Count <= 0)
            {
                return;
            }

            gridView1.FocusedRowHandle = gridView1.FocusedRowHandle;

            ReportUtils.Export(gridControl1, main, main.tabPageReportEmployeeSector.Text, (string)FormMain.resources.GetObject("Menus1.additional15.Text"));
        }

        /// <summary>
        /// Keeps the stop editor in line with the start. An empty start (null, DBNull, or a
        /// DateTime in year 1, the year of default(DateTime)) disables it. Any other start enables
        /// it and sets MinValue to the start's date with the time dropped. A start at 14:30 on some
        /// day therefore allows a stop from midnight of that same day. The method reads the two
        /// date fields directly.
        /// </summary>
        void UpdateDateStop(DevExpress.XtraEditors.BaseEdit start, DevExpress.XtraEditors.BaseEdit stop)
        {
            if (dateEditStart.EditValue == null || dateEditStart.EditValue is DBNull || ((DateTime)dateEditStart.EditValue).Year == 1)
            {
                dateEditStop.Enabled = false;
            }
            else
            {
                dateEditStop.Enabled = true;
                dateEditStop.Properties.MinValue = ((DateTime)dateEditStart.EditValue).Date;
            }
        }

        /// <summary>
        /// Clearing EditValue here sends search into its popup branch until EditValue holds a value
        /// again.
        /// </summary>
        void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            popupContainerEdit1.EditValue = null;
        }

        /// <summary>
        /// Rebuilds the editor text from the tree just before the popup closes.
        /// </summary>
        void popupContainerEdit1_QueryCloseUp(object sender, CancelEventArgs e)
        {
            UpdateSelectionText();
        }

        /// <summary>
        /// Mirrors the tree's check states into the popup editor text. Tagged nodes under tagged
        /// parents are unchecked first, and EditValue is cleared. If the root is checked, its name
        /// alone is shown. Otherwise the names of the root's checked direct children are joined
        /// with ", ". For example, children A and C checked and B unchecked give "A, C". Deeper
        /// nodes never appear in the text.
        /// </summary>
        void UpdateSelectionText()
        {
            // Indexes Nodes[0], so the tree must have a root node.
            ClearTaggedNodes(treeList1.Nodes[0]);

            popupContainerEdit1.EditValue = null;

            if (treeList1.Nodes[0].CheckState == CheckState.Checked)
            {
                popupContainerEdit1.Text = treeList1.Nodes[0].GetDisplayText("treeListColumnName");
                return;
            }

            foreach (TreeListNode node in treeList1.Nodes[0].Nodes)
            {
                if (node.CheckState != CheckState.Checked)
                    continue;
                // The first checked child replaces the text and later ones append, so the text
                // never starts with a separator.
                if (popupContainerEdit1.Text == "")
                    popupContainerEdit1.Text = node.GetDisplayText("treeListColumnName");
                else
                    popupContainerEdit1.Text += ", " + node.GetDisplayText("treeListColumnName");
            }
        }

        /// <summary>
        /// uncheck tagged nodes whose parent is tagged too
        /// </summary>
        /// <param name="node">treeList Node value</param>
        void ClearTaggedNodes(TreeListNode node)
        {
            // A matching node is unchecked and its subtree is not visited; otherwise the walk
            // continues into every child. With root, then A, B and C nested and all tagged, only
            // A's child B is unchecked, and C keeps its state.
            if (node.Tag != null && node.ParentNode != null && node.ParentNode.Tag != null)
            {
                node.Checked = false;
                return;
            }

            foreach (TreeListNode child in node.Nodes)
            {
                ClearTaggedNodes(child);
            }
        }

        /// <summary>
        /// check state imagem in treeList
        /// </summary>
        /// <param name="node">treeList Node value</param>
        /// <param name="check">treeList Node Checked value</param>
        void SetNodeChecked(TreeListNode node, bool check)
        {
            // Every single check change made here refreshes the editor text, which also clears
            // EditValue.
            node.Checked = check;
            UpdateSelectionText();
        }

        /// <summary>
        /// set the check state of a node and all its children
        /// </summary>
        /// <param name="node">treeList Node value</param>
        /// <param name="check">treeList Node Checked value</param>
        void SetCheckedRecursive(TreeListNode node, bool check)
        {
            // Checks or unchecks the node and every descendant depth-first, without refreshing the
            // editor text.
            node.Checked = check;

            foreach (TreeListNode child in node.Nodes)
                SetCheckedRecursive(child, check);
        }

        /// <summary>
        /// get image event in treeList
        /// </summary>
        void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Calls ToString on the type value, so every node must carry a treeListColumnType
            // value. Nodes of type "main" get NodeImageIndex 3, and all others keep their default.
            if (e.Node.GetValue("treeListColumnType").ToString() == "main")
                e.NodeImageIndex = 3;
        }

        /// <summary>
        /// get key down event in treeList
        /// </summary>
        void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key value 32 is the space bar. It checks the first selected node and its whole
            // subtree and never unchecks; Selection[0] requires at least one selected node.
            if (e.KeyValue == 32)
                SetCheckedRecursive((TreeListNode)(treeList1.Selection[0]), true);
        }

        /// <summary>
        /// get mouse up event in treeList
        /// </summary>
        void treeList1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking a node's state image checks that node and all its descendants; clicks
            // anywhere else are ignored.
            TreeListHitInfo hi = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            if (hi.HitInfoType == HitInfoType.StateImage)
                SetCheckedRecursive(hi.Node, true);
        }

        /// <summary>
        /// Runs when the popup is cancelled, or when a search finds no EditValue. With EditValue
        /// null it only clears the warnings, marks the popup editor with a warning for each missing
        /// start or stop date, and returns. Otherwise it walks the editor text segment by segment,
        /// splitting at commas.
        /// </summary>
        void RestoreCheckedNodes(TreeListNode current)
        {
            if (popupContainerEdit1.EditValue == null)
            {
                dxErrorProvider1.ClearErrors();
                if (dateEditStart.EditValue == null || dateEditStart.EditValue is DBNull || ((DateTime)dateEditStart.EditValue).Year == 1)
                    dxErrorProvider1.SetError(popupContainerEdit1, (string)FormMain.resources.GetObject("validationProviderBeginDate.Text"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
                if (dateEditStop.EditValue == null || dateEditStop.EditValue is DBNull || ((DateTime)dateEditStop.EditValue).Year == 1)
                    dxErrorProvider1.SetError(popupContainerEdit1, (string)FormMain.resources.GetObject("validationProviderEndDate.Text"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);

                return;
            }

            // n is a separate string taken from the text. The UpdateSelectionText call inside each
            // SetNodeChecked rewrites the editor text but does not disturb this walk. For "Sales,
            // IT", the first segment is "Sales" (comma at index 5); then ", " is stripped and "IT"
            // is the last segment.
            for (string n = popupContainerEdit1.Text; n.Length > 0;)
            {
                // A comma at index 0, or no comma at all, makes the rest of the string one name.
                int nameLength = ((n.IndexOf(",") > 0) ? n.IndexOf(",") : n.Length);
                // current is checked only when the segment equals the root's trimmed display text,
                // and is unchecked otherwise.
                SetNodeChecked(current, n.Substring(0, nameLength).Equals(treeList1.Nodes[0].GetDisplayText("treeListColumnName").Trim()));

                // A one-character segment ends the walk.
                if (nameLength == 1)
                    break;

                // Looks up the root's direct child whose display text equals the trimmed segment.
                // When none matches, current stays the root; when several match, the last one
                // wins.
                current = treeList1.Nodes[0];

                foreach (TreeListNode node in current.Nodes)
                    if (node.GetDisplayText("treeListColumnName").Equals(n.Substring(0, nameLength).Trim()))
                        current = node;
                // The walk stops as soon as the node found is unchecked.
                if (current.Checked == false)
                    break;

                n = n.Substring(nameLength);

                // Drops the separator so the next segment starts at the next name.
                if (n.StartsWith(", "))
                    n = n.Substring(2);
                else if (n.StartsWith(","))
                    n = n.Substring(1);
            }
        }

        void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Only a cancelled close re-applies the text to the tree; other close modes keep the
            // current check states.
            if (treeList1.Nodes.Count > 0 && e.CloseMode == PopupCloseMode.Cancel)
                RestoreCheckedNodes(treeList1.Nodes[0]);
        }

        void ApplyEditValueText()
        {
            // A null EditValue leaves the text as it is.
            if (popupContainerEdit1.EditValue != null)
                popupContainerEdit1.Text = popupContainerEdit1.EditValue.ToString();
        }

        /// <summary>
        /// An empty start EditValue (null or DBNull) counts as a default date. A default start
        /// date only raises a warning, and the query still runs.
        /// </summary>
        private void search(object sender, EventArgs e)
        {
            // Registers this grid view as FormMain's current control.
            main.currentControl = gridView1;

            // Removes the ordering key added by the previous search before rebinding. The as cast
            // passes null when the source is not a DataTable, such as the placeholder object used
            // for empty results.
            ReportUtils.DeleteOrderKeyDataGrid(gridControl1.DataSource as DataTable);

            // Language id 1 takes the title and captions from the Translation keys. Any other id
            // reloads the per-control keys that InitializeLanguageResource uses. Both branches
            // rebuild the title from scratch, so repeated searches do not stack title suffixes.
            if (main.userSettings.IdLanguage != 1)
            {
                gridView1.GridControl.Text = ((string)(FormMain.resources.GetObject("gridView1.GridControl.Text")));
                gridView1.Columns[0].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[0].Caption")));
                gridView1.Columns[1].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[1].Caption")));
                gridView1.Columns[2].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[2].Caption")));
                gridView1.Columns[3].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[3].Caption")));
                gridView1.Columns[4].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[4].Caption")));
                gridView1.Columns[5].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[5].Caption")));

                // Place Report Title
                gridView1.GridControl.Text += ": " + ((string)(FormMain.resources.GetObject("Translation6.Text")));
            }
            else
            {
                gridView1.GridControl.Text = ((string)(FormMain.resources.GetObject("Translation5.Text")));
                gridView1.Columns[0].Caption = ((string)(FormMain.resources.GetObject("Translation2.Text")));
                gridView1.Columns[1].Caption = ((string)(FormMain.resources.GetObject("Translation9.Text")));
                gridView1.Columns[2].Caption = ((string)(FormMain.resources.GetObject("Translation10.Text")));
                gridView1.Columns[3].Caption = ((string)(FormMain.resources.GetObject("Translation14.Text")));
                gridView1.Columns[4].Caption = ((string)(FormMain.resources.GetObject("Translation15.Text")));
                gridView1.Columns[5].Caption = ((string)(FormMain.resources.GetObject("Translation16.Text")));

                // Place Report Title
                gridView1.GridControl.Text += ": " + ((string)(FormMain.resources.GetObject("Translation4.Text")));
            }

            // Cleared first so that only this run's warnings show.
            dxErrorProvider1.ClearErrors();

            // This warning is attached to the popup editor rather than to the date editor, and the
            // search goes on.
            if (dateEditStart.EditValue == null || dateEditStart.EditValue is DBNull || ((DateTime)dateEditStart.EditValue).Year == 1)
                dxErrorProvider1.SetError(popupContainerEdit1, (string)FormMain.resources.GetObject("simpleButtonClear.AccessibleDescription"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);

            // Without an EditValue no query runs: the tree is re-synced from the text and the
            // popup opens for a new selection.
            if (popupContainerEdit1.EditValue == null)
            {
                RestoreCheckedNodes(treeList1.Nodes[0]);
                popupContainerEdit1.ShowPopup();
            }
            else
            {
                FormMain.InitializeLanguageResourceRoot(treeList1);

                // The wait cursor and BeginInit bracket the rebinding and are undone at the end of
                // this branch.
                this.Cursor = Cursors.WaitCursor;
                gridControl1.BeginInit();

                // The employee subquery depends only on the start date; the department condition
                // then narrows it.
                string queryEmployee = Employee.ReportSummaryWork(dateEditStart.DateTime);
                // Only the employees of the departments checked (all with the root checked).
                queryEmployee += SelectedDepartmentsCondition();

                string query = ((string)(FormMain.resources.GetObject("ReportDepartmentEmployee.Sql13.StoredProc")));

                query = query.Replace("@vIdEmployee", queryEmployee);
                // Both dates are written in year-month-day form before passing through
                // CheckQuotes.
                query = query.Replace("@vByDateBetweenFrom", ReportUtils.CheckQuotes(dateEditStart.DateTime.ToString("yyyy-MM-dd")));
                query = query.Replace("@vByDateBetweenTo", ReportUtils.CheckQuotes(dateEditStop.DateTime.ToString("yyyy-MM-dd")));

                // When checked, only tasks under 100 percent complete are kept. When unchecked,
                // the placeholder becomes text starting with --, an SQL line comment, so no
                // completion filter applies.
                if (checkEditOnlyNotCompleted.Checked)
                    query = query.Replace("[Keep Where]", "AND TASK.TASK_COMPLETION_PERCENTAGE < 100");
                else
                    query = query.Replace("[Keep Where]", "--AND TASK.TASK_COMPLETION_PERCENTAGE = 0");

                // Both select lists total the minutes, and minutes times hourly cost, per task,
                // and return the estimate and completion. The first list pairs the task with its
                // sector description, the second with its source description.
                query = query.Replace("[vEmployeeSector]",
                    "SELECT " +
                        "SECTORS.SECTOR_DESCRIPTION AS 'sectorDescription', TASK.TASK_DESCRIPTION AS 'taskDescription', " +
                        "SUM(TIMETRACK_HOURS.TRACK_HOURS_MINUTES) AS 'totalHoursMinutes', SUM(TIMETRACK_HOURS.TRACK_HOURS_MINUTES * TIMETRACK_HOURS.TRACK_HOURS_HOUR_COST) AS 'totalCost', " +
                        "TASK.TASK_HOUR_ESTIMATE AS 'totalEstimate'," +
                        "TASK.TASK_COMPLETION_PERCENTAGE AS 'TASK_COMPLETION_PERCENTAGE' "
                );
                query = query.Replace("[vEmployees]",
                    "SELECT " +
                        "SOURCE.SOURCE_DESCRIPTION AS 'sourceDescription', TASK.TASK_DESCRIPTION AS 'taskDescription', " +
                        "SUM(TIMETRACK_HOURS.TRACK_HOURS_MINUTES) AS 'totalHoursMinutes', SUM(TIMETRACK_HOURS.TRACK_HOURS_MINUTES * TIMETRACK_HOURS.TRACK_HOURS_HOUR_COST) AS 'totalCost', " +
                        "TASK.TASK_HOUR_ESTIMATE AS 'totalEstimate', " +
                        "TASK.TASK_COMPLETION_PERCENTAGE AS 'TASK_COMPLETION_PERCENTAGE' "
                );

                // A filled query exactly 59 characters long is not sent and leaves result null,
                // which then shows as an empty grid.
                result = query.Length.Equals(59) ? null : ReportUtils.ReportSimplerSql(query, main);

                // With no rows, a plain object replaces the previous table as the grid's data
                // source.
                if (result != null && result.Rows.Count > 0)
                    gridControl1.DataSource = result;
                else
                    gridControl1.DataSource = new object();

                // Added after binding; the next search removes it at its start.
                ReportUtils.AddOrderKeyDataGrid(gridView1);

                gridControl1.EndInit();
                // Columns are fitted to their content only after EndInit has applied the new
                // source.
                gridView1.BestFitColumns();
                this.Cursor = Cursors.Arrow;
            }
        }

        void reportDesigner_Load(object sender, DesignerLoadedEventArgs e)
        {
            // Registers the save handler on each design panel the designer loads.
            mdiController.ActiveMdiChildChanged += mdiController_ActiveMdiChildChanged;

            // Adds a custom save command handler that saves the report layout
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        void mdiController_ActiveMdiChildChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// save commands handle class menu options
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }

            /// <summary>
            /// Any command other than SaveFile and SaveFileAs makes this handler close the panel's
            /// report. The two save commands serialize the layout as XML into a memory stream that
            /// is released when the using block ends.
            /// </summary>
            public void HandleCommand(ReportCommand command, object[] args)
            {
                bool useNextHandler = false;
                if (!CanHandleCommand(command, ref useNextHandler))
                {
                    if (useNextHandler)
                    {
                        panel.CloseReport();
                        return;
                    }
                    return;
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    panel.Report.SaveLayoutToXml(ms);
                }
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                // useNextHandler is always the negation of the return value: true for every
                // command that is not a save.
                useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs);
                return !useNextHandler;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; then the base control
            // disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void EnableParentComponents()
        {
            // Runs from the Disposed handler that InitializeEvents sets up.
            EnableComponentsParent(this);
        }

        private System.ComponentModel.IContainer components;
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
        /// <summary>
        /// Its display text is what the popup editor shows and what RestoreCheckedNodes matches
        /// against.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTask;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSector;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmployeeNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCost;
        /// <summary>
        /// Decides which text replaces [Keep Where] in search.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditOnlyNotCompleted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
