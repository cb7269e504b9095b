/*
 * Turns time-clock points of the chosen departments and dates into rows for a Calvafen output
 * file. The department tree is built at construction from Data.Integration_Calvafen queries, and a
 * click on a root node cascades its check state. Get File collects the Tags of checked nodes into
 * _selectedDepartments, shows the points found and rebuilds _finalresult. Each point gives the
 * employee number, the day, the minute of the day, a quantity of 1 and the task number. The create
 * handler checks the path and the rows, reloads, and passes _finalresult with the database
 * settings and the output folder to CreateCalvafenFileOutput, while the _isAction flag set around
 * these steps decides whether Create File is enabled.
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

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class Integration_Calvafen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Tags of the nodes collected so far. It stays null until Get File, which clears it before
        /// each load.
        /// </summary>
        private ArrayList _selectedDepartments;
        private ArrayList _selectedEmployees;
        /// <summary>
        /// Built once with five columns and cleared on each load; these are the rows handed to
        /// CreateCalvafenFileOutput.
        /// </summary>
        private readonly DataTable _finalresult;
        /// <summary>
        /// True only while a button handler runs. When LoadGrid finishes with it still true, Create
        /// File is disabled.
        /// </summary>
        private bool _isAction;
        /// <summary>
        /// The import/export screen that lists this one; told through ClearControl(0) when this
        /// control is disposed.
        /// </summary>
        private ImportExport form;
        private readonly FormMain main;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public Integration_Calvafen(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;
            // The columns are added without a type, so every value put in them is stored as text.
            _finalresult = new DataTable();
            _finalresult.Columns.Add("EmployeeNumber");
            _finalresult.Columns.Add("Date");
            _finalresult.Columns.Add("TimeID");
            _finalresult.Columns.Add("Quantity");
            _finalresult.Columns.Add("TaskNumber");
            LoadEmployees();
        }

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        public void InitializeLanguageResource()
        {
            groupControlMain.Text = FormMain.resources.GetString("export");
            layoutControlItem7.Text = FormMain.resources.GetString("departments");
            popupContainerEdit2.Text = FormMain.resources.GetString("Select") + " " + FormMain.resources.GetString("departments");
            layoutControlItem8.Text = FormMain.resources.GetString("From");
            layoutControlItem9.Text = FormMain.resources.GetString("To");
            layoutControlItem5.Text = FormMain.resources.GetString("FilePath");
            layoutControlItem3.Text = FormMain.resources.GetString("Process");
            simpleButtonGetFileMonthSchedules.Text = FormMain.resources.GetString("GetFile");
            simpleButtonCreateFile.Text = FormMain.resources.GetString("Process");
            simpleButton1.ToolTip = FormMain.resources.GetString("chooseFile");
            gridColumnNumber.Caption = FormMain.resources.GetString("Number");
            gridColumnTime.Caption = FormMain.resources.GetString("Work");
            gridColumnDate.Caption = FormMain.resources.GetString("date");
            gridColumnTaskNumber.Caption = FormMain.resources.GetString("Task");
            gridColumnTaskName.Caption = FormMain.resources.GetString("Description");
        }

        private void LoadEmployees()
        {
            treeList1.Nodes.Clear();
            // Each group row becomes a root, with 1 where member rows put their Type. Its members
            // are looked up by ParentCode.
            var cmdGroup = Data.Integration_Calvafen.PopUpWorkPlaceGroup(FormMain.UserCode);
            var sqlGroup = new SqlDataAdapter(cmdGroup);
            var dtGroup = new DataTable();
            sqlGroup.Fill(dtGroup);

            if (dtGroup.Rows.Count == 0)
                return;

            for (var i = 0; i != dtGroup.Rows.Count; ++i)
            {
                var node = treeList1.AppendNode(new object[] { dtGroup.Rows[i]["Code"].ToString(), 1, dtGroup.Rows[i]["Description"].ToString() }, null);
                LoadEmployeeItems(node, dtGroup.Rows[i]["ParentCode"].ToString());
            }

            // Collapsed so that only the groups show at first.
            treeList1.CollapseAll();
        }
        
        /// <summary>
        /// Adds the rows under parentCode as children of parent and tags each with its Code. Type 2
        /// rows are labelled by Number and recursed into with their EmployeeCode, and the recursion
        /// ends only where a query returns no rows.
        /// </summary>
        private void LoadEmployeeItems(TreeListNode parent, string parentCode)
        {
            var cmdGroup = Data.Integration_Calvafen.PopUpWorkPlaceGroupItems(parentCode, FormMain.UserCode);
            var sqlGroup = new SqlDataAdapter(cmdGroup);
            var dtGroup = new DataTable();
            sqlGroup.Fill(dtGroup);

            if (dtGroup.Rows.Count == 0)
                return;

            for (var i = 0; i < dtGroup.Rows.Count; i++)
            {
                if (Convert.ToInt32(dtGroup.Rows[i]["Type"]) == 2)
                {
                    var node = treeList1.AppendNode(new object[] { dtGroup.Rows[i]["Number"].ToString(), Convert.ToInt32(dtGroup.Rows[i]["Type"]), dtGroup.Rows[i]["Name"].ToString() }, parent);
                    node.Tag = dtGroup.Rows[i]["Code"];
                    LoadEmployeeItems(node, dtGroup.Rows[i]["EmployeeCode"].ToString());
                    continue;
                }
                // Convert.ToString gives "" for DBNull, so rows with a null or empty Name are
                // skipped. The others show "Number - Name", for example "17 - N".
                var enit = Convert.ToString(dtGroup.Rows[i]["Name"]);
                if (enit == "")
                    continue;

                enit = dtGroup.Rows[i]["Number"] + " - " + enit;

                var enode = treeList1.AppendNode(new object[] { enit, Convert.ToInt32(dtGroup.Rows[i]["Type"]), dtGroup.Rows[i]["Name"].ToString() }, parent);
                enode.Tag = dtGroup.Rows[i]["Code"];
                
            }
        }
        
        private void SelectAllNode(TreeListNode e)
        {
            var res = false;

            foreach (TreeListNode c in e.Nodes)
            {
                foreach (var s in _selectedEmployees)
                {
                    if (s.ToString() != c["Id"].ToString()) 
                        continue;

                    res = true;
                    break;
                }

                c.CheckState = res ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;

                SelectAllNode(c);
            }
        }
        
        /// <summary>
        /// Gives every descendant the same state, depth first.
        /// </summary>
        private void CheckUncheckNodeChildren(TreeListNode parentNode, bool isChecked)
        {
            if (parentNode.HasChildren == false)
                return;

            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                childNode.CheckState = isChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                
                CheckUncheckNodeChildren(childNode, isChecked);
            }
        }

        /// <summary>
        /// Walks up to the top. Checking checks each ancestor; unchecking leaves an ancestor
        /// checked only while one of its direct children is still Checked.
        /// </summary>
        private void CheckUncheckNodeParent(TreeListNode parentNode, bool isChecked)
        {
            if (parentNode == null)
                return;

            if (isChecked == true)
                parentNode.CheckState = System.Windows.Forms.CheckState.Checked;
            else if (parentNode.Nodes.Count == 0)
            {
                parentNode.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else
            {
                var isAnyChildChecked = false;

                for (var i = 0; i != parentNode.Nodes.Count; ++i)
                {
                    if (parentNode.Nodes[i].CheckState != System.Windows.Forms.CheckState.Checked)
                        continue;

                    isAnyChildChecked = true;

                    break;
                }

                parentNode.CheckState = isAnyChildChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }

            CheckUncheckNodeParent(parentNode.ParentNode, isChecked);
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Type 1 nodes show image 0 and Type 2 nodes image 1.
            if (e.Node.GetValue("Type").ToString() == "1")
                e.NodeImageIndex = 0;
            if (e.Node.GetValue("Type").ToString() == "2")
                e.NodeImageIndex = 1;
        }

        /// <summary>
        /// Only the roots (Type 1) react. Children and
        /// ancestors get the inverse of the current state, the state the click gives. Unlike the operations
        /// export, a click does not reload the grid; points load only through Get File.
        /// </summary>
        private void treeList1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var node = treeList1.GetNodeAt(e.X, e.Y);
            if (node == null) return;
            if (Convert.ToInt32(node.GetValue("Type").ToString()) != 1) return;
            CheckUncheckNodeChildren(node, node.CheckState != System.Windows.Forms.CheckState.Checked);
            CheckUncheckNodeParent(node.ParentNode, node.CheckState != System.Windows.Forms.CheckState.Checked);
        }

        /// <summary>
        /// Adds the Tag of each checked, tagged node to _selectedDepartments and unchecks that
        /// node. A tagged node is not descended into; only checked nodes without a Tag, such as the
        /// roots, are.
        /// </summary>
        private void LoadEmployeeCode(TreeListNodes node)
        {
            if (node == null)
                return;

            for (var j = 0; j != node.Count; ++j)
            {
                if (node[j].CheckState != System.Windows.Forms.CheckState.Checked)
                    continue;

                if (node[j].Tag != null)
                {
                    _selectedDepartments.Add(node[j].Tag);
                    SetIsChecked(node[j], false);
                    continue;
                }

                if (node[j].Nodes.Count > 0)
                    LoadEmployeeCode(node[j].Nodes);
            }
        }

        private void SetIsChecked(TreeListNode node, bool isChecked)
        {
            node.CheckState = isChecked == false ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Checked;
        }

        private void treeList1_PreviewKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Cancels the popup when the default tooltip controller's active item belongs to
        /// popupContainerEdit2. With no such item, Cancel is left unchanged.
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(DevExpress.Utils.ToolTipController.DefaultController.ActiveObject is 
                DevExpress.Utils.ToolTipControlInfo toolTipControlInfo)) 
                return;

            e.Cancel = toolTipControlInfo.Object == popupContainerEdit2;
        }

        /// <summary>
        /// Asks for the output folder. A cancelled dialog enables Create File and empties the path
        /// box; a chosen folder only fills the box.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            _isAction = true;
            var excelFileName = GetFolderPath();
            if (string.IsNullOrEmpty(excelFileName))
                simpleButtonCreateFile.Enabled = _isAction;
            _isAction = false;
            textEditFilePath.Text = excelFileName;
        }

        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            // Created on first use and cleared below, so each Get File queries only the nodes
            // checked at that moment.
            if (_selectedDepartments == null) 
                _selectedDepartments = new ArrayList();
            _isAction = true;
            _selectedDepartments.Clear();
            LoadGrid();
            if (_finalresult.Rows.Count == 0) 
                simpleButtonCreateFile.Enabled = _isAction;
            _isAction = false;
            // _isAction is false by now, so Create File ends enabled whatever LoadGrid found.
            simpleButtonCreateFile.Enabled = !_isAction;
        }
        
        /// <summary>
        /// Loads points for the selected departments between the two dates, with the time of day
        /// dropped. An empty result empties the grid and _finalresult, and _isAction then decides
        /// Create File.
        /// </summary>
        private void LoadGrid()
        {
            LoadEmployeeCode(treeList1.Nodes);

           var result = Data.Integration_Calvafen.GetPoints(dateEditStart.DateTime.Date, dateEditStop.DateTime.Date, _selectedDepartments);
            // The grid shows the query's rows as they come; the converted rows go only to
            // _finalresult.
            gridControl1.DataSource = result;
            _finalresult.Rows.Clear();
            if (result != null && result.Rows.Count > 0)
            {
                DateTime pointDate;
                string time;
                DateTime pointTime;
                string date;

                gridControl1.Refresh();


                foreach(DataRow row in result.Rows)
                {
                    DataRow linhaNova = _finalresult.NewRow();
                    linhaNova["EmployeeNumber"] = row["Number"];
                    // A DataRow value is never null, so the first test always holds. DBNull gives
                    // empty text, which TryParse rejects, so such points get no row, like any
                    // point with an unreadable date.
                    if (row["Date"] != null && DateTime.TryParse(row["Date"].ToString(), out pointDate)) {
                        // date keeps only the day of the point, written as yyyy/MM/dd.
                        date = new DateTime(pointDate.Year, pointDate.Month, pointDate.Day, 0, 0, 0).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                        time = new DateTime(pointDate.Year, pointDate.Month, pointDate.Day, pointDate.Hour, pointDate.Minute, pointDate.Second).ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                        // The '/' in these formats is the culture's date separator, en-GB's '/'
                        // for ToString and ParseExact alike, whatever the current culture.
                        pointTime = DateTime.ParseExact(time, "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.GetCultureInfo("en-GB"));

                        linhaNova["Date"] = date;
                        // TimeID is the point's minutes past midnight. 08:30:45 gives 510.75,
                        // which Convert.ToInt32 rounds to 511. A value exactly half-way rounds to
                        // even, so 08:30:30 gives 510.
                        linhaNova["TimeID"] = Convert.ToInt32(pointTime.Subtract(DateTime.ParseExact(date, "yyyy/MM/dd", System.Globalization.CultureInfo.GetCultureInfo("en-GB"))).TotalMinutes);;
                            // This test always holds as well, so DBNull task numbers are copied
                            // too.
                            if (row["TaskNumber"] != null)
                                linhaNova["TaskNumber"] = row["TaskNumber"];
                        // Each point counts once.
                        linhaNova["Quantity"] = 1;

                        _finalresult.Rows.Add(linhaNova);
                    }
                }

                _isAction = false;
            }

            // Disabled only when this load found no points while a handler had _isAction set.
            simpleButtonCreateFile.Enabled = !_isAction;
        }

        /// <summary>
        /// Needs an output folder and either converted rows or grid rows. It then reloads, and
        /// CreateCalvafenFileOutput gets the date range, _finalresult, the connection settings, the
        /// user code, the folder, the resources and the log folder.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (textEditFilePath.Text == string.Empty)
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("notSelect") + " " + FormMain.resources.GetString("file"));
                textEditFilePath.Focus();
                return;
            }
            if (_finalresult.Rows.Count == 0 && gridView1.RowCount == 0)
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("registerList") + " " + FormMain.resources.GetString("empty"));
                return;
            }

            // _selectedDepartments is not cleared here, and Get File unchecked the nodes it
            // collected. This reload therefore queries the departments from the last Get File plus
            // any ticked since.
            LoadGrid();

            Data.Integration_Calvafen.CreateCalvafenFileOutput(dateEditStart.DateTime.Date, dateEditStop.DateTime.Date, _finalresult, FormMain.Server, FormMain.Database, FormMain.DBUser, FormMain.DBPassword, FormMain.UserCode, textEditFilePath.Text, FormMain.resources, FormMain.defaultLogsPath);
        }

        /// <summary>
        /// Only warns, with the editor's text in the message, because Cancel is never set. The
        /// dates are compared without their time.
        /// </summary>
        private void dateEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!DateTime.TryParse(dateEditStart.Text, out var dateTime)) {
                FormPrincipalBase2.ShowMessage("Invalid date: " + dateEditStart.Text);
                return;
            }
            var startdate = dateTime.Date;
            if (!DateTime.TryParse(dateEditStop.Text, out dateTime)) {
                FormPrincipalBase2.ShowMessage("Invalid date: " + dateEditStop.Text);
                return;
            }
            var enddate = dateTime.Date;
            if (startdate.CompareTo(enddate) == 1) {
                FormPrincipalBase2.ShowMessage(
                    FormMain.resources.GetString("dateMinorStart"));
            }
        }
        
        /// <summary>
        /// Returns the chosen folder, or an empty string when cancelled.
        /// </summary>
        private string GetFolderPath() {
            return folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK ? folderBrowserDialog1.SelectedPath : string.Empty;
        }

        /// <summary>
        /// The import/export screen is told on every Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            form?.ClearControl(0);

            base.Dispose(disposing);
        }
    }
}
