/*
 * Runs a sector time report over a date range for the machines checked in a combo box, with an
 * optional not-completed filter. setFormMainReference stores the FormMain, sets tooltips, wires
 * the buttons and date editors, then sets captions, resets the dates and loads the machine list.
 * It must run before any button is used, because exit, search and export read main. search fills a
 * SQL template taken from the resources with the dates, an OR chain of machine names and the
 * checkbox flag, runs it through ReportUtils.ReportSimplerSql and binds the rows to the grid. The
 * result field links search to export, which only acts when the last search returned rows.
 */
using System;
using System.ComponentModel;
using System.Data;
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
using OfficeOpenXml;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ReportSectorTime : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sector time report for the machines checked in the combo box. main must be set through
        /// setFormMainReference before events, search, export or exit use it.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Null before the first search and after a search whose query is not sent. Export returns
        /// early both when it is null and when it holds no rows.
        /// </summary>
        DataTable result = null;

        /// <summary>
        /// Report Default Constructor
        /// </summary>
        public ReportSectorTime()
        {
            // main is still null after construction, so exit, search and export cannot be used
            // until setFormMainReference is called.
            InitializeComponent();
        }

        /// <summary>
        /// Each call attaches every event handler again and appends the machine list again without
        /// clearing it, so it is meant to run once per control.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            // main is assigned first, so it is already in place when the handlers that read it are
            // attached.
            main = fm;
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

            checkEditJustNotCompleted.Text = (string)FormMain.resources.GetObject("checkEditJustNotCompleted.Text");

            simpleButtonSearch.Text = (string)FormMain.resources.GetObject("simpleButtonSearch.Text");
            // Image indexes 10, 8 and 0 must exist in FormMain.helpButtonImages for these three
            // buttons.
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
            groupControl1.Text = (string)FormMain.resources.GetObject("groupControl1.Text");
            this.Text = " " + (string)FormMain.resources.GetObject("this.Text");
            // The title is reset before the suffix is appended below, so repeated calls do not
            // stack suffixes.
            gridView1.GridControl.Text = ((string)(FormMain.resources.GetObject("gridView1.GridControl.Text")));
            // Columns 0 to 3 take Translation keys directly, both here and in both search
            // branches. The grid must keep at least six columns.
            gridView1.Columns[0].Caption = ((string)(FormMain.resources.GetObject("Translation2.Text")));
            gridView1.Columns[1].Caption = ((string)(FormMain.resources.GetObject("Translation26.Text")));
            gridView1.Columns[2].Caption = ((string)(FormMain.resources.GetObject("Translation20.Text")));
            gridView1.Columns[3].Caption = ((string)(FormMain.resources.GetObject("Translation27.Text")));
            gridView1.Columns[4].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[4].Caption")));
            gridView1.Columns[5].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[5].Caption")));

            layoutControlGroup1.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Normal;

            // Call root Language Resource
            FormMain.InitializeLanguageResourceRoot(gridView1);
            FormMain.InitializeLanguageResourceRoot(checkedComboBoxEditMachines);

            gridControl1.ViewCollection[0].ReadOnlyMessage = FormMain.resources.GetString("advBandedGridView1.ReadOnlyMessage");

            // Place Report Title
            gridView1.GridControl.Text += ": " + ((string)(FormMain.resources.GetObject("Translation33.Text")));

            DateTime dtToday = FormMain.Now;
            FormMain.resetControlsDate(dtToday, dateEditStart, dateEditStop);

            // The not-completed filter is cleared on every initialization, whatever it held
            // before.
            checkEditJustNotCompleted.Checked = false;

            // Place Data In checkedComboBoxEditMachines Control
            LoadMachines();
        }

        /// <summary>
        /// Gives the two date editors the FormCalendar key and the grid the ReportSectorTime key,
        /// along with their tooltip texts. The grid gets no text of its own, only the key.
        /// </summary>
        private void InitializeControlAttributes()
        {
            // Initialize SuperToolTip
            FormMain.SetControlAttributtes(dateEditStart, (string)FormMain.resources.GetObject("dateEditStart.Text"), "FormCalendar");

            FormMain.SetControlAttributtes(dateEditStop, (string)FormMain.resources.GetObject("dateEditStatistics.Text"), "FormCalendar");

            FormMain.SetControlAttributtes(gridControl1, null, "ReportSectorTime");
        }

        /// <summary>
        /// Every handler is added with +=, so a second call makes each click and each date change
        /// run its handler twice.
        /// </summary>
        private void InitializeEvents()
        {
            this.simpleButtonExit.Click += simpleButtonExit_Click;
            this.simpleButtonSearch.Click += search;
            this.simpleButtonExport.Click += simpleButtonExport_Click;

            // UpdateDateStop reads only the start editor, so a change to the stop date just
            // reapplies the same minimum and enabled state.
            dateEditStart.EditValueChanged += (sender, e) => UpdateDateStop(dateEditStart, dateEditStop);
            dateEditStop.EditValueChanged += (sender, e) => UpdateDateStop(dateEditStart, dateEditStop);

            this.Disposed += (sender, e) => EnableParentComponents();
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.hGv();
        }

        /// <summary>
        /// Adds the fourth column of each machine row as an item. Items are appended, so each
        /// InitializeLanguageResource call adds the list again. Search casts each value to string,
        /// so that column must hold strings.
        /// </summary>
        private void LoadMachines()
        {
            foreach (DataRow row in Machine.Select(false, null, null, 0).Rows)
                checkedComboBoxEditMachines.Properties.Items.Add(row[3]);
        }

        /// <summary>
        /// A start Year of 1 is DateTime.MinValue and counts as empty, like null and DBNull.
        /// Otherwise the stop minimum is the start's date at midnight.
        /// </summary>
        private void UpdateDateStop(DevExpress.XtraEditors.BaseEdit start, DevExpress.XtraEditors.BaseEdit stop)
        {
            if (dateEditStart.EditValue == null || dateEditStart.EditValue is DBNull || ((DateTime)dateEditStart.EditValue).Year == 1)
            {
                // While the stop editor is disabled its earlier MinValue is kept. A later valid
                // start date replaces that minimum when it re-enables the editor.
                dateEditStop.Enabled = false;
            }
            else
            {
                dateEditStop.Enabled = true;
                // For example, a start of 09:15 on the 12th makes 00:00 on the 12th the earliest
                // stop, so the stop may fall on the same day.
                dateEditStop.Properties.MinValue = ((DateTime)dateEditStart.EditValue).Date;
            }
        }

        private void ClearValidationErrors(object sender, CancelEventArgs e)
        {
            dxErrorProvider1.ClearErrors();
        }

        private void IgnoreCancelEvent(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// An empty start EditValue (null or DBNull) counts as a default date. A default date only
        /// warns, and the query still runs.
        /// </summary>
        private void search(object sender, EventArgs e)
        {
            // This is set before any other step, so FormMain points at this grid even when the
            // query later returns nothing.
            main.currentControl = gridView1;

            // After an empty search the data source is the plain object bound below, so this call
            // receives null rather than a table.
            ReportUtils.DeleteOrderKeyDataGrid(gridControl1.DataSource as DataTable);

            // Both branches set the same column captions. Only the grid title and its suffix come
            // from different keys.
            if (main.userSettings.IdLanguage != 1)
            {
                gridView1.GridControl.Text = ((string)(FormMain.resources.GetObject("gridView1.GridControl.Text")));
                gridView1.Columns[0].Caption = ((string)(FormMain.resources.GetObject("Translation2.Text")));
                gridView1.Columns[1].Caption = ((string)(FormMain.resources.GetObject("Translation26.Text")));
                gridView1.Columns[2].Caption = ((string)(FormMain.resources.GetObject("Translation20.Text")));
                gridView1.Columns[3].Caption = ((string)(FormMain.resources.GetObject("Translation27.Text")));
                gridView1.Columns[4].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[4].Caption")));
                gridView1.Columns[5].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[5].Caption")));

                gridView1.GridControl.Text += ": " + ((string)(FormMain.resources.GetObject("Translation6.Text")));
            }
            else
            {
                // For language 1 the title itself is the Translation6 text, which the other branch
                // appends as its suffix.
                gridView1.GridControl.Text = ((string)(FormMain.resources.GetObject("Translation6.Text")));
                gridView1.Columns[0].Caption = ((string)(FormMain.resources.GetObject("Translation2.Text")));
                gridView1.Columns[1].Caption = ((string)(FormMain.resources.GetObject("Translation26.Text")));
                gridView1.Columns[2].Caption = ((string)(FormMain.resources.GetObject("Translation20.Text")));
                gridView1.Columns[3].Caption = ((string)(FormMain.resources.GetObject("Translation27.Text")));
                gridView1.Columns[4].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[4].Caption")));
                gridView1.Columns[5].Caption = ((string)(FormMain.resources.GetObject("gridView1.Columns[5].Caption")));

                gridView1.GridControl.Text += ": " + ((string)(FormMain.resources.GetObject("Translation4.Text")));
            }

            // Errors are cleared only here, after the captions are set, so the start-date warning
            // below is the only one that can remain.
            dxErrorProvider1.ClearErrors();

            // Once EditValue is neither null nor DBNull it is cast straight to DateTime, so the
            // editor must hold a DateTime value.
            if (dateEditStart.EditValue == null || dateEditStart.EditValue is DBNull || ((DateTime)dateEditStart.EditValue).Year == 1)
                dxErrorProvider1.SetError(dateEditStart, (string)FormMain.resources.GetObject("validationProviderBeginDate.Text"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);

            FormMain.InitializeLanguageResourceRoot(gridView1);

            this.Cursor = Cursors.WaitCursor;
            // BeginInit is closed by EndInit near the end of the method. Nothing between them
            // catches an exception, so a failing query leaves the grid inside BeginInit and the
            // wait cursor showing.
            gridControl1.BeginInit();

            // Replace swaps every occurrence of a placeholder. A placeholder missing from the
            // template leaves the text unchanged without any error.
            string sql = ((string)(FormMain.resources.GetObject("ReportDepartmentMachine.Sql40.StoredProc")));
            // Only the date part is sent, because yyyy-MM-dd drops the time. Any time on the start
            // or stop day therefore gives the same text.
            sql = sql.Replace("@vByDateBetweenFrom", ReportUtils.CheckQuotes(dateEditStart.DateTime.ToString("yyyy-MM-dd")));
            sql = sql.Replace("@vByDateBetweenTo", ReportUtils.CheckQuotes(dateEditStop.DateTime.ToString("yyyy-MM-dd")));

            // It stays null when nothing is checked, and that is what lets the ?? below substitute
            // 1 = 0.
            string conditionMachine = null;

            // Builds one equality per checked machine, joined by OR, with each value as returned
            // by CheckQuotes. The chain has no parentheses of its own.
            for (int i = 0; i < checkedComboBoxEditMachines.Properties.Items.Count; ++i)
            {
                // Only items in the Checked state count. Unchecked and Indeterminate items are
                // skipped.
                if (!checkedComboBoxEditMachines.Properties.Items[i].CheckState.Equals(CheckState.Checked))
                    continue;

                // The first checked item gets no leading OR. With items A, B and C where only A
                // and C are checked, the chain reads A's equality, then OR, then C's equality.
                if (!string.IsNullOrEmpty(conditionMachine))
                    conditionMachine += " OR ";

                conditionMachine += "MACHINE.MACHINE_DESCRIPTION = " + ReportUtils.CheckQuotes(((string)checkedComboBoxEditMachines.Properties.Items[i].Value).ToString());
            }

            // With nothing checked, the filter becomes 1 = 0, so the query returns no rows rather
            // than every machine.
            sql = sql.Replace("@vMachine", conditionMachine ?? "1 = 0");
            // The checkbox reaches the query as the text "1" or "0" passed through CheckQuotes.
            sql = sql.Replace("@vSuspendedTask", ReportUtils.CheckQuotes(checkEditJustNotCompleted.Checked ? "1" : "0"));
            // A query of exactly 59 characters is never sent and leaves result null.
            result = sql.Length.Equals(59) ? null : ReportUtils.ReportSimplerSql(sql, main);

            // An empty result binds a plain object, so the next search's as-cast yields null and
            // export finds no rows.
            if (result != null && result.Rows.Count > 0)
            {
                // Rows are bound only when the query returned at least one.
                gridControl1.DataSource = result;
            }
            else
            {
                // Binding a plain object leaves the grid without rows. result still holds the null
                // or empty value that export checks.
                gridControl1.DataSource = new object();
            }

            // This pairs with DeleteOrderKeyDataGrid at the start of the next search, which
            // receives a DataTable only when rows were bound.
            ReportUtils.AddOrderKeyDataGrid(gridView1);

            gridControl1.EndInit();
            // Column widths are fitted after EndInit, so they are measured against the newly bound
            // rows.
            gridView1.BestFitColumns();
            // The cursor is set to Arrow, not back to whatever it showed before the search.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Exports what the last search left in result and the grid. Changing the dates or machines
        /// afterwards has no effect until search runs again.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count <= 0)
            {
                return;
            }

            gridView1.FocusedRowHandle = gridView1.FocusedRowHandle;

            ReportUtils.Export(gridControl1, main, main.tabPageReportEmployeeSector.Text, (string)FormMain.resources.GetObject("Menus1.additional15.Text"));
        }

        /// <summary>
        /// The components container is disposed only when disposing is true. The base class then
        /// releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void EnableParentComponents()
        {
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
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTask;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSector;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCost;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditMachines;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDone;
        private DevExpress.XtraEditors.CheckEdit checkEditJustNotCompleted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberTasks;
    }
}
