/*
 * Lets the user check employees in a department tree popup, pick a period, load their CentralGest
 * records into a grid and write them to an Excel file in a chosen folder. Consult calls
 * LogicImportExport.GetData once per checked employee and merges the returned tables into result.
 * Create file passes that same table to GenerateFileCentralGest. The tree handlers and Consult
 * both rebuild selectedEmployees from the check boxes. The grid columns are bound by the field
 * names rhEmployeeNumber, name, date, type, code, quantity and companyNumber.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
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
using System.Windows.Forms;
using time.track.framework;
using DevExpress.XtraSplashScreen;
using time.track.logic;
using DevExpress.Skins;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Export to CentralGest, as the portal's CentralGest page does: the checked employees'
    /// absences, vacations and extra hours of a period (LogicImportExport.GetData) into the grid,
    /// then the CentralGest Excel sheet (LogicImportExport.GenerateFileCentralGest) in the chosen
    /// folder.
    /// </summary>
    [ToolboxItem(false)]
    public class IntegrationCentralGest : XtraUserControl
    {
        /// <summary>
        /// IDs of the checked top-level nodes, rebuilt together with selectedEmployees.
        /// </summary>
        private ArrayList selectedDepartments;

        /// <summary>
        /// Employee IDs as strings, without duplicates. Null until RefreshSelection first runs.
        /// </summary>
        private ArrayList selectedEmployees;

        /// <summary>
        /// Null until the first consult, then replaced by a new table on every consult; Create file
        /// refuses to run while it is null or empty.
        /// </summary>
        private DataTable result;

        /// <summary>
        /// Built once from the application logic and shared by the consult and the export.
        /// </summary>
        private readonly LogicImportExport logicImportExport;

        private readonly FormMain main;
        /// <summary>
        /// The import/export screen that lists this one; told through ClearControl(0) when this
        /// control is disposed.
        /// </summary>
        private ImportExport form;

        private IContainer components = null;

        private LayoutControl layoutControl1;

        private LayoutControlGroup layoutControlGroup1;

        private SimpleButton simpleButtonExport;

        private GridControl gridControl1;

        private GridView gridView1;

        private LayoutControlItem layoutControlItem1;

        private EmptySpaceItem emptySpaceItem1;

        private LayoutControlItem layoutControlItem2;

        private SimpleButton simpleButtonRefresh;

        private DateEdit dateEditStop;

        private DateEdit dateEditStart;

        private PopupContainerEdit popupContainerEdit1;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlItem layoutControlItem6;

        private LayoutControlItem layoutControlItem7;

        private LayoutControlItem layoutControlItem8;

        private PopupContainerControl popupContainerControl1;

        private TreeList treeList1;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;

        private DevExpress.Utils.ImageCollection imageCollection1;

        private GridColumn gridColumnNumber;

        private GridColumn gridColumnName;

        private GridColumn gridColumntype;

        private GridColumn gridColumnCode;

        private GridColumn gridColumnDate;

        private RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private RepositoryItemCheckEdit repositoryItemCheckEdit2;

        private RepositoryItemCheckEdit repositoryItemCheckEdit3;

        private TextEdit textEditFilePath;

        private LayoutControlItem layoutControlItem9;

        private SimpleButton simpleButtonChooseLocation;

        private LayoutControlItem layoutControlItem10;

        private FolderBrowserDialog folderBrowserDialog1;

        private GridColumn gridColumnquantity;

        private GridColumn gridColumnCompany;

        public IntegrationCentralGest(FormMain main)
        {
            InitializeComponent();
            main.Localize(this);
            this.main = main;
            logicImportExport = new LogicImportExport(Parametro.appLogic.Logic);
            InitializeLanguageResource();
            // Defaults to the current month; an end date before the start is refused only when
            // Consult runs.
            dateEditStart.DateTime = General.FirstDayOfCurrentMonth();
            dateEditStop.DateTime = General.LastDayOfCurrentMonth();
            treeList1.DataSource = Common.DataTableDepartments;
            treeList1.ExpandAll();
            // The pattern department name stands for "nothing checked", the same text
            // RefreshSelection restores.
            popupContainerEdit1.Text = CommonGlobalVariables.GlobalVariable_PatternDepartmentName;
            treeListColumnNumber.Images = imageCollection1;
            treeListColumnNumber.ImageIndex = 0;
        }

        /// <summary>
        /// Lets Dispose call ClearControl on the owning screen.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        /// <summary>
        /// Captions of the labels, buttons and grid columns come from Resx; the company column's
        /// caption is set in InitializeComponent.
        /// </summary>
        public void InitializeLanguageResource()
        {
            layoutControlGroup1.Text = "CentralGest";
            layoutControlItem5.Text = Resx.Employees + ":";
            layoutControlItem6.Text = Resx.StartDate + ":";
            layoutControlItem7.Text = Resx.EndDate + ":";
            layoutControlItem9.Text = Resx.Path + ":";
            simpleButtonRefresh.Text = Resx.Consult;
            simpleButtonExport.Text = Resx.CreateFile;
            gridColumnNumber.Caption = Resx.NumberEmployee;
            gridColumnName.Caption = Resx.Name;
            gridColumnDate.Caption = Resx.Date;
            gridColumntype.Caption = Resx.RegisterType;
            gridColumnCode.Caption = Resx.Code;
            gridColumnquantity.Caption = Resx.Quantity;
        }

        /// <summary>
        /// Collects the checked employees (Type 2) under a node, the node included.
        /// </summary>
        private void SetEmployeeDepartments(TreeListNode c)
        {
            // The recursion goes into every child whatever the parent's state, and an ID seen
            // twice is added once.
            if (c.Checked && Convert.ToInt32(c.GetValue("Type")) == 2 && !selectedEmployees.Contains(c.GetValue("ID").ToString()))
                selectedEmployees.Add(c.GetValue("ID").ToString());
            foreach (TreeListNode child in c.Nodes)
                SetEmployeeDepartments(child);
        }

        /// <summary>
        /// Copies a node's check state to every descendant, depth first; parent nodes are not
        /// changed.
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
        /// Reads the checked employees of the tree and names them in the popup's text.
        /// </summary>
        private void RefreshSelection()
        {
            // Both lists start empty on each call, so unchecked employees drop out.
            selectedEmployees = new ArrayList();
            selectedDepartments = new ArrayList();
            foreach (TreeListNode node in treeList1.Nodes)
                SetEmployeeDepartments(node);
            foreach (TreeListNode node in treeList1.Nodes)
                if (node.Checked) selectedDepartments.Add(node.GetValue("ID"));
            popupContainerEdit1.Text = selectedEmployees.Count == 0 ? CommonGlobalVariables.GlobalVariable_PatternDepartmentName : selectedEmployees.Count + " " + Resx.Employees;
        }

        /// <summary>
        /// Runs when the popup closes, so check changes made in the tree are read.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            RefreshSelection();
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Type 2 nodes get image 1, all other nodes image 0.
            e.NodeImageIndex = Convert.ToInt32(e.Node.GetValue("Type")) == 2 ? 1 : 0;
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            // The box has already been toggled by the time MouseUp arrives, so the node's new
            // state is what gets cascaded.
            TreeListNode node = treeList1.GetNodeAt(e.X, e.Y);
            if (node == null) return;
            CheckChildNodes(node, node.Checked);
            RefreshSelection();
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused node; the cascade and refresh then follow as for a click.
            if (e.KeyCode != Keys.Space || treeList1.FocusedNode == null) return;
            CheckChildNodes(treeList1.FocusedNode, treeList1.FocusedNode.Checked);
            RefreshSelection();
        }

        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the previous path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The checked employees' absences, vacations and extra hours of the period (the end day
        /// included), one table for all, as the portal's CentralGest page.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Compares dates only, so a one-day period passes.
            if (dateEditStop.DateTime.Date < dateEditStart.DateTime.Date)
            {
                FormPrincipalBase2.ShowMessage(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            RefreshSelection();
            // A fresh table on each consult; with no checked employees it stays an empty table
            // with no columns.
            result = new DataTable();
            foreach (string idEmployee in selectedEmployees)
            {
                // The end becomes the last second of the end day, for example 00:00 becomes
                // 23:59:59, so records on that day are included. All three flags are passed as
                // true.
                DataTable dt = logicImportExport.GetData(idEmployee, dateEditStart.DateTime.Date, dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1), true, true, true);
                // Employees with no data are skipped without any message.
                if (dt == null || dt.Rows.Count == 0) continue;
                // The first non-empty table is copied with its schema. Later tables are added row
                // by row through ItemArray, so they must have the same column count and order as
                // the first.
                if (result.Rows.Count == 0)
                    result = dt.Copy();
                else
                    foreach (DataRow row in dt.Rows)
                        result.Rows.Add(row.ItemArray);
            }
            // The grid is rebound to the new table on every consult.
            gridControl1.DataSource = result;
            if (result.Rows.Count == 0)
                FormPrincipalBase2.ShowMessage(Resx.NoDataToDisplayCheckIfHaveCodesParameterized);
        }

        /// <summary>
        /// Writes CentralGest_yyyyMMdd_HHmmss.xlsx in the chosen folder.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Also refuses when no consult has run yet, because result is still null then.
            if (result == null || result.Rows.Count == 0)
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
            // Second-precision stamp, so the name depends only on the current time and not on the
            // selection or the period.
            string filePath = System.IO.Path.Combine(textEditFilePath.Text, string.Format("CentralGest_{0:yyyyMMdd_HHmmss}.xlsx", DateTime.Now));
            logicImportExport.GenerateFileCentralGest(filePath, result);
            // Success is judged only by the file existing afterwards; GenerateFileCentralGest
            // itself returns nothing that is read here.
            FormPrincipalBase2.ShowMessage(System.IO.File.Exists(filePath) ? Resx.FileCreatedSuccess : Resx.ErrorCreatingFile);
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
            // Runs whether or not disposing is true, provided SetFormReference was called.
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
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.simpleButtonExport = new SimpleButton();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.simpleButtonRefresh = new SimpleButton();
            this.dateEditStop = new DateEdit();
            this.dateEditStart = new DateEdit();
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridColumnNumber = new GridColumn();
            this.gridColumnName = new GridColumn();
            this.gridColumntype = new GridColumn();
            this.gridColumnCode = new GridColumn();
            this.gridColumnDate = new GridColumn();
            this.gridColumnquantity = new GridColumn();
            this.gridColumnCompany = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new RepositoryItemCheckEdit();
            this.textEditFilePath = new TextEdit();
            this.layoutControlItem9 = new LayoutControlItem();
            this.simpleButtonChooseLocation = new SimpleButton();
            this.layoutControlItem10 = new LayoutControlItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.SuspendLayout();
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStart.Name = "dateEditStart";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumntype.Name = "gridColumntype";
            this.gridColumnCode.Name = "gridColumnCode";
            this.gridColumnDate.Name = "gridColumnDate";
            this.gridColumnquantity.Name = "gridColumnquantity";
            this.gridColumnCompany.Name = "gridColumnCompany";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.textEditFilePath.Name = "textEditFilePath";
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.simpleButtonChooseLocation.Name = "simpleButtonChooseLocation";
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnNumber.FieldName = "rhEmployeeNumber";
            this.gridColumnNumber.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNumber);
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnName);
            this.gridColumnDate.FieldName = "date";
            this.gridColumnDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDate);
            this.gridColumntype.FieldName = "type";
            this.gridColumntype.Visible = true;
            this.gridView1.Columns.Add(this.gridColumntype);
            this.gridColumnCode.FieldName = "code";
            this.gridColumnCode.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnCode);
            this.gridColumnquantity.FieldName = "quantity";
            this.gridColumnquantity.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnquantity);
            this.gridColumnCompany.FieldName = "companyNumber";
            this.gridColumnCompany.Caption = GeneralUtils.GetResourceByName("Company");
            this.gridColumnCompany.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnCompany);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemCheckEdit1);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemCheckEdit2);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemCheckEdit3);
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
            this.treeList1.Dock = DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.textEditFilePath);
            this.layoutControl1.Controls.Add(this.simpleButtonChooseLocation);
            this.layoutControl1.Controls.Add(this.simpleButtonExport);
            this.layoutControlItem5.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem6.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControlItem7.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControlItem8.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem9.Control = this.textEditFilePath;
            this.layoutControlGroup1.AddItem(this.layoutControlItem9);
            this.layoutControlItem10.Control = this.simpleButtonChooseLocation;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControlItem2.Control = this.simpleButtonExport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonChooseLocation.Text = "...";
            this.simpleButtonChooseLocation.Click += this.simpleButtonChooseLocation_Click;
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonExport.Click += this.simpleButtonExport_Click;
            this.popupContainerEdit1.Closed += this.popupContainerEdit1_Closed;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseUp += this.treeList1_MouseUp;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.layoutControl1);
            this.Name = "IntegrationCentralGest";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
