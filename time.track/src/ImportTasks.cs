/*
 * Imports tasks from an Excel workbook into the Tasks table and shows the outcome of the import
 * for each row. The open button picks a file, builds dtExcel with the expected columns and has
 * ReadExcel fill it, through OLE DB, from the first table the workbook lists. The import button
 * then runs over dtExcel inside one SQL transaction. It skips rows with missing fields or a
 * matching existing task, inserts the rest and writes a note into each row's obs column, which the
 * bound grid shows. dtExcel is the state shared by both buttons; another button opens the bundled
 * template workbook.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using time.track.utils;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ImportTasks : DevExpress.XtraEditors.XtraUserControl
    {
        private ImportExport form;
        private ArrayList allControls;
        /// <summary>
        /// Full path of the workbook last chosen; it is set only when a name was given.
        /// </summary>
        private string excelFileName;
        /// <summary>
        /// Null until a file is opened, which the import button checks before it does anything.
        /// </summary>
        private DataTable dtExcel;
        private readonly FormMain main;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditExcelFile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpenFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridControlEmployees;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEmployees;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImpEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnObservations;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExpectedHours;

        public ImportTasks(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;
        }
        
        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        /// <summary>
        /// Only the box and the grid are cleared. dtExcel keeps the last file's rows, so the import
        /// button still acts on them.
        /// </summary>
        public override void Refresh()
        {
            textEditExcelFile.Text = "";
            gridControlEmployees.DataSource = null;
        }

        /// <summary>
        /// A cancelled dialog gives an empty name. The warning is shown and nothing is read.
        /// </summary>
        private void simpleButtonOpenFile_Click(object sender, EventArgs e)
        {
            // ImportFile reads the box before it is overwritten, so the dialog starts in the
            // previous file's folder. A cancel empties the box.
            textEditExcelFile.Text = ImportFile();

            var fileName = textEditExcelFile.Text;

            if (string.IsNullOrEmpty(fileName))
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("EnterAtFileName"));
                return;
            }

            excelFileName = fileName;

            try
            {
                // The columns are defined before the read so that Fill, with HDR=Yes, maps the
                // sheet headers Number, Name, Observations and ExpectedHours onto them by name;
                // any other header becomes a new column. ExpectedHours is int, so a cell that
                // cannot convert makes the read fail with a message. result and obs are not read
                // from the sheet; the import writes them.
                dtExcel = new DataTable();
                dtExcel.Clear();
                dtExcel.Columns.Add("Number", typeof(string));
                dtExcel.Columns.Add("Name", typeof(string));
                dtExcel.Columns.Add("Observations", typeof(string));
                dtExcel.Columns.Add("ExpectedHours", typeof(int));
                dtExcel.Columns.Add("result", typeof(int));
                dtExcel.Columns.Add("obs", typeof(string));
                gridControlEmployees.DataSource = dtExcel;
                ReadExcel(excelFileName); //read excel file                 
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows an open dialog filtered to .xlsx files, or all files, and returns the chosen path,
        /// or an empty string when cancelled.
        /// </summary>
        private string ImportFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog(){Filter = "Excel Files|*.xlsx|All Files| *.*" })
            {

            // With no file yet, the dialog starts at the desktop; otherwise it starts in the
            // folder of the path in the box.
            if (string.IsNullOrEmpty(textEditExcelFile.Text))
                dlg.InitialDirectory = FormMain.Desktop;
            else
                dlg.InitialDirectory = Path.GetDirectoryName(textEditExcelFile.Text);
            
            return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dlg.FileName : string.Empty;
            }
        }

        private void ReadExcel(string fileName)
        {
            try
            {
                var strConn = string.Empty;

                var path = fileName.Substring(0, fileName.LastIndexOf('\\'));
                // The part after the last backslash is used only for its extension, which picks
                // the provider below.
                var file = fileName.Substring(fileName.LastIndexOf('\\') + 1);

                // Data Source is the workbook, and its first sheet is used as the table in the query.
                // The ".xls" match is case-sensitive, so ".XLS" goes to ACE 12.0. HDR=Yes reads
                // the first row as column names; IMEX=1 on the Jet branch reads mixed columns as
                // text.
                strConn = Path.GetExtension(file).Equals(".xls") ? @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + fileName + ";Extended Properties=" + "\"Excel 8.0;HDR=Yes;IMEX=1\"" : @"Provider=Microsoft.ACE.OLEDB.12.0;" + @"Data Source=" + fileName + @";Extended Properties=""Excel 12.0;HDR=Yes;""";

                // The adapter makes the connection, which first reads the sheet names.
                var adapter = new OleDbDataAdapter(string.Empty, strConn);
                using (var oleDbConnection = adapter.SelectCommand.Connection)
                {
                    oleDbConnection.Open();
                    // The name read is taken from the first row of the provider's table list. An
                    // empty list throws here and ends in the message below.
                    var sheet = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0]["TABLE_NAME"].ToString();

                    // Any ']' in the sheet name is doubled so it cannot close the bracketed name early.
                    adapter.SelectCommand.CommandText = "SELECT * FROM [" + sheet.Replace("]", "]]") + "]";
                    // Fill appends into the table built by the caller, so its typed columns are
                    // kept.
                    adapter.Fill(dtExcel);
                }

                gridControlEmployees.DataSource = dtExcel;

            }
            catch(Exception e)
            {
                // Any failure, from opening the workbook to converting a cell, ends here as a
                // message.
                FormPrincipalBase2.ShowMessage(e.Message);
            }
        }

        private void InitializeLanguageResource()
        {
            gridColumnNumber.Caption = FormMain.resources.GetString("Number");
            gridColumnName.Caption = FormMain.resources.GetString("Name");
            gridColumnExpectedHours.Caption = FormMain.resources.GetString("expectedHours");
            gridColumnObservations.Caption = FormMain.resources.GetString("Observations");
        }

        /// <summary>
        /// Runs every row of dtExcel through the checks and the insert inside one transaction. The
        /// outcome for each row goes to its result and obs cells, which the grid shows.
        /// </summary>
        private void simpleButtonImpEmployees_Click(object sender, EventArgs e)
        {
            var query = string.Empty;
            var errors = 0;
            var commandSql = string.Format("insert into Tasks(Number, Name, ExpectedHours, Observations) values (@Number, @Name, @ExpectedHours, @Observations)");
            
            if (dtExcel == null) {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("EnterAtFileName"));
                return;
            }

            // The connection and the transaction are opened before the confirmation. If the answer
            // is No, the return still goes through finally, which disposes both.
            var con = new SqlConnection(FormMain.connectionString);

            if (con.State == ConnectionState.Closed)
                con.Open();

            var tran = con.BeginTransaction();
            try {
            
            var answer = FormPrincipalBase2.ShowConfirmation(FormMain.resources.GetString("ConfirmImportHumanity"));

            if (answer == DialogResult.No)
                return;

            for (var i = 0; i != dtExcel.Rows.Count - 0; ++i) {
                // ToString gives "" for DBNull, so null cells count as empty. Only these rows add
                // to errors.
                if (dtExcel.Rows[i]["Number"].ToString() == string.Empty || 
                    dtExcel.Rows[i]["Observations"].ToString() == string.Empty) {
                    dtExcel.Rows[i]["result"] = 0;
                    dtExcel.Rows[i]["obs"] = $"{FormMain.resources.GetString("emptyfields")}";
                    // AcceptChanges marks the edited row unchanged; it has no effect on the
                    // database.
                    dtExcel.AcceptChanges();
                    errors++;
                    continue;
                }

                var userTask = 0;

                // The setting is read again for each row, inside the transaction. With no Settings
                // row, ExecuteScalar returns null and userTask stays 0.
                var cmd = new SqlCommand("select UserTasks from Settings", con, tran);
                var result = cmd.ExecuteScalar();
                if (result != null)
                    userTask = (bool)result == false ? 0 : 1;

                // When UserTasks is set, a task with the same Observations counts as existing.
                // Otherwise a task with the same Name and ExpectedHours does, and rows without hours skip
                // that check.
                if (userTask == 1) {
                    query = "select * from Tasks where Observations=@Observations";
                    cmd = new SqlCommand(query, con, tran);
                    cmd.Parameters.AddWithValue("@Observations", dtExcel.Rows[i]["Observations"].ToString());
                    var ds = new DataSet();
                    var da = new SqlDataAdapter(cmd);
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0) {
                        dtExcel.Rows[i]["result"] = 0;
                        dtExcel.Rows[i]["obs"] = $"{dtExcel.Rows[i]["Observations"].ToString()} {FormMain.resources.GetString("AlreadyExists")}";
                        dtExcel.AcceptChanges();
                        continue;
                    }
                }
                else if(dtExcel.Rows[i]["ExpectedHours"].ToString() != string.Empty)
                {
                    query = "select * from Tasks where Name=@Name and ExpectedHours=@ExpectedHours";
                    cmd = new SqlCommand(query, con, tran);
                    cmd.Parameters.AddWithValue("@Name", dtExcel.Rows[i]["Name"].ToString());
                    cmd.Parameters.AddWithValue("@ExpectedHours", dtExcel.Rows[i]["ExpectedHours"].ToString());
                    var ds = new DataSet();
                    var da = new SqlDataAdapter(cmd);
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0) {
                        dtExcel.Rows[i]["result"] = 0;
                        dtExcel.Rows[i]["obs"] = $"{dtExcel.Rows[i]["ExpectedHours"]} {FormMain.resources.GetString("AlreadyExists")}";
                        dtExcel.AcceptChanges();
                        continue;
                    }
                }

                // A task with the same Number marks the row as existing.
                cmd = new SqlCommand("select Number from Tasks where Number=@Number", con, tran);
                cmd.Parameters.AddWithValue("@Number", dtExcel.Rows[i]["Number"].ToString());
                result = cmd.ExecuteScalar();

                if (result != null) {
                    dtExcel.Rows[i]["result"] = 0;
                    dtExcel.Rows[i]["obs"] = $"{FormMain.resources.GetString("alreadyexistingcode")}";
                    dtExcel.AcceptChanges();
                    continue;
                }
                try {
                    var sqlCommand = new SqlCommand(commandSql, con, tran);
                    sqlCommand.Parameters.AddWithValue("@Number", dtExcel.Rows[i]["Number"].ToString());
                    // @Name takes the Name cell.
                    sqlCommand.Parameters.AddWithValue("@Name", dtExcel.Rows[i]["Name"].ToString());
                    sqlCommand.Parameters.AddWithValue("@ExpectedHours", dtExcel.Rows[i]["ExpectedHours"].ToString());
                    sqlCommand.Parameters.AddWithValue("@Observations", dtExcel.Rows[i]["Observations"].ToString());

                    // A successful insert is recorded in obs together with the current user code.
                    if (sqlCommand.ExecuteNonQuery() > 0) {
                        dtExcel.Rows[i]["result"] = 0;
                        dtExcel.Rows[i]["obs"] = $"{FormMain.resources.GetString("lastsave")} {FormMain.UserCode}";
                        dtExcel.AcceptChanges();
                        continue;
                    }

                    // Reached only when the insert reported no affected row; the row gets no note
                    // and the loop goes on.
                    FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("NoRecordsInserted"));
                } catch (Exception ex) {
                    // An insert failure is shown as a message, and the loop goes on with the next
                    // row.
                    FormPrincipalBase2.ShowMessage(string.Concat(FormMain.resources.GetString("EntryNotAdded"), ex.Message));
                }
            }

            // Every insert of the loop is committed together here. An exception from one of the
            // lookups leaves the loop without Commit, and disposing the open transaction in
            // finally then rolls back the inserts made so far.
            tran.Commit();
            dtExcel.AcceptChanges();

            // errors counts only the rows skipped for empty fields.
            if (errors != 0)
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("existingTasks"));
            } finally {
                tran.Dispose();
                con.Dispose();
            }
        }

        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
            // The template is looked up under ImportModels in the application's base folder and
            // opened by the shell with the program associated with it.
            string propFile = "modelExcelPattern.xlsx";

            var CurrentFolder = AppDomain.CurrentDomain.BaseDirectory;
            var fileFullPath = Path.Combine(CurrentFolder, @"ImportModels\", propFile);
            System.Diagnostics.Process.Start(fileFullPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The host screen is called back on every Dispose call.
            form?.ClearControl(0);

            base.Dispose(disposing);
        }
    }
}
