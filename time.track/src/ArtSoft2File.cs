/*
 * Builds the second Artsoft payroll export screen on top of ArtSoftFile.GetRows. The user checks
 * employees in a department tree shown in a popup, then picks a period and an export type. Consult
 * turns each GetRows result into a fourteen-column row of strings in _finalresult, which the grid
 * shows. Create file writes that same table to a timestamped text file in the folder picked
 * through the folder dialog, one comma-separated line per row in column order. The tree handlers
 * keep _selectedEmployees current, and Consult rebuilds it again before querying. The export reads
 * only _finalresult and the current export type, so changing the type after a consult changes the
 * file name but not the rows written.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.framework;
using DevExpress.XtraSplashScreen;
using time.track.logic;
using DevExpress.Skins;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The second Artsoft export: the same rows as ArtSoftFile (the checked employees' extra hours
    /// and absences over a period), each with its end time, its quantity in decimal hours and as
    /// hh:mm, its event's id and description and its category (extra hours or absence).
    /// </summary>
    [ToolboxItem(false)]
    public class ArtSoft2File : XtraUserControl
    {
        /// <summary>
        /// IDs of the checked top-level nodes only; RefreshSelection rebuilds this list together
        /// with _selectedEmployees.
        /// </summary>
        private ArrayList _selectedDepartments;
        /// <summary>
        /// Employee IDs as strings, each at most once. Null until RefreshSelection first runs; the
        /// tree handlers and Consult both call it before reading the list.
        /// </summary>
        private ArrayList _selectedEmployees;
        /// <summary>
        /// Rows of the last consult, with every column typed string so values are written exactly
        /// as formatted. The table is created once, and each consult clears it rather than
        /// replacing it.
        /// </summary>
        private readonly DataTable _finalresult;
        /// <summary>
        /// False while the constructor sets the default dates, so dateEditStart_EditValueChanged
        /// leaves dateEditStop alone until construction has finished.
        /// </summary>
        private bool _isAction;

        private readonly FormMain main;
        /// <summary>
        /// The import/export screen that lists this one; told through ClearControl(0) when this
        /// control is disposed.
        /// </summary>
        private ImportExport form;

        private IContainer components = null;

        private GroupControl groupControlMain;

        private LayoutControl layoutControlMain;

        private LayoutControlGroup layoutControlGroup1;

        private LayoutControlGroup layoutControlGroup2;

        private LayoutControlItem layoutControlItem1;

        private SimpleButton simpleButton1;

        private LayoutControlItem layoutControlItem4;

        private TextEdit textEditFilePath;

        private LayoutControlItem layoutControlItem5;

        private SimpleButton simpleButtonGetFileMonthSchedules;

        private LayoutControlItem layoutControlItem3;

        private SimpleButton simpleButtonCreateFile;

        private LayoutControlItem layoutControlItem6;

        private GridControl gridControl1;

        private GridView gridView1;

        private LayoutControlItem layoutControlItem7;

        private PopupContainerEdit popupContainerEdit2;

        private PopupContainerControl popupContainerControl1;

        private LayoutControlItem layoutControlItem8;

        private TreeList treeList1;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;

        private DevExpress.Utils.ImageCollection imageCollection1;

        private DateEdit dateEditStart;

        private LayoutControlItem layoutControlItem2;

        private DateEdit dateEditStop;

        private LayoutControlItem layoutControlItem9;

        private FolderBrowserDialog folderBrowserDialog1;

        private EmptySpaceItem emptySpaceItem2;

        private DevExpress.XtraEditors.RadioGroup radioGroup1;

        private LayoutControlItem layoutControlItem10;

        private RepositoryItemSpinEdit repositoryItemSpinEditDuration;

        private RepositoryItemTextEdit repositoryItemTextEdit1;

        private LayoutControlGroup layoutControlGroup3;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrEmpr;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDataEf;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDataVal;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEvento;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHrMinIn;

        private EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTipoUnid;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrUni;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValor;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCategDesc;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventID;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHrMinFim;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrUniDec;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventDesc;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrUnidFmt;

        public ArtSoft2File(FormMain main)
        {
            InitializeComponent();
            main.Localize(this);
            this.main = main;
            _finalresult = new DataTable();
            // The column order here is the order ExportFile writes the fields in. The names must
            // match the FieldName values the grid columns get in InitializeComponent.
            foreach (string column in new[] { "NrEmpr", "DataEf", "DataVal", "Evento", "HrMinIni", "TipoUnid", "NrUni", "Valor", "CategDesc", "EventID", "HrMinFim", "NrUniDec", "EventDesc", "NrUnidFmt" })
                _finalresult.Columns.Add(column, typeof(string));
            InitializeLanguageResource();

            // Defaults to the current month. _isAction is set only after these two assignments, so
            // setting the start date cannot trigger the end-date correction here.
            this.dateEditStart.DateTime = General.FirstDayOfCurrentMonth();
            this.dateEditStop.DateTime = General.LastDayOfCurrentMonth();
            // Export type 0 queries both extra hours and absences; 1 and 2 make GetRows return one
            // kind only, and they also prefix the file name in ExportFile.
            this.radioGroup1.EditValue = 0;
            _isAction = true;

            //UI - TreeList
            treeList1.DataSource = Common.DataTableDepartments;
            treeList1.ExpandAll();
            // With nothing checked yet, the popup shows the pattern department name, the same text
            // RefreshSelection puts back whenever no employee is checked.
            popupContainerEdit2.Text = CommonGlobalVariables.GlobalVariable_PatternDepartmentName;
            treeListColumnNumber.Images = imageCollection1;
            treeListColumnNumber.ImageIndex = 0;
            gridControl1.DataSource = _finalresult;
        }

        /// <summary>
        /// Needed for Dispose to notify the owning screen; without it the form reference stays null
        /// and Dispose skips the call.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        /// <summary>
        /// The radio items are addressed by position 0 to 2, the same positions as the values 0 to
        /// 2 they were created with in InitializeComponent. The descriptions given there are
        /// replaced here by localized texts.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControlMain.Text = "Artsoft 2";
            layoutControlItem10.Text = Resx.ExportType + ":";
            layoutControlItem8.Text = Resx.Employees + ":";
            layoutControlItem2.Text = Resx.StartDate + ":";
            layoutControlItem9.Text = Resx.EndDate + ":";
            simpleButtonGetFileMonthSchedules.Text = Resx.Consult;
            simpleButtonCreateFile.Text = Resx.CreateFile;
            radioGroup1.Properties.Items[0].Description = Resx.AllM;
            radioGroup1.Properties.Items[1].Description = Resx.ExtraHours;
            radioGroup1.Properties.Items[2].Description = Resx.Absences;
        }

        /// <summary>
        /// Shows the number of rows to export in the title of the grid's group.
        /// </summary>
        private void RefreshFormCount()
        {
            layoutControlGroup2.Text = Resx.DataToConsult + " (" + _finalresult.Rows.Count + ")";
        }

        /// <summary>
        /// Collects the checked employees (Type 2) under a node, the node included.
        /// </summary>
        private void SetEmployeeDepartments(TreeListNode c)
        {
            // Only Type 2 nodes are added; a checked department adds nothing by itself. The
            // recursion continues whatever the node's own state, so a checked employee under an
            // unchecked department still counts. The Contains test keeps an ID found at two nodes
            // from being queried twice.
            if (c.Checked && Convert.ToInt32(c.GetValue("Type")) == 2 && !_selectedEmployees.Contains(c.GetValue("ID").ToString()))
                _selectedEmployees.Add(c.GetValue("ID").ToString());
            foreach (TreeListNode child in c.Nodes)
                SetEmployeeDepartments(child);
        }

        /// <summary>
        /// Checking or unchecking a node does the same to everything under it.
        /// </summary>
        private void CheckChildNodes(TreeListNode node, bool check)
        {
            foreach (TreeListNode c in node.Nodes)
            {
                c.Checked = check;
                CheckChildNodes(c, check);
            }
        }

        /// <summary>
        /// Reads the checked employees of the tree into _selectedEmployees and names them in the
        /// popup's text.
        /// </summary>
        private void RefreshSelection()
        {
            // Both lists are rebuilt from scratch on every call, so unchecking a box drops its
            // employees without any other bookkeeping.
            _selectedEmployees = new ArrayList();
            _selectedDepartments = new ArrayList();
            foreach (TreeListNode node in treeList1.Nodes)
                SetEmployeeDepartments(node);
            foreach (TreeListNode node in treeList1.Nodes)
                if (node.Checked) _selectedDepartments.Add(node.GetValue("ID"));
            // Example: three checked employee nodes give "3 " followed by the localized Employees
            // text.
            popupContainerEdit2.Text = _selectedEmployees.Count == 0 ? CommonGlobalVariables.GlobalVariable_PatternDepartmentName : _selectedEmployees.Count + " " + Resx.Employees;
        }

        /// <summary>
        /// Runs when the popup closes, so any check change made inside it is read before the next
        /// consult.
        /// </summary>
        private void popupContainerControl1_Closed(object sender, ClosedEventArgs e)
        {
            RefreshSelection();
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Type 2 nodes get image 1, every other node gets image 0.
            e.NodeImageIndex = Convert.ToInt32(e.Node.GetValue("Type")) == 2 ? 1 : 0;
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp comes after the tree has toggled the clicked box, so node.Checked already
            // holds the new state that is then pushed down to the node's descendants.
            TreeListNode node = treeList1.GetNodeAt(e.X, e.Y);
            if (node == null) return;
            CheckChildNodes(node, node.Checked);
            RefreshSelection();
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused node's box; the same cascade and refresh as a mouse click
            // follow.
            if (e.KeyCode != Keys.Space || treeList1.FocusedNode == null) return;
            CheckChildNodes(treeList1.FocusedNode, treeList1.FocusedNode.Checked);
            RefreshSelection();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the previous path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The end date never falls before the start.
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            // Only start-date changes are watched. Moving the start past the end drags the end
            // along with it, for example start day 20 with end day 15 sets the end to day 20. An
            // end date set before the start is caught by Consult instead.
            if (_isAction && dateEditStop.DateTime < dateEditStart.DateTime)
                dateEditStop.DateTime = dateEditStart.DateTime;
        }

        /// <summary>
        /// Consults the checked employees' extra hours and/or absences (by the export type) of the
        /// period into the grid, as the portal's Artsoft page.
        /// </summary>
        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            // Compares dates only, so the time parts held by the editors never block a period that
            // starts and ends on the same day.
            if (dateEditStop.DateTime.Date < dateEditStart.DateTime.Date)
            {
                FormPrincipalBase2.ShowMessage(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            // Rows are cleared before the selection is read, so an empty selection leaves an empty
            // grid rather than the previous consult.
            _finalresult.Rows.Clear();
            RefreshSelection();
            // One GetRows call per selected employee. Rows are appended in employee order and,
            // within each employee, in the order GetRows returns them: extra hours first, then
            // absences.
            foreach (string idEmployee in _selectedEmployees)
            {
                // GetRows receives bare dates and extends the end to its last second itself.
                // DataEf and DataVal both hold the row date as yyyyMMdd, HrMinIni and HrMinFim
                // hold start and end as HH:mm, and NrUni is fixed at "0". Hours 1.5 gives NrUniDec
                // "1.50" (invariant culture, so a dot in any locale) and NrUnidFmt "01:30". Hours
                // 25.5 gives "25:30", because the hour part is the truncated TotalHours, which
                // does not wrap at 24.
                foreach (ArtSoftFile.ArtsoftRow row in ArtSoftFile.GetRows(idEmployee, dateEditStart.DateTime.Date, dateEditStop.DateTime.Date, Convert.ToInt32(radioGroup1.EditValue)))
                    _finalresult.Rows.Add(row.NrEmpr, row.Date.ToString("yyyyMMdd"), row.Date.ToString("yyyyMMdd"), row.Code, row.Date.ToString("HH:mm"), row.TipoUnid, "0", row.Valor,
                        row.IsAbsence ? Resx.Absences : Resx.ExtraHours,
                        row.IdEvent, row.End.ToString("HH:mm"), row.Hours.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), row.Description,
                        ((int)TimeSpan.FromHours(row.Hours).TotalHours).ToString("00") + ":" + TimeSpan.FromHours(row.Hours).Minutes.ToString("00"));
            }
            // Rebinding and refreshing makes the grid redraw the rows added to the table it is
            // already bound to.
            gridControl1.DataSource = _finalresult;
            gridControl1.RefreshDataSource();
            RefreshFormCount();
            // The result is also empty when no employee is checked, and the same message appears
            // then.
            if (_finalresult.Rows.Count == 0)
                FormPrincipalBase2.ShowMessage(Resx.NoDataToDisplayCheckIfHaveCodesParameterized);
        }

        /// <summary>
        /// Needs a folder and rows to export, as the portal's Artsoft page.
        /// </summary>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            // Rows are checked first, then the folder; an exactly empty path is refused and the
            // focus is moved to the path box.
            if (_finalresult.Rows.Count == 0)
            {
                FormPrincipalBase2.ShowMessage(Resx.TheTableHasNoData);
                return;
            }
            if (textEditFilePath.Text == string.Empty)
            {
                FormPrincipalBase2.ShowMessage(Resx.Path + ": " + Resx.RequiredField);
                textEditFilePath.Focus();
                return;
            }
            ExportFile();
        }

        /// <summary>
        /// Writes Artsoft_yyyy_MM_dd_HH_mm.txt (preceded by the type's label when only extra hours
        /// or absences) in the chosen folder: a line per row, its fields comma separated, the start
        /// time quoted.
        /// </summary>
        private void ExportFile()
        {
            // The name has minute precision: two exports of the same type within one minute get
            // the same name, and File.CreateText overwrites the first file.
            string fileName = "Artsoft2_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt";
            // Type 1 prefixes the ExtraHrs label with its spaces removed, type 2 prefixes the
            // Absences label as it is, and type 0 adds no prefix.
            switch (Convert.ToInt32(radioGroup1.EditValue))
            {
                case 1:
                    fileName = Resx.ExtraHrs.Replace(" ", "") + fileName;
                    break;
                case 2:
                    fileName = Resx.Absences + fileName;
                    break;
            }
            try
            {
                // The folder is taken from the text box as typed, and Path.Combine joins it with
                // the file name.
                using (System.IO.TextWriter tw = System.IO.File.CreateText(System.IO.Path.Combine(textEditFilePath.Text, fileName)))
                {
                    // Fields follow the table's column order, and only HrMinIni and HrMinFim are
                    // wrapped in double quotes, for example …,"08:00",…,"09:30",….
                    foreach (DataRow row in _finalresult.Rows)
                        tw.WriteLine(string.Join(",", _finalresult.Columns.Cast<DataColumn>().Select(c => c.ColumnName == "HrMinIni" || c.ColumnName == "HrMinFim" ? "\"" + row[c] + "\"" : row[c].ToString())));
                }
                // The success message is shown only after the using block has disposed the writer
                // and closed the file.
                FormPrincipalBase2.ShowMessage(Resx.FileCreatedSuccess);
            }
            catch (Exception ex)
            {
                // Any failure, from creating the file to writing a row, is logged and reported as
                // a single error message. Rows written before the failure stay in the file.
                time.track.utils.Shared.Log.Error("ArtSoft2File.ExportFile", ex);
                FormPrincipalBase2.ShowMessage(Resx.ErrorCreatingFile);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // Notifies the owning screen each time Dispose runs, whether or not disposing is true,
            // provided SetFormReference was called.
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
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.simpleButton1 = new SimpleButton();
            this.textEditFilePath = new TextEdit();
            this.simpleButtonGetFileMonthSchedules = new SimpleButton();
            this.simpleButtonCreateFile = new SimpleButton();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumnNrEmpr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDataEf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDataVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEvento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHrMinIn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTipoUnid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNrUni = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCategDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHrMinFim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNrUniDec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNrUnidFmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupContainerEdit2 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dateEditStart = new DateEdit();
            this.dateEditStop = new DateEdit();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.repositoryItemSpinEditDuration = new RepositoryItemSpinEdit();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.SuspendLayout();
            this.groupControlMain.Name = "groupControlMain";
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.simpleButton1.Name = "simpleButton1";
            this.textEditFilePath.Name = "textEditFilePath";
            this.simpleButtonGetFileMonthSchedules.Name = "simpleButtonGetFileMonthSchedules";
            this.simpleButtonCreateFile.Name = "simpleButtonCreateFile";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.gridColumnNrEmpr.Name = "gridColumnNrEmpr";
            this.gridColumnDataEf.Name = "gridColumnDataEf";
            this.gridColumnDataVal.Name = "gridColumnDataVal";
            this.gridColumnEvento.Name = "gridColumnEvento";
            this.gridColumnHrMinIn.Name = "gridColumnHrMinIn";
            this.gridColumnTipoUnid.Name = "gridColumnTipoUnid";
            this.gridColumnNrUni.Name = "gridColumnNrUni";
            this.gridColumnValor.Name = "gridColumnValor";
            this.gridColumnCategDesc.Name = "gridColumnCategDesc";
            this.gridColumnEventID.Name = "gridColumnEventID";
            this.gridColumnHrMinFim.Name = "gridColumnHrMinFim";
            this.gridColumnNrUniDec.Name = "gridColumnNrUniDec";
            this.gridColumnEventDesc.Name = "gridColumnEventDesc";
            this.gridColumnNrUnidFmt.Name = "gridColumnNrUnidFmt";
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.radioGroup1.Name = "radioGroup1";
            this.repositoryItemSpinEditDuration.Name = "repositoryItemSpinEditDuration";
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnNrEmpr.FieldName = "NrEmpr";
            this.gridColumnNrEmpr.Caption = "NrEmpr";
            this.gridColumnNrEmpr.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNrEmpr);
            this.gridColumnDataEf.FieldName = "DataEf";
            this.gridColumnDataEf.Caption = "DataEf";
            this.gridColumnDataEf.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDataEf);
            this.gridColumnDataVal.FieldName = "DataVal";
            this.gridColumnDataVal.Caption = "DataVal";
            this.gridColumnDataVal.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDataVal);
            this.gridColumnEvento.FieldName = "Evento";
            this.gridColumnEvento.Caption = "Evento";
            this.gridColumnEvento.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEvento);
            this.gridColumnHrMinIn.FieldName = "HrMinIni";
            this.gridColumnHrMinIn.Caption = "HrMinIni";
            this.gridColumnHrMinIn.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnHrMinIn);
            this.gridColumnTipoUnid.FieldName = "TipoUnid";
            this.gridColumnTipoUnid.Caption = "TipoUnid";
            this.gridColumnTipoUnid.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnTipoUnid);
            this.gridColumnNrUni.FieldName = "NrUni";
            this.gridColumnNrUni.Caption = "NrUni";
            this.gridColumnNrUni.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNrUni);
            this.gridColumnValor.FieldName = "Valor";
            this.gridColumnValor.Caption = "Valor";
            this.gridColumnValor.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnValor);
            this.gridColumnCategDesc.FieldName = "CategDesc";
            this.gridColumnCategDesc.Caption = "CategDesc";
            this.gridColumnCategDesc.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnCategDesc);
            this.gridColumnEventID.FieldName = "EventID";
            this.gridColumnEventID.Caption = "EventID";
            this.gridColumnEventID.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEventID);
            this.gridColumnHrMinFim.FieldName = "HrMinFim";
            this.gridColumnHrMinFim.Caption = "HrMinFim";
            this.gridColumnHrMinFim.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnHrMinFim);
            this.gridColumnNrUniDec.FieldName = "NrUniDec";
            this.gridColumnNrUniDec.Caption = "NrUniDec";
            this.gridColumnNrUniDec.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNrUniDec);
            this.gridColumnEventDesc.FieldName = "EventDesc";
            this.gridColumnEventDesc.Caption = "EventDesc";
            this.gridColumnEventDesc.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEventDesc);
            this.gridColumnNrUnidFmt.FieldName = "NrUnidFmt";
            this.gridColumnNrUnidFmt.Caption = "NrUnidFmt";
            this.gridColumnNrUnidFmt.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNrUnidFmt);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemSpinEditDuration);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTextEdit1);
            this.treeListColumnId.FieldName = "ID";
            this.treeListColumnId.Caption = "ID";
            this.treeListColumnId.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = "Type";
            this.treeListColumnType.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = "Number";
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.treeList1.KeyFieldName = "ID";
            this.treeList1.ParentFieldName = "ParentID";
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl1;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Todos"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Horas extra"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Ausências") });
            this.layoutControlMain.Controls.Add(this.radioGroup1);
            this.layoutControlMain.Controls.Add(this.popupContainerEdit2);
            this.layoutControlMain.Controls.Add(this.dateEditStart);
            this.layoutControlMain.Controls.Add(this.dateEditStop);
            this.layoutControlMain.Controls.Add(this.simpleButtonGetFileMonthSchedules);
            this.layoutControlMain.Controls.Add(this.gridControl1);
            this.layoutControlMain.Controls.Add(this.textEditFilePath);
            this.layoutControlMain.Controls.Add(this.simpleButton1);
            this.layoutControlMain.Controls.Add(this.simpleButtonCreateFile);
            this.layoutControlItem10.Control = this.radioGroup1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControlItem8.Control = this.popupContainerEdit2;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem2.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem9.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem9);
            this.layoutControlItem3.Control = this.simpleButtonGetFileMonthSchedules;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
            this.layoutControlItem7.Control = this.gridControl1;
            this.layoutControlGroup2.AddItem(this.layoutControlItem7);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup3);
            this.layoutControlItem5.Control = this.textEditFilePath;
            this.layoutControlGroup3.AddItem(this.layoutControlItem5);
            this.layoutControlItem4.Control = this.simpleButton1;
            this.layoutControlGroup3.AddItem(this.layoutControlItem4);
            this.layoutControlItem6.Control = this.simpleButtonCreateFile;
            this.layoutControlGroup3.AddItem(this.layoutControlItem6);
            this.layoutControlGroup3.AddItem(this.emptySpaceItem1);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2);
            this.simpleButton1.Text = "...";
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
            this.Name = "ArtSoft2File";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
