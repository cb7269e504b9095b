/*
 * Lists tasks read from the PHC database for the owning form's date range, deletes every listed
 * task, and opens a selection dialog for importing more. The constructor calls LoadTasks before
 * SetPatternFormReference, so that first call returns without loading; Refresh and the refresh
 * button load later. All database work uses SqlHelper with patternForm.PhcData.ConnectionString.
 * The last loaded table is kept in result, which the delete button iterates.
 */
using DevExpress.XtraEditors;
using log4net;
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using time.track.logic;
using DevExpress.XtraGrid.Views.Grid;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class PhcTasks : XtraUserControl
    {
        /// <summary>
        /// Supplies the date editors, the PHC connection data and the localized text.
        /// </summary>
        private Integration_PHC patternForm;

        /// <summary>
        /// A copy of the last loaded table; the delete button walks every one of its rows.
        /// </summary>
        private DataTable result;

        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnfref;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnnmfref;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumninactivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnousrdata;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnousrhora;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnu_nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnu_no;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnu_desc;

        public PhcTasks(FormMain main)
        {
            this.main = main;
            this.InitializeComponent();
            // patternForm is still null here, so this call returns without loading.
            LoadTasks();
        }

        public void SetPatternFormReference(Integration_PHC control)
        {
            patternForm = control;
        }

        /// <summary>
        /// base.Refresh is not called, so Refresh reloads the data instead of forcing a repaint.
        /// </summary>
        public override void Refresh()
        {
            LoadTasks();
        }

        public void InitializeLanguageResource()
        {
            // Also sets the captions of the owning form's close and refresh buttons.
            patternForm.SimpleButtonClose.Text = patternForm._main.GetLanguageMessage("CLOSE");
            patternForm.SimpleButton1.Text = patternForm._main.GetLanguageMessage("REFRESH");

            simpleButtonClose.Text = patternForm._main.GetLanguageMessage("CLOSE");
            simpleButtonRefresh.Text = patternForm._main.GetLanguageMessage("REFRESH");
            simpleButtonImport.Text = patternForm._main.GetLanguageMessage("IMPORT");
            simpleButtonDel.Text = patternForm._main.GetLanguageMessage("DELETE");
            gridColumnfref.Caption = patternForm._main.GetLanguageMessage("gridColumnfref");
            gridColumnnmfref.Caption = patternForm._main.GetLanguageMessage("gridColumnnmfref");
            gridColumninactivo.Caption = patternForm._main.GetLanguageMessage("gridColumninactivo");
            gridColumnousrdata.Caption = patternForm._main.GetLanguageMessage("gridColumnousrdata");
            gridColumnousrhora.Caption = patternForm._main.GetLanguageMessage("gridColumnousrhora");
            gridColumnu_nome.Caption = patternForm._main.GetLanguageMessage("gridColumnu_nome");
            gridColumnu_no.Caption = patternForm._main.GetLanguageMessage("gridColumnu_no");
            gridColumnu_desc.Caption = patternForm._main.GetLanguageMessage("gridColumnu_desc");

            layoutControlItem1.Text = patternForm._main.GetLanguageMessage("STARTDATE");
            layoutControlItem2.Text = patternForm._main.GetLanguageMessage("ENDDATE");

            layoutControlItem3.Text = patternForm._main.GetLanguageMessage("DEVICE_DEVICEGROUPS");
            layoutControlItem5.Text = patternForm._main.GetLanguageMessage("TASKS");

            gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView1.ColumnPanelRowHeight = 30;
            gridView1.RowHeight = 25;
        }

        /// <summary>
        /// Does nothing until the owning form is set and its PHC database tested. The date range
        /// comes from the owning form's date editors; the works are read from the PHC database.
        /// </summary>
        private void LoadTasks()
        {
            if (patternForm == null || patternForm.PhcData == null)
            {
                return;
            }

            gridControl1.DataSource = null;
            Cursor current = Cursor;
            // The previous cursor is put back on both branches below.
            Cursor = Cursors.WaitCursor;
            string query = "EXEC [dbo].[PHC_GetTask] @end = @end, @start = @start";

            // The procedure's arguments, by name: "end", stop date, "start", start date.
            SqlParameter[] parameter4 = new SqlParameter[]
            {
                new SqlParameter("@end", patternForm.DateEditStop.DateTime.Date),
                new SqlParameter("@start", patternForm.DateEditStart.DateTime.Date)
            };

            // Only the first result set of the returned DataSet is used.
            DataTable dataTable = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(patternForm.PhcData.ConnectionString, CommandType.Text, query, parameter4).Tables[0];
            if (dataTable != null)
            {
                // result is a separate copy, so edits made through the grid do not change the rows
                // that the delete button walks.
                result = dataTable.Copy();
                gridControl1.BeginUpdate();
                gridControl1.DataSource = dataTable;
                gridControl1.EndUpdate();
                Cursor = current;
            }
            else
            {
                Cursor = current;
            }
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadTasks();
        }

        /// <summary>
        /// After confirmation, runs PHC_Task_Del once for each loaded row; a failure posts an alert
        /// and a log entry, and the loop goes on. The grid is not reloaded afterwards.
        /// </summary>
        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(
                patternForm._main.GetLanguageMessage("Are you sure you want to delete"),
                patternForm._main.GetLanguageMessage("delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            if (result == null)
            {
                return;
            }

            foreach (DataRow row in result.Rows)
            {
                try
                {
                    SqlParameter[] parameterId = new SqlParameter[1]
                    {
                        new SqlParameter("@number", Convert.ToInt32(row["u_no"].ToString()))
                    };
                    Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(patternForm.PhcData.ConnectionString, CommandType.Text, "EXEC [dbo].[PHC_Task_Del] @number = @number",
                        parameterId);
                }
                catch (Exception ex)
                {
                    patternForm._main.SetAlertMsg(patternForm._main.GetLanguageMessage("DelTask"), "TimeTrack Engage", 10,
                        10, "Error.png");
                    time.track.utils.Shared.Log.Error(patternForm._main.GetLanguageMessage("DelTask"), ex);
                }
            }
            patternForm._main.SetAlertMsg(patternForm._main.GetLanguageMessage("DELETECOMPLETED"), "TimeTrack Engage", 10, 10, "Ok.png");
        }

        /// <summary>
        /// Opens the import dialog modally with the owning form and its full start and stop
        /// DateTimes; this grid is not reloaded when the dialog closes.
        /// </summary>
        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            PhcTasksSelect phcTasksSelect = new PhcTasksSelect(main);
            phcTasksSelect.SetPatternFormReference(patternForm);
            phcTasksSelect.StartPosition = FormStartPosition.CenterParent;
            phcTasksSelect.Start = patternForm.DateEditStart.DateTime;
            phcTasksSelect.Stop = patternForm.DateEditStop.DateTime;
            phcTasksSelect.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer's component container along with the control.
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
