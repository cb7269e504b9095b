/*
 * Builds a table of clocking movements for the employees checked in a department tree over a date
 * range, shows it in a grid, and hands it to Drarilin to write as a text file in a chosen folder.
 * Tree clicks and the Space key push a node's check state down to its descendants and then rebuild
 * the employee selection through RefreshSelection. The Get button reads that selection again,
 * looks up each employee's first RFID card, optionally byte-reverses it, and adds one row per
 * movement. _finalresult is shared by the grid, the count in the group title and the export. The
 * create button refuses to export while the folder or the table is empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using DevExpress.XtraEditors;
using time.track.logic.Resources.Localization;


namespace time.track
{
    /// <summary>
    /// Panel for choosing departments or employees from a tree, a date range that starts as the
    /// current calendar month, and a folder for the exported schedule file. It is hidden from the
    /// designer toolbox because it has no parameterless constructor for the designer to call.
    /// </summary>
    [ToolboxItem(false)]
    public class Integration_Drarilin : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// IDs of checked top-level nodes, as stored in the tree; null until the first
        /// RefreshSelection, then replaced on each call.
        /// </summary>
        private ArrayList _selectedDepartments;
        /// <summary>
        /// Employee IDs as strings, in depth-first tree order with no repeats; null until the first
        /// RefreshSelection, then replaced on each call.
        /// </summary>
        private ArrayList _selectedEmployees;
        /// <summary>
        /// Readonly fixes only the reference; the table's rows and columns can still change.
        /// </summary>
        private readonly DataTable _finalresult = new DataTable();
        private bool _isAction;
        /// <summary>
        /// Built by the field initializer, before either constructor body runs, so
        /// Parametro.appLogic.Logic must already be set when this control is created.
        /// </summary>
        private readonly Drarilin drarilin = new Drarilin(Parametro.appLogic.Logic);
        private readonly FormMain main;
        /// <summary>
        /// The import/export screen that lists this one; told through ClearControl(0) when this
        /// control is disposed.
        /// </summary>
        private ImportExport form;

        /// <summary>
        /// Owns imageCollection1, which is created with this container, so Dispose releases it.
        /// </summary>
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntryExit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCard;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDevice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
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
        private DevExpress.XtraEditors.CheckEdit checkEditConvertCard;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        public Integration_Drarilin(FormMain main)
        {
            // Controls must exist before Localize walks them and before the date editors and tree
            // below are touched.
            InitializeComponent();
            // Any caption set both by Localize and by InitializeLanguageResource ends up with the
            // InitializeLanguageResource value, since that runs second.
            main.Localize(this);
            InitializeLanguageResource();

            // The start editor's EditValueChanged handler fires here and may lift the stop date up
            // to the start; the next line sets the stop date anyway.
            this.dateEditStart.DateTime = General.FirstDayOfCurrentMonth();
            this.dateEditStop.DateTime = General.LastDayOfCurrentMonth();
            // Assigned before the schedule handler runs. That handler is called directly with null
            // sender and args, so it must not read either.
            this.main = main;

            // imports schedules from a file by importing the file to external software
            simpleButtonGetFileMonthSchedules_Click(null, null);

            // The rows built above used no conversion. Ticking this later only changes the cards
            // on the next Get click.
            this.checkEditConvertCard.Checked = false;

            _isAction = true;

            //UI - TreeList
            treeList1.DataSource = Common.DataTableDepartments;
            // Expanding everything and then collapsing only the root leaves every branch open
            // underneath, so opening the root shows the full tree at once. Node 0 must exist; an
            // empty department table leaves nothing to index.
            treeList1.ExpandAll();
            treeList1.Nodes[0].Expanded = false;

            // Overwrites the first column of the root node with the pattern group value, and the
            // popup text below shows the matching pattern name.
            treeList1.Nodes[0].SetValue(0, CommonGlobalVariables.GlobalVariable_PatternDepartmentGroup);
            popupContainerEdit2.Text = CommonGlobalVariables.GlobalVariable_PatternDepartmentName;

            // Every node in the number column shows image 0 of imageCollection1.
            treeListColumnNumber.Images = imageCollection1;
            treeListColumnNumber.ImageIndex = 0;
            // Focus starts on the root node.
            treeList1.SetFocusedNode(treeList1.Nodes[0]);
        }

        /// <summary>
        /// Does not call InitializeComponent, so every control field stays null and main is unset;
        /// only the field initializers run, including the Drarilin construction.
        /// </summary>
        public Integration_Drarilin(string temp)
        {
        }

        /// <summary>
        /// Without this call form stays null and Dispose skips ClearControl.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        /// <summary>
        /// The entryExit and time columns keep the captions InitializeComponent gave them through
        /// GeneralUtils; only the device, card and date captions are set here.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControlMain.Text = FormMain.resources.GetString("export");
            layoutControlItem7.Text = FormMain.resources.GetString("departments");
            layoutControlItem8.Text = FormMain.resources.GetString("From");
            layoutControlItem9.Text = FormMain.resources.GetString("To");
            layoutControlItem5.Text = FormMain.resources.GetString("FilePath");
            simpleButtonGetFileMonthSchedules.Text = FormMain.resources.GetString("GetFile");
            simpleButtonCreateFile.Text = FormMain.resources.GetString("Process");
            simpleButton1.ToolTip = FormMain.resources.GetString("chooseFile");
            gridColumnDevice.Caption = FormMain.resources.GetString("Device");
            gridColumnCard.Caption = FormMain.resources.GetString("Card");
            gridColumnDate.Caption = FormMain.resources.GetString("date");
        }

        /// <summary>
        /// Shows the number of rows to export in the title of the grid's group.
        /// </summary>
        private void RefreshFormCount()
        {
            // With 37 rows the title is the "export" resource text followed by " (37)". It is
            // refreshed only by the Get handler, so it shows the last built table, not the current
            // tree checks.
            layoutControlGroup2.Text = FormMain.resources.GetString("export") + " (" + _finalresult.Rows.Count + ")";
        }

        /// <summary>
        /// Binds the tree again to the departments and their employees.
        /// </summary>
        private void InitializeTreeList()
        {
            // Unlike the constructor, this leaves every node expanded, the root included, and does
            // not reset the root value, the popup text or the focus.
            treeList1.DataSource = Common.DataTableDepartments;
            treeList1.ExpandAll();
        }

        /// <summary>
        /// Collects the checked employees (Type 2) under a node, the node included.
        /// </summary>
        private void SetEmployeeDepartments(TreeListNode c)
        {
            // Every node needs a Type value convertible to int; Convert.ToInt32 throws on DBNull.
            // Checked nodes of any other type are not collected, and the Contains test on the
            // string ID keeps an employee reached twice to one entry.
            if (c.Checked && Convert.ToInt32(c.GetValue("Type")) == 2 && !_selectedEmployees.Contains(c.GetValue("ID").ToString()))
                _selectedEmployees.Add(c.GetValue("ID").ToString());
            // Descent happens whether or not this node is checked, so a checked employee under an
            // unchecked department is still collected.
            SetEmployeeDepartmentRecursive(c);
        }

        /// <summary>
        /// Checking or unchecking a node does the same to everything under it.
        /// </summary>
        private void CheckChildNodes(TreeListNode node, bool check)
        {
            // Alternates with CheckStateForNodeChildren down to the leaves; the node passed in is
            // left as it is. Checking a department with employees e1 and e2 sets both of them to
            // checked.
            foreach (TreeListNode c in node.Nodes)
                CheckStateForNodeChildren(c, check);
        }

        private void CheckStateForNodeChildren(TreeListNode c, bool e)
        {
            c.Checked = e;
            CheckChildNodes(c, e);
        }

        /// <summary>
        /// Together with SetEmployeeDepartments this makes a pre-order walk, and that order becomes
        /// the row order of the exported table.
        /// </summary>
        private void SetEmployeeDepartmentRecursive(TreeListNode c)
        {
            foreach (TreeListNode child in c.Nodes)
                SetEmployeeDepartments(child);
        }

        private void UpdateSelectionText(string text)
        {
            popupContainerEdit2.Text = text;
        }

        /// <summary>
        /// Brings the popup text up to date with the final check states; the grid is rebuilt only
        /// when Get is clicked.
        /// </summary>
        private void popupContainerControl1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            RefreshSelection();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Only a folder is chosen here; ExportFile builds the file name. Cancel keeps the
            // previous path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Reads the checked employees of the tree into _selectedEmployees and names them in the
        /// popup's text.
        /// </summary>
        private void RefreshSelection()
        {
            // Fresh lists on each call, so employees unchecked since the last call drop out.
            _selectedEmployees = new ArrayList();
            _selectedDepartments = new ArrayList();
            foreach (TreeListNode node in treeList1.Nodes)
                SetEmployeeDepartments(node);
            // Only top-level nodes are tested here; checked departments deeper in the tree are not
            // added.
            foreach (TreeListNode node in treeList1.Nodes)
                if (node.Checked) _selectedDepartments.Add(node.GetValue("ID"));
            // With 3 employees the text is "3 " followed by the "Employees" resource; with none it
            // falls back to the pattern name the constructor also shows.
            UpdateSelectionText(_selectedEmployees.Count == 0 ? CommonGlobalVariables.GlobalVariable_PatternDepartmentName : _selectedEmployees.Count + " " + FormMain.resources.GetString("Employees"));
        }

        //ASSETS
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Employee rows (Type 2) get state image index 1; every other row gets index 0.
            e.NodeImageIndex = Convert.ToInt32(e.Node.GetValue("Type")) == 2 ? 1 : 0;
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null when the click misses every row. The handler does not test
            // where on the row the click landed, so any click on a row pushes that row's current
            // state down to its children.
            TreeListNode node = treeList1.GetNodeAt(e.X, e.Y);
            if (node == null) return;
            CheckChildNodes(node, node.Checked);
            RefreshSelection();
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Space with a focused node goes on; other keys leave checks and selection
            // untouched.
            if (e.KeyCode != Keys.Space || treeList1.FocusedNode == null) return;
            CheckChildNodes(treeList1.FocusedNode, treeList1.FocusedNode.Checked);
            RefreshSelection();
        }

        // BUTTONS

        /// <summary>
        /// Needs a folder and rows to export, as the portal's Drarilin page.
        /// </summary>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            // Only an exactly empty path is refused, so a path of spaces passes. The folder is
            // tested before the rows, so when both are missing only the folder message appears and
            // focus moves to the path box.
            if (textEditFilePath.Text == string.Empty)
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("notSelect") + " " + FormMain.resources.GetString("file"));
                textEditFilePath.Focus();
                return;
            }
            // The table is empty before any Get click, or after a Get with no checked employees or
            // no movements in the range.
            if (_finalresult.Rows.Count == 0)
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("registerList") + " " + FormMain.resources.GetString("empty"));
                return;
            }
            ExportFile();
        }

        /// <summary>
        /// The end date never falls before the start.
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            // Only the start editor is handled. Moving the start to the 15th while the stop is on
            // the 10th sets the stop to the 15th; an earlier stop typed into the stop editor is
            // not corrected here.
            if (dateEditStop.DateTime < dateEditStart.DateTime)
                dateEditStop.DateTime = dateEditStart.DateTime;
        }

        /// <summary>
        /// The movements of the checked employees between the dates (the end day included), one
        /// row each as the portal's Drarilin page builds them: device code, card (converted when
        /// asked: its hex bytes reversed), entry/exit code, date yyMMdd and time HHmmss.
        /// </summary>
        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            // The columns are added once and reused by every later call. Columns added by name
            // alone hold strings.
            if (_finalresult.Columns.Count == 0)
                foreach (string column in new[] { "device", "card", "entryExit", "date", "time" })
                    _finalresult.Columns.Add(column);
            // Clearing first means an empty selection leaves an empty table rather than the
            // previous rows.
            _finalresult.Rows.Clear();
            // Reads the tree again so the rows match the current checks even if the popup was
            // never closed.
            RefreshSelection();
            DateTime start = dateEditStart.DateTime.Date;
            // A stop on the 31st gives 23:59:59 that day, and the start is midnight of its day;
            // both time parts typed into the editors are dropped.
            DateTime end = dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1);
            foreach (string idEmployee in _selectedEmployees)
            {
                string card = "";
                DataTable cards = Parametro.appLogic.Logic.DbMethods.GetEmployeeRfidCards(idEmployee, true);
                // Only the first card row is used, and a number of "-1" counts as no card. An
                // employee without a card gets "000000000000" after padding.
                if (cards != null && cards.Rows.Count > 0 && cards.Rows[0]["number"].ToString() != "-1")
                    card = cards.Rows[0]["number"].ToString();
                if (card != "" && checkEditConvertCard.Checked)
                {
                    // The card must be a decimal integer in long range; otherwise Convert.ToInt64
                    // throws and the handler stops.
                    string hex = Convert.ToInt64(card).ToString("x");
                    string reversed = "";
                    // Takes two hex digits at a time from the right, reversing the byte order.
                    // 305419896 is hex 12345678; the loop yields 78, 56, 34, 12, so reversed is
                    // 78563412 and the card becomes 2018915346.
                    while (hex.Length > 0)
                    {
                        // A single digit can remain only with an odd digit count. 2748 is hex abc:
                        // bc is taken, a becomes 0a, reversed is bc0a, and the result is 48138.
                        if (hex.Length == 1) hex = "0" + hex;
                        reversed += hex.Substring(hex.Length - 2);
                        hex = hex.Substring(0, hex.Length - 2);
                    }
                    card = long.Parse(reversed, System.Globalization.NumberStyles.HexNumber).ToString();
                }
                // Pads on the left only and never shortens, so 48138 becomes "000000048138" and a
                // card longer than 12 digits keeps its length.
                card = card.PadLeft(12, '0');

                // Queries the movements once per employee for the whole range.
                DataTable moviments = drarilin.getMoviments(idEmployee, start, end);
                foreach (DataRow row in moviments.Rows)
                {
                    DateTime date = Convert.ToDateTime(row["date"]);
                    // The date is written as two-digit year, month and day, and the time as
                    // 24-hour hours, minutes and seconds, each zero-padded.
                    _finalresult.Rows.Add(row["codeDevice"].ToString(), card, row["movimentTypeDrarilin"].ToString(), date.ToString("yyMMdd"), date.ToString("HHmmss"));
                }
            }
            gridControl1.DataSource = _finalresult;
            RefreshFormCount();
        }

        /// <summary>
        /// Writes Integration_Drarilin_ year _ month .txt in the chosen folder; on an error the
        /// partial file is removed and the error text shown.
        /// </summary>
        private void ExportFile()
        {
            try
            {
                // The name uses the current clock, not the chosen range, and the month is not
                // padded, so March gives "_3". Path.Combine joins the file name to the folder text
                // as typed.
                drarilin.generateFileDrarilin(System.IO.Path.Combine(textEditFilePath.Text, "Integration_Drarilin_" + DateTime.Now.Year + "_" + DateTime.Now.Month + ".txt"), _finalresult);
            }
            catch (Exception)
            {
                // The exception itself is discarded; the user sees only the fixed
                // ErrorCreatingFile text.
                FormPrincipalBase2.ShowMessage(Resx.ErrorCreatingFile);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, and does nothing while form is null.
            form?.ClearControl(0);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditFilePath = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonGetFileMonthSchedules = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonCreateFile = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnDevice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEntryExit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.repositoryItemSpinEditDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditConvertCard = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            this.groupControlMain.Name = "groupControlMain";
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = GeneralUtils.GetResourceByName("chooseFile");
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.textEditFilePath.Name = "textEditFilePath";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.simpleButtonGetFileMonthSchedules.Name = "simpleButtonGetFileMonthSchedules";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.simpleButtonCreateFile.Name = "simpleButtonCreateFile";
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.gridColumnDevice.Name = "gridColumnDevice";
            this.gridColumnCard.Name = "gridColumnCard";
            this.gridColumnEntryExit.Name = "gridColumnEntryExit";
            this.gridColumnDate.Name = "gridColumnDate";
            this.gridColumnTime.Name = "gridColumnTime";
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.dateEditStart.Name = "dateEditStart";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.dateEditStop.Name = "dateEditStop";
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.repositoryItemSpinEditDuration.Name = "repositoryItemSpinEditDuration";
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.treeList1.Name = "treeList1";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.checkEditConvertCard.Name = "checkEditConvertCard";
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnDevice.FieldName = "device";
            this.gridColumnDevice.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDevice);
            this.gridColumnCard.FieldName = "card";
            this.gridColumnCard.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnCard);
            this.gridColumnEntryExit.FieldName = "entryExit";
            this.gridColumnEntryExit.Caption = GeneralUtils.GetResourceByName("EntryExit");
            this.gridColumnEntryExit.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEntryExit);
            this.gridColumnDate.FieldName = "date";
            this.gridColumnDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDate);
            this.gridColumnTime.FieldName = "time";
            this.gridColumnTime.Caption = GeneralUtils.GetResourceByName("Time");
            this.gridColumnTime.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnTime);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemSpinEditDuration);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTextEdit1);
            this.treeListColumnId.FieldName = "ID";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnId.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnType.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.treeList1.KeyFieldName = "ID";
            this.treeList1.ParentFieldName = "ParentID";
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl1;
            this.checkEditConvertCard.Properties.Caption = "Convert cards";
            this.layoutControlMain.Controls.Add(this.popupContainerEdit2);
            this.layoutControlMain.Controls.Add(this.dateEditStart);
            this.layoutControlMain.Controls.Add(this.dateEditStop);
            this.layoutControlMain.Controls.Add(this.checkEditConvertCard);
            this.layoutControlMain.Controls.Add(this.simpleButtonGetFileMonthSchedules);
            this.layoutControlMain.Controls.Add(this.gridControl1);
            this.layoutControlMain.Controls.Add(this.textEditFilePath);
            this.layoutControlMain.Controls.Add(this.simpleButton1);
            this.layoutControlMain.Controls.Add(this.simpleButtonCreateFile);
            this.layoutControlItem7.Control = this.popupContainerEdit2;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControlItem8.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem9.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem9);
            this.layoutControlItem11.Control = this.checkEditConvertCard;
            this.layoutControlGroup1.AddItem(this.layoutControlItem11);
            this.layoutControlItem3.Control = this.simpleButtonGetFileMonthSchedules;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup2.AddItem(this.layoutControlItem1);
            this.layoutControlItem5.Control = this.textEditFilePath;
            this.layoutControlGroup2.AddItem(this.layoutControlItem5);
            this.layoutControlItem4.Control = this.simpleButton1;
            this.layoutControlGroup2.AddItem(this.layoutControlItem4);
            this.layoutControlItem6.Control = this.simpleButtonCreateFile;
            this.layoutControlGroup2.AddItem(this.layoutControlItem6);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButton1.Click += this.simpleButton1_Click;
            this.simpleButtonGetFileMonthSchedules.Click += this.simpleButtonGetFileMonthSchedules_Click;
            this.simpleButtonCreateFile.Click += this.simpleButtonCreateFile_Click;
            this.dateEditStart.EditValueChanged += this.dateEditStart_EditValueChanged;
            this.popupContainerEdit2.Closed += this.popupContainerControl1_Closed;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseUp += this.treeList1_MouseUp;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControlMain);
            this.Name = "Integration_Drarilin";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
