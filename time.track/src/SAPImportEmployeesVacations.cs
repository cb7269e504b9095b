/*
 * Reads a fixed-width vacations file into a grid for preview and, on Export, stores each listed
 * day as a vacation of the matching employee, then reports the number of days stored to the host
 * Integration_SAP form and closes it. Both steps run here: importFile parses the file, and
 * importDataTable writes through Parametro.appLogic.Logic.DbMethods. Choosing a file writes its
 * path into the path box, whose change handler stores it in the Repository settings, and Refresh
 * then parses the file into result. SetPatternFormReference must be called before Export or Close.
 */
using System;
using System.ComponentModel;
using System.Data;
using time.track.logic;
using System.IO;
using time.track.utils;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class SAPImportEmployeesVacations : DevExpress.XtraEditors.XtraUserControl
    {
        private Integration_SAP patternForm;
        /// <summary>
        /// Table last parsed by Refresh and handed to importDataTable on Export; null until a
        /// Refresh with a non-blank path has run, and Export does nothing while it is null.
        /// </summary>
        private DataTable result = null;
        /// <summary>
        /// Built during field initialization, before the constructor body, so Parametro.appLogic
        /// must be set before this control is created.
        /// </summary>
        private readonly logic.SAP sap = new logic.SAP(Parametro.appLogic.Logic);
        private readonly FormMain main;

        public SAPImportEmployeesVacations(FormMain main)
        {
            this.main = main;
            // Must precede InitializeLanguageResource, which reads layoutControlItem1 and
            // this.Name set up here.
            InitializeComponent();
            InitializeLanguageResource();
        }

        public void SetPatternFormReference(Integration_SAP control)
        {
            this.patternForm = control;
        }

        public void InitializeLanguageResource()
        {
            // Key is this.Name plus "_layoutControlItem1"; GetString returns null for a missing
            // key, and the ?? keeps the current caption.
            layoutControlItem1.Text = main.resourceManager.GetString(this.Name + "_" + layoutControlItem1.Name, main.culture) ?? layoutControlItem1.Text;
        }

        /// <summary>
        /// Replaces the base repaint with a reload that parses the file again on each call.
        /// </summary>
        public override void Refresh()
        {
            string filePath = textEditFilePath.Text;
            // A blank path returns at once, leaving the previous table in the grid.
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return;
            }

            // A path to a file that does not exist makes StreamReader throw FileNotFoundException,
            // which leaves Refresh before the grid is touched.
            result = importFile(filePath);

            // BeginUpdate and EndUpdate hold the grid's redraw while the source is swapped.
            gridControl1.BeginUpdate();
            gridControl1.DataSource = result;
            gridControl1.EndUpdate();

            // Column sizing and focus on the first row happen only when rows were read.
            if (gridView1.RowCount > 0)
            {
                gridView1.BestFitColumns();
                gridView1.MoveFirst();
            }
        }

        /// <summary>
        /// Reads the vacations file: RH number, begin date and end date (yyyyMMdd), 8 characters
        /// each, as the employee rosters file.
        /// </summary>
        public DataTable importFile(string path)
        {
            // Column names match the designer's field names, so the grid columns bind to this
            // table directly.
            DataTable dt = new DataTable();
            dt.Columns.Add("number", typeof(string));
            dt.Columns.Add("beginDate", typeof(string));
            dt.Columns.Add("endDate", typeof(string));

            // ISO-8859-1 maps each byte to one character, so the 8-character field offsets are
            // also byte offsets in the file.
            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    // Empty lines are skipped; a non-empty line shorter than 24 characters makes
                    // Substring throw ArgumentOutOfRangeException, which ends the read.
                    if (line.Length > 0)
                    {
                        // Each field is cut at a fixed offset and trimmed, e.g. "  123   " becomes
                        // "123"; the dates stay text here and are parsed only in importDataTable.
                        dt.Rows.Add(line.Substring(0, 8).Trim(), line.Substring(8, 8).Trim(), line.Substring(16, 8).Trim());
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Adds each day of each row as an approved vacation day of the employee with that RH
        /// number, as the portal stores them, skipping the days already taken. Returns the days
        /// added.
        /// </summary>
        public int importDataTable(DataTable dtResult)
        {
            int count = 0;
            foreach (DataRow row in dtResult.Rows)
            {
                // A number for which no employee row comes back is skipped and adds nothing to the
                // count.
                DataTable dtEmployee = Parametro.appLogic.Logic.DbMethods.GetEmployeeFromRHNumber(row["number"].ToString(), false);
                if (dtEmployee == null || dtEmployee.Rows.Count <= 0) continue;
                // When several rows come back, the first one's idEmployees is used.
                string idEmployee = dtEmployee.Rows[0]["idEmployees"].ToString();

                // ParseExact with the invariant culture needs exactly eight digits; a blank or
                // malformed date throws FormatException, and the method then returns no count.
                DateTime begin = DateTime.ParseExact(row["beginDate"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                DateTime end = DateTime.ParseExact(row["endDate"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                // Steps one day at a time with both ends included: begin equal to end gives one
                // day, end before begin gives none.
                for (DateTime date = begin; date <= end; date = date.AddDays(1))
                {
                    DataTable dtVacation = Parametro.appLogic.Logic.DbMethods.GetEmployeeVacationFromDate(idEmployee, date);
                    // A day for which GetEmployeeVacationFromDate returns rows is skipped and not
                    // counted.
                    if (dtVacation != null && dtVacation.Rows.Count > 0) continue;
                    string idVacation;
                    // Each entry spans its own day, from midnight to one minute before the next
                    // midnight (00:00 to 23:59).
                    Parametro.appLogic.Logic.DbMethods.addEmployeeVacations(idEmployee, date, date.AddDays(1).AddMinutes(-1), 1, "", true, Oids.oidVacationsDay, out idVacation, true);
                    // Example: a row from a Monday to the Wednesday after it, with Tuesday already
                    // stored, adds Monday and Wednesday and raises count by 2.
                    count++;
                }
            }

            return count;
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            if (result == null) { return; }
            int imported = importDataTable(result);
            // The day count is stored on the host form before it closes, so it can be read there
            // afterwards.
            this.patternForm.resultImportEmployeeVacations = imported;
            // FormMain_FormClosing is detached before Close so that handler does not run on this
            // close.
            this.patternForm.FormClosing -= patternForm.FormMain_FormClosing;
            this.patternForm.Close();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.patternForm.FormClosing -= patternForm.FormMain_FormClosing;
            this.patternForm.Close();
        }

        private void SimpleButtonRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        private void SimpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            string path = getDir();
            // getDir returns "" when the dialog is not confirmed, which leaves path and grid
            // unchanged.
            if (path != "")
            {
                // Setting Text raises FilePath_TextChanged, so the path is stored before Refresh
                // parses it.
                textEditFilePath.Text = path;
                Refresh();
            }
        }

        private void FilePath_TextChanged(object sender, EventArgs e)
        {
            // Runs on each change, typed characters included; clearing the box returns early and
            // keeps the last stored location.
            if (string.IsNullOrWhiteSpace(textEditFilePath.Text)) { return; }

            try
            {
                // Only a path naming an existing file is stored; other text stores "".
                if (File.Exists(textEditFilePath.Text))
                    Repository.Default.EmployeeVacationsImportLocation = textEditFilePath.Text;
                else
                    Repository.Default.EmployeeVacationsImportLocation = "";

                // Any exception from the assignment or Save is swallowed without a message.
                Repository.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Asks for the file to import, starting in the folder of the one chosen before; empty
        /// when the user cancels.
        /// </summary>
        private string getDir()
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            // InitialDirectory is set only when the box names an existing file.
            if (File.Exists(textEditFilePath.Text))
                dlg.InitialDirectory = Path.GetDirectoryName(textEditFilePath.Text);
            return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dlg.FileName : "";
        }

        protected override void Dispose(bool disposing)
        {
            // components holds imageCollection1 and is disposed only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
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
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
    }
}
