/*
 * Builds a semicolon-separated text file from the checked employees' extra hours and absences over
 * a chosen period. The user checks departments and employees in a tree inside a popup. Closing the
 * popup or searching calls RefreshSelection, which walks the whole tree through MarkAllChildNodes
 * and FindChildren and refills the two selection lists. The search reads each selected employee's
 * rows from the database logic into _finalresult and shows them in the grid. The create button
 * then writes every row of _finalresult to a file in the chosen folder. _finalresult is created
 * once and cleared at each search, so the file holds the rows of the last search.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using time.track.logic;
using time.track.utils;
using time.track.framework;
using UserControl = System.Windows.Forms.UserControl;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.ViewInfo;
using System.CodeDom;
using DataLayer;
using DataTable = System.Data.DataTable;
#endregion

namespace time.track
{
    [ToolboxItem(false)]
    public partial class Integration_Dynamics : XtraUserControl
    {
        #region Globals

        /// <summary>
        /// Ids, as strings, of the checked departments and employees; both lists are replaced, not
        /// cleared, each time the selection is read again.
        /// </summary>
        private ArrayList _selectedDepartments;
        private ArrayList _selectedEmployees;
        /// <summary>
        /// Rows of the last search; its column names are the keys that the search fills and the
        /// file writer reads, so renaming one means changing both.
        /// </summary>
        private readonly DataTable _finalresult;
        private bool _isAction;
        private readonly FormMain main;
        /// <summary>
        /// The import/export screen that lists this one; told through ClearControl(0) when this
        /// control is disposed.
        /// </summary>
        private ImportExport form;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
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
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDuration;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHours;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #endregion

        #region Construtores

        public Integration_Dynamics(FormMain main)
        {
            this.main = main;

            InitializeComponent();

            // Runs after InitializeComponent, because it sets texts on the controls created there.
            InitializeLanguageResource();

            _selectedDepartments = new ArrayList();
            _selectedEmployees = new ArrayList();
            popupContainerEdit2.Text = "Selecione o funcionário";

            // Six text columns in file order; the last one receives "H" for every row the search
            // adds.
            _finalresult = new DataTable();
            _finalresult.Columns.Add("employee no");
            _finalresult.Columns.Add("Employee name");
            _finalresult.Columns.Add("registration date");
            _finalresult.Columns.Add("workCode");
            _finalresult.Columns.Add("duration");
            _finalresult.Columns.Add("Duração em Horas");

            // The period defaults to yesterday through today; the search widens the stop day to
            // its last second.
            dateEditStart.EditValue = DateTime.Now.AddDays(-1);
            dateEditStop.EditValue = DateTime.Now;

            // The tree is bound to the shared department table and shown fully expanded, so every
            // node can be checked without opening it.
            treeList1.DataSource = Common.DataTableDepartments;
            treeList1.ExpandAll();
        }

        #endregion

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        public void InitializeLanguageResource()
        {
            emptySpaceItem1.Text = "";
            emptySpaceItem2.Text = Environment.NewLine;
            layoutControlItem7.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.EMPLOYEE_SELECTION);

            #region Funcionarios

            treeListColumnName.Caption = main.resourceManager.GetString("employee");
            treeListColumnNumber.Caption = main.resourceManager.GetString("employeenumber");
            #endregion

            gridColumnCode.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.CODE);
            gridColumnDate.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DATE);
            gridColumnDuration.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.DURATION);
            gridColumnHours.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.HOURS);
            gridColumnName.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.NAME);
            gridColumnNumber.Caption = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.NUMBER);
            layoutControlItem8.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.SAVE_DIRECTORY);
            simpleButtonGetFileMonthSchedules.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.SEARCH_SCHEDULE);
            simpleButtonCreateFile.Text = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.CREATE_FILE);
            radioGroup1.Properties.Items[0].Description = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.START_DATE_IN_SCHEDULE);
            radioGroup1.Properties.Items[1].Description = main.RegistryCache.LanguagesTypeString.GetString(LanguageTypeString.FINAL_DATE_IN_SCHEDULE);
        }

        #region Methodos

        /// <summary>
        /// Sets checkedValue on every descendant of parentNode, depth first, leaving parentNode
        /// itself unchanged; a department with a sub-department holding two employees gets all
        /// three nodes set.
        /// </summary>
        private void MarkChildNodes(TreeListNode parentNode, bool checkedValue)
        {
            // Iterate node's children
            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                childNode.Checked = checkedValue;
                // If child is has children then run this start over again
                if (childNode.HasChildren)
                {
                    MarkChildNodes(childNode, checkedValue);
                }
            }
        }

        /// <summary>
        /// Walks every node of the tree that parentNode belongs to, not only its descendants, and
        /// hands each one to FindChildren; parentNode serves only to reach its tree, and each
        /// node's own checked state decides what is collected.
        /// </summary>
        private void MarkAllChildNodes(TreeListNode parentNode, bool checkedValue)
        {
            // Iterate all nodes
            var iterator = parentNode.TreeList.NodesIterator;
            iterator.DoOperation(new Action<TreeListNode>(this.FindChildren));
        }

        /// <summary>
        /// Collects a checked node: an employee (Type 2) into _selectedEmployees, a department
        /// into _selectedDepartments.
        /// </summary>
        private void FindChildren(TreeListNode childNode)
        {
            // Unchecked nodes are skipped, so a checked department does not select its employees
            // here unless they are checked too.
            if (!childNode.Checked)
                return;
            string id = childNode.GetValue("ID").ToString();
            // Any Type other than 2 is treated as a department.
            ArrayList selected = Convert.ToInt32(childNode.GetValue("Type")) == 2 ? _selectedEmployees : _selectedDepartments;
            // Contains keeps each id once per pass.
            if (!selected.Contains(id))
                selected.Add(id);
        }

        void popupControlContainerTest1_CloseUpGestao(object sender, ClosedEventArgs e)
        {
            // The lists are rebuilt before the caption is chosen, so the caption reflects the
            // nodes checked when the popup closed: exactly one checked department gives
            // "Departamento", and any other count, none included, gives "Funcionário".
            RefreshSelection();
            popupContainerEdit2.Text = _selectedDepartments.Count == 1 ? "Departamento" : "Funcionário";
            _isAction = false;
        }

        private void SetTreeViewImages(object sender, GetStateImageEventArgs e)
        {
            // Image index 0 marks an expanded node with children, 1 a collapsed one and 2 a leaf.
            TreeListNode node = e.Node;
            if (node.HasChildren)
                e.NodeImageIndex = node.Expanded ? 0 : 1;
            else
                e.NodeImageIndex = 2;
        }

        private void treeList1_MouseDownEvent(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The node focused at mouse down is opened if it has children.
            TreeListNode currentNode = treeList1.FocusedNode;
            ExpandCurrentNode(currentNode);
        }

        private void treeList1_KeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TreeListNode currentNode = treeList1.FocusedNode;
            if (currentNode == null)
                return;

            // Space toggles the check of the focused node and Right opens it; other keys are left
            // to the tree.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Space:
                    currentNode.Checked = !currentNode.Checked;
                    break;
                case System.Windows.Forms.Keys.Right:
                    ExpandCurrentNode(currentNode);
                    break;
            }
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        { }

        private void radioGroup1_EditValueChanged(object sender, EventArgs e)
        { }
        
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        { }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The path is taken only when the dialog ends with OK; a cancel keeps the previous
            // folder.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Reads the checked nodes of the tree again (the employees and the departments).
        /// </summary>
        private void RefreshSelection()
        {
            // New lists, not cleared ones, so ids unchecked since the last read are dropped.
            _selectedDepartments = new ArrayList();
            _selectedEmployees = new ArrayList();
            // An empty tree leaves both lists empty; otherwise the first root only gives access to
            // the tree, and every node is examined.
            if (treeList1.Nodes.Count > 0)
                MarkAllChildNodes(treeList1.Nodes[0], true);
        }

        /// <summary>
        /// The checked employees' extra hours and absences of the period (the end day included), as
        /// the portal's DynamicsNav page builds them: the RH number (else the number), the code,
        /// the quantity in hours (an absence over 0.2 h, its hours rounded up past 10 minutes).
        /// An absence is dated by its start or its end, as the radio group says.
        /// </summary>
        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            // The period runs from the start day at 00:00:00 to the stop day at 23:59:59, so the
            // stop day is included; end < start happens only when the stop day falls before the
            // start day.
            DateTime start = dateEditStart.DateTime.Date, end = dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1);
            if (end < start)
            {
                FormPrincipalBase2.ShowMessage(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            // Old rows are cleared and the selection reread before the loop, so employees
            // unchecked since an earlier search do not reappear.
            _finalresult.Rows.Clear();
            RefreshSelection();
            Logic logic = Parametro.appLogic.Logic;
            foreach (string idEmployee in _selectedEmployees)
            {
                // Extra hours and absences sit in separate try blocks: a failure in one is logged
                // and the other still runs, and one employee's failure does not stop the rest.
                try
                {
                    DataTable extraHours = logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, start, end, "");
                    // 0 means no threshold. The employee's parameter named minExtraHoursToExport
                    // replaces it, and the last such row wins. A value that is not an integer
                    // throws here, before any extra-hours row is added, so that employee gets no
                    // extra hours but still gets absences.
                    int minExtraHoursToExport = 0;
                    DataTable parameters = logic.DbMethods.GetEmployeesParameters(idEmployee);
                    if (parameters != null)
                        foreach (DataRow parameter in parameters.Rows)
                            if (parameter["name"].ToString() == "minExtraHoursToExport")
                                minExtraHoursToExport = Convert.ToInt32(parameter["value"]);
                    if (extraHours != null)
                        foreach (DataRow row in extraHours.Rows)
                        {
                            string quantity = row["quantity"].ToString();
                            // With a threshold, it is subtracted from each quantity, and rows at
                            // or under it are dropped: quantity 3.5 with threshold 2 gives "1.50",
                            // while 2 or 1.5 is skipped; without one, the quantity text is kept as
                            // read.
                            if (minExtraHoursToExport > 0)
                            {
                                double value = time.track.utils.Shared.SharedUtils.GetDouble(row["quantity"], 0);
                                if (minExtraHoursToExport > value || value - minExtraHoursToExport <= 0)
                                    continue;
                                quantity = string.Format("{0:0.00}", value - minExtraHoursToExport);
                            }
                            // The date is stored as yyyy-MM-dd text, which the file writer parses
                            // back.
                            _finalresult.Rows.Add(Number(row), row["emplName"], Convert.ToDateTime(row["date"]).ToString("yyyy-MM-dd"), row["code"], quantity, "H");
                        }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Dynamics", ex);
                }
                try
                {
                    DataTable absences = logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, start, end, true);
                    if (absences != null)
                        foreach (DataRow row in absences.Rows)
                        {
                            // Rows carry whole hours and minutes; seconds are taken as 0.
                            TimeSpan duration = new TimeSpan(Convert.ToInt32(row["hours"]), Convert.ToInt32(row["minutes"]), 0);
                            // 0.2 h is 12 minutes, so absences of 12 minutes or less are dropped.
                            if (duration.TotalHours <= 0.2)
                                continue;
                            // More than 10 minutes adds an hour, and only the whole-hour part is
                            // written: 2 h 15 min gives "3", 2 h 10 min gives "2", and 0 h 13 min
                            // gives "1".
                            if (duration.Minutes > 10)
                                duration = duration.Add(new TimeSpan(1, 0, 0));
                            // Radio value 1 dates the absence by its end date; any other value
                            // dates it by its start.
                            DateTime date = Convert.ToDateTime(row[Convert.ToInt32(radioGroup1.EditValue) == 1 ? "endDate" : "startDate"]);
                            _finalresult.Rows.Add(Number(row), row["emplName"], date.ToString("yyyy-MM-dd"), row["codeReason"], duration.Hours.ToString(), "H");
                        }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Dynamics", ex);
                }
            }
            // The grid is rebound to the same table and redrawn even when no row was added.
            gridControl1.DataSource = _finalresult;
            gridControl1.RefreshDataSource();
        }

        private static string Number(DataRow row)
        {
            // Trim makes a blank or whitespace-only RH number fall back to the plain number, which
            // is returned untrimmed.
            string number = row["rhEmployeeNumber"].ToString().Trim();
            return number == string.Empty ? row["number"].ToString() : number;
        }

        /// <summary>
        /// Writes Dynamicsyyyy_MM_dd_HH_mm.txt in the chosen folder, a line per row: the number
        /// (5 digits), the code, the date ddMMyyyy, the quantity (no ".00", a point for decimals)
        /// and H, separated by semicolons.
        /// </summary>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            // Nothing is written without rows from a search and a folder; each check shows its
            // message and stops.
            if (_finalresult.Rows.Count == 0)
            {
                FormPrincipalBase2.ShowMessage(time.track.logic.Resources.Localization.Resx.TheTableHasNoData);
                return;
            }
            if (textEditFilePath.Text == string.Empty)
            {
                FormPrincipalBase2.ShowMessage(time.track.logic.Resources.Localization.Resx.Path + ": " + time.track.logic.Resources.Localization.Resx.RequiredField);
                return;
            }
            try
            {
                // The name carries the time to the minute, so two files made in the same minute
                // share a name, and File.CreateText overwrites the earlier one.
                using (System.IO.StreamWriter file = System.IO.File.CreateText(System.IO.Path.Combine(textEditFilePath.Text, "Dynamics" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt")))
                {
                    foreach (DataRow row in _finalresult.Rows)
                    {
                        // If FormatQuantity returns "3,00", the line gets "3", and "1,50" becomes
                        // "1.50"; ",00" is dropped before the comma turns into a point.
                        string quantity = Utils.FormatQuantity(row["duration"].ToString()).Replace(",00", "");
                        // The number is left-padded with zeros to five characters ("42" becomes
                        // "00042", longer numbers stay as they are), and the date is reparsed from
                        // its yyyy-MM-dd text and written as ddMMyyyy.
                        file.WriteLine(row["employee no"].ToString().PadLeft(5, '0') + ";" + row["workCode"] + ";" + Convert.ToDateTime(row["registration date"]).ToString("ddMMyyyy") + ";" + quantity.Replace(",", ".") + ";" + row["Duração em Horas"]);
                    }
                }
                // The success message shows only after the using block has closed the writer; any
                // failure, including a folder that does not exist, is logged and reported instead.
                FormPrincipalBase2.ShowMessage(time.track.logic.Resources.Localization.Resx.FileCreatedSuccess);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Integration_Dynamics", ex);
                FormPrincipalBase2.ShowMessage(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile);
            }
        }

        /// <summary>
        /// Strips apostrophes, so "a'b" becomes "ab".
        /// </summary>
        private string CorrectName(string name)
        {
            name = name.Replace("'", "");
            return name;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (components != null)
            {
                components.Dispose();
                components = null;
            }
            // Runs after the owned components are disposed and before the base class; the call is
            // skipped when no ImportExport screen was set.
            form?.ClearControl(0);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the node to show its children.
        /// </summary>
        private void ExpandCurrentNode(TreeListNode currentNode)
        {
            if (currentNode != null && currentNode.HasChildren)
                currentNode.Expanded = true;
        }
    }
}
