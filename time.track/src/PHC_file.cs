/*
 * Exports schedule rows for a date range to a semicolon-separated PHC.csv file and shows the same
 * rows in a grid. The constructor fills an employee tree and unchecks every node. A button click
 * builds one SQL text from the radio and check box choices and runs it on a background task. That
 * task writes the file and hands the table back to the UI thread through Invoke. The `_isAction`
 * flag and Hide/Show keep a second run from starting while one is in progress. The folder picked
 * in SelectDir is stored in Start.PhcFilePath, which the export reads when it builds the file
 * path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using System.Threading.Tasks;
using time.track.logic;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class PHC_file : XtraUserControl
    {
        /// <summary>
        /// Recreated as an empty list each time the tree's node states are recomputed.
        /// </summary>
        private ArrayList _selectedDepartments;

        /// <summary>
        /// Recreated as an empty list whenever the employee popup closes.
        /// </summary>
        private ArrayList _selectedEmployees;

        private readonly DataTable _finalresult;

        /// <summary>
        /// True while no export is running; GetFileMonthSchedule returns at once while it is false,
        /// so clicks during a run do nothing.
        /// </summary>
        bool _isAction;

        /// <summary>
        /// The main form, which supplies localized text and the alert area.
        /// </summary>
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Shows the chosen folder followed by \PHC.txt; the export builds its own path from
        /// Start.PhcFilePath instead.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        /// <summary>
        /// Holds each node's numeric state. 1 or 3 count as unchecked and 2 or 4 as checked, 5 is
        /// mixed, and 0 means none.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// An EditValue of "0" selects the query branch that joins against device-log days; any
        /// other value filters the schedule by day range instead.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompany;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFactor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCodeDepartment;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Adds the hourly-absence join only when the radio value is "0"; otherwise the query ends
        /// the same whether or not this box is checked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditGroupAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

        /// <summary>
        /// The tree is filled only when a schedule configuration exists; with none, the tree stays
        /// empty and the group caption keeps its designer text.
        /// </summary>
        public PHC_file(FormMain main)
        {
            this.main = main;
            InitializeComponent();

            _isAction = true;

            var schedule = ScheduleClient.GetScheduleConfig();
            if (schedule != null)
            {
                // For an hours-based schedule the group caption switches to the hours wording.
                if (schedule.Schedule == Start.ScheduleCacheConfigSchedule.Hours)
                    groupControlMain.Text = time.track.properties.Resources.invokelp_file_hours;

                restApi.EmployeeContract deviceGroups = new restApi.EmployeeContract();
                deviceGroups.ActiveConfiguration = false;
                deviceGroups.Delete = false;
                var nodes = TableCultivation.ConvertDataSetToDataTable(deviceGroups.EmployeeData);
                // Both name arrays are identical, so the mapping keeps the column names as they
                // are and only shapes the table for the tree.
                treeList1.DataSource = TableCultivation.ChangeTableColoumns(nodes, new string[] { "number", "name", "id", "parentId", "type" },
                    new string[] { "number", "name", "id", "parentId", "type" });

                // Unchecks every root and, recursively, each descendant, so every node starts at
                // state "1".
                foreach (TreeListNode node in treeList1.Nodes)
                {
                    ABHiearquicalFeatureSelector(node, false);
                }
            }
        }

        /// <summary>
        /// Shows the current export folder from Start.PhcFilePath with \PHC.txt appended.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
            textEditFilePath.Text = @Start.PhcFilePath+@"\PHC.txt";
        }

        /// <summary>
        /// Sets captions from main's language table, then styles the grid: whole-row focus, fixed
        /// column widths, 30 px headers, 25 px rows and alternating row colors.
        /// </summary>
        public void InitializeLanguageResource()
        {
            gridColumnCompany.Caption= main.GetLanguageMessage("gridColumnId");
            gridColumnNumberEmployee.Caption = main.GetLanguageMessage("EMPLOYEE_NUMBERGRID");
            gridColumnName.Caption = main.GetLanguageMessage("EMPLOYEE_NAMEGRID");
            gridColumnDate.Caption = main.GetLanguageMessage("DATEGRID");
            gridColumnType.Caption = main.GetLanguageMessage("TYPEGRID");
            gridColumnQuantity.Caption = main.GetLanguageMessage("QUANTITYGRID");
            gridColumnFactor.Caption = main.GetLanguageMessage("FACTORGRID");
            gridColumnCode.Caption = main.GetLanguageMessage("CODEGRID");
            gridColumnCodeDepartment.Caption = main.GetLanguageMessage("DEPARTMENTCODE");
            simpleButtonCreateFile.Text = main.GetLanguageMessage("SIMPLEBUTTONCREATEFILE");
            radioGroup1.Properties.Items[0].Description = main.GetLanguageMessage("VALIDATED");
            radioGroup1.Properties.Items[1].Description = main.GetLanguageMessage("BONUS");
            layoutControlItem5.Text = main.GetLanguageMessage("DATES");
            layoutControlItem1.Text = main.GetLanguageMessage("FOLDER");
            layoutControlItem10.Text = main.GetLanguageMessage("TIMEDD");
            layoutControlItem6.Text = main.GetLanguageMessage("EMPLOYEESGRID");
            simpleButtonGetFileMonthSchedules.Text = main.GetLanguageMessage("GENERATECSV");
            checkEditGroupAbsences.Text = main.GetLanguageMessage("GROUPALLABSENCES");
            gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView1.ColumnPanelRowHeight = 30;
            gridView1.RowHeight = 25;
            gridView1.OptionsView.EnableAppearanceEvenRow = true;
        }

        /// <summary>
        /// Depth-first, sets the node and every descendant to one check state, with type "2" for
        /// checked and "1" for unchecked. A root with two children and one grandchild gets four
        /// nodes set.
        /// </summary>
        private void ABHiearquicalFeatureSelector(TreeListNode node, bool isChecked)
        {
            if (isChecked)
            {
                node.CheckState = CheckState.Checked;
                node.SetValue(treeListColumnType, "2");
            }
            else
            {
                node.CheckState = CheckState.Unchecked;
                node.SetValue(treeListColumnType, "1");
            }

            TreeListNodes nodes = node.Nodes;
            foreach (TreeListNode child in nodes)
            {
                ABHiearquicalFeatureSelector(child, isChecked);
            }
        }

        /// <summary>
        /// Walks from the node up to the root, recomputing each node's type from its direct
        /// children. Any child of type 0, or of a type outside 0 to 4, stops the walk. Otherwise a
        /// mix of checked and unchecked children gives 5, only unchecked gives 3, only checked
        /// gives 4, and a node without children gives 0. For example, a root with two children of
        /// type 2 becomes 4, and since it has no parent the loop ends.
        /// </summary>
        private void ABHiearquicalFeatureSelector(TreeListNode node)
        {
            while (node != null)
            {
                TreeListNodes nodes = node.Nodes;
                int childCount = 0;
                childCount = nodes.Count;
                var hasUnchecked = false;
                var hasChecked = false;
                var hasMixed = false;
                var hasNone = false;
                foreach (TreeListNode treeListNode in nodes)
                {
                    if ((int)treeListNode.GetValue(treeListColumnType) == 0)
                    {
                        hasNone = true;
                    }
                    else if ((int)treeListNode.GetValue(treeListColumnType) == 1 || (int)treeListNode.GetValue(treeListColumnType) == 3)
                    {
                        hasUnchecked = true;
                    }
                    else if ((int)treeListNode.GetValue(treeListColumnType) == 2 || (int)treeListNode.GetValue(treeListColumnType) == 4)
                    {
                        hasChecked = true;
                    }
                    else
                    {
                        hasMixed = true;
                    }
                }
                if (hasNone)
                {
                    // hasNone is set only inside the loop, so when it is true childCount is at
                    // least one and the walk stops here.
                    if (childCount > 0) break;

                    node.SetValue(treeListColumnType, 0);
                }
                else if (hasMixed)
                {
                    break;
                }
                else
                {
                    if (hasUnchecked)
                    {
                        node.SetValue(treeListColumnType, hasChecked ? 5 : ((childCount > 0) ? 3 : 1));
                    }
                    else
                    {
                        node.SetValue(treeListColumnType, hasChecked ? ((childCount > 0) ? 4 : 2) : 0);
                    }
                }
                node = node.ParentNode;
            }
        }

        /// <summary>
        /// Called per root, so the upward walk in the overload recomputes only the roots
        /// themselves, since their parents are null.
        /// </summary>
        private void ABHiearquicalFeatureSelection()
        {
            _selectedDepartments = new ArrayList();
            TreeListNodes checkedNodes = treeList1.Nodes;
            foreach (TreeListNode treeListNode in checkedNodes)
            {
                ABHiearquicalFeatureSelector(treeListNode);
            }
        }

        /// <summary>
        /// Resets the employee list and sets the editor text to the localized "employees selected"
        /// message, whatever the tree holds.
        /// </summary>
        private void popupContainerEdit2_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            teeListEmployeesSelection();
            popupContainerEdit2.EditValue = main.GetLanguageMessage("EMPLOYEESELECTED");
        }

        private void teeListEmployeesSelection()
        {
            _selectedEmployees = new ArrayList();
        }

        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            GetFileMonthSchedule();
        }

        private void GetFileMonthSchedule()
        {

            // Guards against a second run; every completion path below sets the flag back and
            // shows the control.
            if (!_isAction) return;

            _isAction = false;
            // The control stays hidden behind the wait form until one of the Invoke callbacks
            // below shows it again.
            Hide();
            var current = Cursor;
            Standards.ShowWaitForm();

            Other.ConsistData("[dbo].[PHC_GetAllClock]", "end", "start");
            // The SQL splits @departmentId on commas into an INT table, after removing the text
            // 'Employees.Department'. It sets DATEFIRST to FormMain.FirstDayOfWeek so the weekday
            // functions agree with the app. It reads FNGetSchedule over a fixed wide date range
            // and adds per-weekday columns mo to su with offsets 0 to 6, YEAR and MONTH of the
            // day, and a constant qty of 1.
            string doQuery = "DECLARE @DepartmentIdList NVARCHAR(MAX); " +
                "SET @DepartmentIdList = REPLACE(@departmentId, 'Employees.Department', '') ; " +
                "DECLARE @DepartmentIdTable TABLE ( " +
                "    DepartmentID INT " +
                "); " +
                "INSERT INTO @DepartmentIdTable (DepartmentID) " +
                "SELECT CAST(value AS INT) AS DepartmentID " +
                "FROM STRING_SPLIT(@DepartmentIdList, ','); " +
                $@"SET DATEFIRST {(int)FormMain.FirstDayOfWeek}; " +
                $" select '' number, a.code, a.company, a.department, a.fdw, a.day, a.turnId, a.entry, a.[out], a.et, a.st, a.eh, a.sh, a.fullname, a.cardNumber, mo, tu, we, th, fr, sa, su, a.[yom], a.[doy], a.[qty] FROM ( " +
                $"SELECT code, company, department, fdw, day, turnId, entry, [out], et, st, eh, sh, fullName, cardNumber, dbo.FCGetDayOfWeekLean(day,fdw,0) mo,  dbo.FCGetDayOfWeekLean(day,fdw,1) tu, dbo.FCGetDayOfWeekLean(day,fdw,2) we,  dbo.FCGetDayOfWeekLean(day,fdw,3) th,  dbo.FCGetDayOfWeekLean(day,fdw,4) fr, dbo.FCGetDayOfWeekLean(day,fdw,5) sa, dbo.FCGetDayOfWeekLean(day,fdw,6) su, YEAR([day]) [yom], MONTH([day]) [doy], 1 qty " +
                $"FROM [dbo].FNGetSchedule('1970-01-01', '2076-12-31', @departmentId) a ";


                // Branch "0" keeps only schedule days that appear in canteen hours with status 1,
                // type null or 5, and no processed-modified-day row, for the listed employees.
                if (radioGroup1.EditValue.ToString() == "0")
                {

                    doQuery = doQuery +
                        "JOIN (SELECT DISTINCT Employees.id, devicelogs.[day] from (SELECT heade.id, heade.[day]  FROM dbo.GetCanteenHours(@start, @end, @employeeXML) heade LEFT OUTER JOIN dbo.ProcessedModifiedDays(0, @employeeXML, @start, @end) proMoDays ON proMoDays.[day] = heade.[day] AND proMoDays.employeeId = heade.id WHERE [status] = 1 AND((heade.type IS NULL) OR (heade.type = 5)) AND proMoDays.id IS NULL ) devicelogs " +
                    "   ON devicelogs.[day] BETWEEN a.from_date AND a.[to_date] AND Employees.id IN (SELECT value FROM STRING_SPLIT(@employeeId, ',')) " +
                    "JOIN Employees ON Employees.id = a.employeeId " +
                    "LEFT JOIN Departments ON Departments.id = Employees.department_id AND Departments.is_deleted = 0 ) a " ;

                }
                else
                {

                    // The other branch keeps schedule rows whose day lies between @start and @end
                    // for the listed employee ids.
                    doQuery = doQuery +
                    "WHERE [day] BETWEEN @start AND @end AND employeeId IN (SELECT value FROM STRING_SPLIT(@employeeId, ',')) " ;

                }

                if (checkEditGroupAbsences.Checked) {


                    if (radioGroup1.EditValue.ToString() == "0") {

                        // Sums each employee's HourlyAbsences quantity per day, times credit_help
                        // or, when that is 0, the window time of start and end, exposed as [dot].
                        doQuery =doQuery+ "LEFT JOIN ( SELECT [employee_id] ,[day] ,SUM([quantity]) * IIF(credit_help <> 0, (credit_help), (window_time_calc_get_new([start_time], [end_time]))) [dot] FROM HourlyAbsences GROUP BY [employee_id], [day], IIF(credit_help <> 0, (credit_help), (window_time_calc_get_new([start_time], [end_time])))) hours ON a.employeeId = hours.employee_id AND day = hours.[day] ";
                    }
                    
                    // Both branches close the outer derived table and sort by day.
                    doQuery = doQuery + ") a " +
                    "ORDER BY a.day ";
                }
                else
                {

                    doQuery = doQuery + ") a " +
                    "ORDER BY a.day ";
                }

            DateTime dateStart = dateEditStart.DateTime;
            DateTime dateStop = dateEditStop.DateTime;
            // The device and card filters are passed as empty strings; start and end come from the
            // two date editors.
            IDictionary<string, object> arguments = new Dictionary<string, object>
            {
                { "deviceGroupId","" },
                { "deviceId", "" },
                { "cardId", "" },
                { "end", dateStop },
                { "start", dateStart }
            };


            ArrayList selectedEmployees = null;
            ArrayList selectedIdEmployees = null;
            // Both lists start null and are passed by ref, so whatever CreateXml leaves in
            // selectedIdEmployees feeds the employeeId argument below.
            string xmlEmployees = MainServer.CreateXml(ref selectedEmployees, "employees", "id", ref selectedIdEmployees);

            ArrayList selectedDepartments = null;
            ArrayList selectedIdDepartments = null;
            string xmlDepartments = MainServer.CreateXml(ref selectedDepartments, "departments", "id", ref selectedIdDepartments);

            arguments.Add("employeeXML", xmlEmployees);
            // The ids of the chosen employees, comma-separated, which the SQL splits for its employee filter.
            arguments.Add("employeeId", string.Join(",", (selectedIdEmployees ?? new ArrayList()).ToArray()));
            // The department XML string becomes @departmentId, which the SQL strips and splits on
            // commas.
            arguments.Add("departmentId", xmlDepartments);

            // The query and the file writing run off the UI thread; every access to controls
            // inside goes through Invoke.
            Task.Factory.StartNew(() => {
                var dataTable = FormMain.LongQuery(doQuery, "", -1, arguments.ToArray(), false);
                // A null table goes to the last branch, which only restores the UI, with no
                // message.
                if (dataTable != null)
                {
                    SideUtils.ScanTable(dataTable, new[] { "number", "id", "code" });
                    if (dataTable.Rows.Count > 0)
                    {
                        // Any earlier PHC.csv is replaced. The file is deleted, a fresh writer
                        // writes the header, and a second writer opened in append mode adds one
                        // line per row.
                        if (File.Exists(@""+Start.PhcFilePath + "\\PHC.csv"))
                        {
                            File.Delete(@"" + Start.PhcFilePath + "\\PHC.csv");
                        
                        }

                        using (StreamWriter sw = new StreamWriter(@"" + Start.PhcFilePath + "\\PHC.csv"))
                        {
                            // The header has eleven semicolon-separated fields, matching the
                            // eleven values each row line writes.
                            sw.WriteLine("- CÓDIGO EMPRESA;NÚMERO MECANARIZADO;CÓDIGO DEPARTAMENTO;DATA;HORA;TIPO MOVIMENTO;CALC. FORFETARIO;CÓDIGO OCORRÊNCIA;OBSERVAÇÕES;NÚMERO LINHA;TIPO DIA");
                        }

                        using (StreamWriter sw = new StreamWriter(@"" + Start.PhcFilePath + "\\PHC.csv", true))
                        {

                            foreach (DataRow row in dataTable.Rows)
                            {

                                // Company and department are read by GirdHourlyDays position, and
                                // day and start are cast to int, so a non-int value faults the
                                // task and the error continuation runs. The rest are fixed values.
                                // For example, company 1, number 25, department 3, day 5 and start
                                // 480 give "1;25;3;5;480;D;N;13; ;2;1".
                                sw.WriteLine(row[(int)GirdHourlyDays.Company] + ";" + row[Constants.NumberColumn] + ";" + row[(int)GirdHourlyDays.Department] + ";" + (int)row[Constants.DayColumn] + ";" + (int)row[Constants.StartDurationColumn] + ";" + "D" + ";" + "N" + ";" + "13" + ";" + " " + ";" + "2" + ";" + "1");
                            }

                        }

                        // Binds the table to the grid on the UI thread, then restores the cursor,
                        // wait form, flag and visibility.
                        Invoke(new MethodInvoker(() => {
                            gridView1.OptionsView.ColumnAutoWidth = false;

                            gridControl1.BeginUpdate();
                            gridControl1.DataSource = dataTable;
                            gridControl1.EndUpdate();
                            Cursor = current;
                            Standards.HideWaitForm();
                            _isAction = true; Show();
                        }));
                    }

                    else 
                    {
                        // With no rows, no file is written. An auto-closing message shows for
                        // 10000 ms and an alert is posted before the UI is restored.
                        Invoke(new MethodInvoker(() => {
                            AutoClosingMessageBox.Show(main.GetLanguageMessage("DATANOTFOUND"), "TimeTrack Engage", 10000);
                            main.SetAlertMsg(main.GetLanguageMessage("DATANOTFOUND"), "TimeTrack Engage", 10, 10, "Info.png");
                            Cursor = current;
                            Standards.HideWaitForm();
                            _isAction = true;
                            Show();
                        }));
                    }

                }
                else
                {
                    Invoke(new MethodInvoker(() => {
                        Cursor = current;
                        Standards.HideWaitForm();
                        _isAction = true; Show();
                    }));
                }
            }).ContinueWith(t =>
            {
                Invoke(new MethodInvoker(() => {
                    Cursor = current;
                    Standards.HideWaitForm();
                    _isAction = true; Show();
                    XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile);
                }));
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            SelectDir();
        }

        /// <summary>
        /// Picks the export folder. When the dialog is cancelled the path stays empty, and neither
        /// Start.PhcFilePath nor the text box changes.
        /// </summary>
        private void SelectDir()
        {
            string description = "saolaenisa";
            string selectedPath = Application.ExecutablePath;
            string path = description;
            // Application.ExecutablePath is the running program's path, so this branch normally
            // runs: path is cleared and set only when the dialog returns OK.
            if (!string.IsNullOrWhiteSpace(selectedPath))
            {
                path = "";
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.OK) path = folderBrowserDialog1.SelectedPath;
            }
            var folderOut = path;
            if (!string.IsNullOrEmpty(folderOut))
            {
                // Stored globally, so the next export writes PHC.csv into this folder.
                Start.PhcFilePath = folderOut;
                textEditFilePath.Text = folderOut + @"\PHC.txt";
            }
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
