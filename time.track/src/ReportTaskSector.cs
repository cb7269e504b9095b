/*
 * A user control that shows, in a grid, the table BLLProductionTaskEmployee.ReportContole returns
 * for two dates, and can export the grid's rows to Excel. setFormMainReference must be called
 * first, because the captions, the report fonts and the report folder come from the main form.
 * Load reads all tasks with BLLTaskManagements.Select and then builds a picker tree from them.
 * Checking tasks in that tree only updates the popup text and the id list; Search passes nothing
 * but the two dates.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UserDesigner;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic;
using time.track.framework;
using time.track.Properties;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace time.track
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class ReportTaskSector : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// All tasks from BLLTaskManagements.Select, read in InitializeControls.
        /// FillTaskManagementsTree walks its rows, so it must be filled before the tree is built.
        /// </summary>
        private DataTable dtTaskManagements = null;
        /// <summary>
        /// Main form stored by setFormMainReference; captions, export fonts and the report folder
        /// are read from it.
        /// </summary>
        private FormMain main = null;
        /// <summary>
        /// Last ReportContole table. Load sets an empty table so InitializeControls hides the grid,
        /// and ClearForm sets it to null. Search runs whether or not it is null.
        /// </summary>
        private DataTable result = null;
        /// <summary>
        /// Filled by GetSelectedTaskManagements. Index 0 gives the popup text and index 2 the id
        /// list, so it needs at least three entries after that call.
        /// </summary>
        private readonly ArrayList selectedTaskManagementName = new ArrayList();
        /// <summary>
        /// Passed to GetSelectedTaskManagements next to the name list.
        /// </summary>
        private readonly ArrayList selectedTaskManagementId = new ArrayList();
        /// <summary>
        /// Comma list of task ids from selectedTaskManagementName[2]; copied to the popup control
        /// when it opens, and tested by ClearForm.
        /// </summary>
        private string idTaskManagementList = "";
        XRDesignMdiController mdiController;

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
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmployeeNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMachine;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCost;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDone;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        /// <summary>
        /// Builds the designer-made controls only; captions and skin follow from
        /// setFormMainReference.
        /// </summary>
        public ReportTaskSector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores main before InitializeLanguageResource, which returns at once while it is null;
        /// the skin is applied last.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            InitializeLanguageResource();
            this.ApplySkin(); // Apply the Dx look
        }

        // Resources
        public void InitializeLanguageResource()
        {
            if (this.main == null) return;

            // A non-null result, even the empty table from Load, makes the grid visible when the
            // captions are reloaded.
            if (this.result != null)
                this.gridControl1.Visible = true;

            // Inicializar os recursos as mensagens
            // CAPTIONS
            this.groupControl1.Text = main.resourceManager.GetString("groupControl1.Text",
                                                                                                main.culture);

            // COLUMNS GRID 1
            this.gridColumnTask.Caption = main.resourceManager.GetString("gridColumnTask.Caption",
                                                                                               main.culture);

            // Keys are the control's name plus ".Caption" or ".Text", looked up for main.culture;
            // a missing key gives null from ResourceManager.GetString.
            this.gridColumnSector.Caption = main.resourceManager.GetString("gridColumnSector.Caption",
                                                                                               main.culture);

            this.gridColumnEmployeeNumber.Caption = main.resourceManager.GetString("gridColumnEmployeeNumber.Caption",
                                                                                        main.culture);

            this.gridColumnEmployee.Caption = main.resourceManager.GetString("gridColumnEmployee.Caption",
                                                                                        main.culture);

            this.gridColumnMachine.Caption = main.resourceManager.GetString("gridColumnMachine.Caption",
                                                                                        main.culture);

            this.gridColumnTotal.Caption = main.resourceManager.GetString("gridColumnTotal.Caption",
                                                                                        main.culture);

            this.gridColumnCost.Caption = main.resourceManager.GetString("gridColumnCost.Caption",
                                                                                        main.culture);

            this.gridColumnStartDate.Caption = main.resourceManager.GetString("gridColumnStartDate.Caption",
                                                                               main.culture);


            this.gridColumnEndDate.Caption = main.resourceManager.GetString("gridColumnEndDate.Caption",
                                                                                  main.culture);
            this.gridColumnDone.Caption = main.resourceManager.GetString("gridColumnDone.Caption",
                                                                                 main.culture);

            this.simpleButtonSearch.Text = main.resourceManager.GetString("simpleButtonSearch.Text",
                                                                           main.culture);

            this.simpleButtonExport.Text = main.resourceManager.GetString("simpleButtonExport.Text",
                                                                          main.culture);

            this.simpleButtonExit.Text = main.resourceManager.GetString("simpleButtonExit.Text",
                                                                         main.culture);

            this.treeListColumnId.Caption = main.resourceManager.GetString("treeListColumnId.Caption",
                                                                                            main.culture);

            this.treeListColumnType.Caption = main.resourceManager.GetString("treeListColumnType.Caption",
                                                                                            main.culture);

            this.treeListColumnName.Caption = main.resourceManager.GetString("treeListColumnName.Caption",
                                                                                            main.culture);

            this.treeListColumnNumber.Caption = main.resourceManager.GetString("treeListColumnNumber.Caption",
                                                                                                main.culture);
        }

        /// <summary>
        /// Sets the LookAndFeel skin from the Skin value in the application settings.
        /// </summary>
        private void ApplySkin() //Skin
        {
            LookAndFeel.SetSkinStyle(Settings.Default.Skin);
        }

        private void ReportTaskSector_Load(object sender, EventArgs e)
        {
            // A result (empty) keeps the grid hidden until a search; the tasks' tree is built
            // from the tasks read.
            this.result = new DataTable();
            // Must run before FillTaskManagementsTree, because it reads the task table the tree is
            // built from.
            InitializeControls();
            FillTaskManagementsTree();
        }

        private void InitializeControls()
        {
            // Read on each load, so the tree lists the tasks Select returned at that moment.
            dtTaskManagements = BLLTaskManagements.Select();

            // The grid's date editor shows neither a Clear nor a Today button.
            this.repositoryItemDateEdit1.ShowClear = false;
            this.repositoryItemDateEdit1.ShowToday = false;

            if (this.result != null)
                this.gridControl1.Visible = false;
        }

        private void SimpleButtonSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Takes both dates from the editors, asks BLLProductionTaskEmployee.ReportContole for the
        /// table and lets syncGridWithDataTable put it on the grid. The grid stays hidden while the
        /// query runs. An exception from the query leaves this method with the grid hidden and the
        /// wait cursor still set.
        /// </summary>
        private void Search()
        {
            {
                this.gridControl1.Visible = false;

                this.Cursor = Cursors.WaitCursor;

                this.Cursor = Cursors.WaitCursor;

                // Each EditValue is turned into text and parsed back, both under the current
                // culture. The default ToString format has no fractions of a second, so any such
                // part is lost.
                this.result = BLLProductionTaskEmployee.ReportContole(DateTime.Parse(this.dateEditStart.EditValue.ToString()),
                                DateTime.Parse(this.dateEditStop.EditValue.ToString()));

                // result is set before syncGridWithDataTable runs, and the grid is shown only
                // after it returns.
                this.syncGridWithDataTable();
                this.gridControl1.Visible = true;
                this.Cursor = Cursors.Default;

            }
        }

        private void ToUpperText(BaseEdit source, BaseEdit e)
        {
            // Upper-cases the text of e under the current culture; source is not read.
            e.Text = e.Text.ToUpper();
        }

        private void PopupContainerEdit1_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The popup may always close, and each close runs PopupContainerEdit1_Closed.
            e.Cancel = false;
        }

        private void PopupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the popup opens, its container's Text takes the current list of task ids.
            popupContainerControl1.Text = idTaskManagementList;
        }

        /// <summary>
        /// Rebuilds the picker: a root node and one child per row of dtTaskManagements. Values go
        /// in the order Id, Type, Name and a fourth number.
        /// </summary>
        private void FillTaskManagementsTree()
        {
            this.treeList1.Nodes.Clear();

            if (treeList1.Nodes.Count == 0)
            {
                TreeListNode node;

                // Root node with Id "-1", Type "00", the text from
                // BLLQueryTaskManagements.HeaderTitleCompany and 4 as its fourth value.
                node = treeList1.AppendNode(new object[] { "-1", "00", BLLQueryTaskManagements.HeaderTitleCompany(), 4 }, null);

                foreach (DataRow r in dtTaskManagements.Rows)
                {
                                // Each task node gets its idTaskManagement as text, Type "P"
                                // (image 2 in TreeList1_GetStateImage), its Description and 10 as
                                // its fourth value.
                                treeList1.AppendNode(new object[] { r["idTaskManagement"].ToString(), "P", r["Description"].ToString(),  10}, node);
                                // Runs once per row; with no tasks, the root stays collapsed.
                                node.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Checks the node and copies its state to every descendant and then to every ancestor; a
        /// checked node returns at once. Checking one task marks the root checked as well.
        /// </summary>
        private void CheckNode(TreeListNode node)
        {
            if (node.Checked == true)
                return;

            node.Checked = true;

            SetCheckedChildNodes(node, true);

            SetCheckedParentNodes(node, true);
        }

        /// <summary>
        /// Depth-first: each child copies its parent's CheckState before recursing, so the whole
        /// subtree ends with the starting node's state; check is only passed down.
        /// </summary>
        private void SetCheckedChildNodes(TreeListNode node, bool check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeListNode childNode = node.Nodes[i];
                childNode.CheckState = node.CheckState;
                SetCheckedChildNodes(childNode, check);
            }
        }

        /// <summary>
        /// Copies the node's CheckState to each ancestor in turn, up to the root, whose ParentNode
        /// is null; the siblings' states play no part.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, bool check)
        {
            if (node != null)
            {
                TreeListNode pn = node.ParentNode;

                if (pn != null)
                {
                    pn.CheckState = node.CheckState;
                    SetCheckedParentNodes(pn, check);
                }
            }
        }

        /// <summary>
        /// Maps the Type code to a state image: P 2, V 3, F 1, E 0, O 4, SA 5, C 6, L 7, A 8, S 9.
        /// Other codes, such as the root's "00", leave the index unchanged.
        /// </summary>
        private void TreeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {

            if (e.Node["Type"].ToString() == "P")
                e.NodeImageIndex = 2;

            if (e.Node["Type"].ToString() == "V")
                e.NodeImageIndex = 3;

            if (e.Node["Type"].ToString() == "F")
                e.NodeImageIndex = 1;

            if (e.Node["Type"].ToString() == "E")
                e.NodeImageIndex = 0;

            if (e.Node["Type"].ToString() == "O")
                e.NodeImageIndex = 4;

            if (e.Node["Type"].ToString() == "SA")
                e.NodeImageIndex = 5;

            if (e.Node["Type"].ToString() == "C")
                e.NodeImageIndex = 6;

            if (e.Node["Type"].ToString() == "L")
                e.NodeImageIndex = 7;

            if (e.Node["Type"].ToString() == "A")
                e.NodeImageIndex = 8;

            if (e.Node["Type"].ToString() == "S")
                e.NodeImageIndex = 9;
        }

        private void TreeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 32 is the space bar; a space on a checked node does nothing here.
            if (e.KeyValue == 32)
            {
                if (treeList1.FocusedNode.Checked == false)
                {
                    CheckNode(treeList1.FocusedNode);

                    // Reads the selection through the focused node's Id, so a focused node must
                    // exist.
                    GetSelectedTaskManagements(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedTaskManagementName, this.selectedTaskManagementId);

                    this.popupContainerEdit1.Text = this.selectedTaskManagementName[0].ToString().Trim();

                    // One pass of Replace: "4,,9" becomes "4,9", while ",,," becomes ",,".
                    this.idTaskManagementList = this.selectedTaskManagementName[2].ToString().Replace(",,", ",");
                }
            }
        }

        private void TreeList1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a click inside the square from (462, 24) to (476, 38), both ends included and
            // relative to the tree, re-reads the selection; no node is checked here.
            if (e.Location.X >= 462 && e.Location.X <= 476 &&
                e.Location.Y >= 24 && e.Location.Y <= 38)
            {
                GetSelectedTaskManagements(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedTaskManagementName, this.selectedTaskManagementId);

                this.popupContainerEdit1.Text = this.selectedTaskManagementName[0].ToString().Trim();

                this.idTaskManagementList = this.selectedTaskManagementName[2].ToString().Replace(",,", ",");
            }
        }

        /// <summary>
        /// A node that is not checked returns at once. Otherwise its current CheckState, which this
        /// method leaves as it is, is copied down and then up.
        /// </summary>
        private void UncheckNode(TreeListNode node)
        {
            if (node.Checked == false)
                return;

            SetCheckedChildNodes(node, false);

            SetCheckedParentNodes(node, false);

        }

        /// <summary>
        /// Runs every time the popup closes and needs a focused node. A visible grid is searched
        /// again; otherwise the grid's rows are dropped.
        /// </summary>
        private void PopupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            GetSelectedTaskManagements(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedTaskManagementName, this.selectedTaskManagementId);

            this.popupContainerEdit1.Text = this.selectedTaskManagementName[0].ToString().Trim();

            // Doubled commas in the list collapse to single ones, in one pass.
            this.idTaskManagementList = this.selectedTaskManagementName[2].ToString().Replace(",,", ",");

            if (this.gridControl1.Visible == true)
                Search();
            else
                this.gridControl1.DataSource = null;
        }

        /// <summary>
        /// Sets result to null, unbinds the grid, resets the dates to Misc.MinDate and Misc.MaxDate
        /// and clears the popup text. With a non-empty id list it re-reads the selection into
        /// idTaskManagementList, then repeats the resets, so the text ends empty.
        /// </summary>
        private void ClearForm()
        {
            this.result = null;

            this.gridControl1.DataSource = null;

            this.dateEditStart.EditValue = Misc.MinDate();

            this.dateEditStop.EditValue = Misc.MaxDate();

            this.popupContainerEdit1.Text = "";

            if (idTaskManagementList != "")
            {
                GetSelectedTaskManagements(this.treeList1.FocusedNode.GetValue("Id").ToString(), this.selectedTaskManagementName, this.selectedTaskManagementId);

                this.popupContainerEdit1.Text = this.selectedTaskManagementName[0].ToString().Trim();

                this.idTaskManagementList = this.selectedTaskManagementName[2].ToString().Replace(",,", ",");

                this.dateEditStart.EditValue = Misc.MinDate();

                this.dateEditStop.EditValue = Misc.MaxDate();

                this.popupContainerEdit1.Text = "";

                this.result = null;

                this.gridControl1.DataSource = null;
            }

        }

        private void ReportButton_Click(object sender, EventArgs e)
        {

        }

        private void SimpleButtonExit_Click(object sender, EventArgs e)
        {
            // Disposes the control and its components rather than hiding it.
            this.Dispose();
        }

        /// <summary>
        /// Reads the active panel of mdiController and that panel's report.
        /// </summary>
        private void MdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel =
            this.mdiController.ActiveDesignPanel;

            DevExpress.XtraReports.UI.XtraReport report = panel.Report;
        }

        private void SimpleButtonExport_Click(object sender, EventArgs e)
        {
            // Exports the grid's rows; with none, ExportToExcel returns without a file.
            ExportToExcel();


        }

        /// <summary>
        /// Disposes the designer components only when called from Dispose(), then the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same layout as the employee export, but with 10 columns. Row 1 holds a title merged over
        /// 15 columns, row 2 is empty, row 3 has the headers and records start in row 4. Every
        /// value is written as trimmed text, and only when it is neither null nor blank. The file
        /// is always Report.xlsx in main.clReportFolder, so each export replaces the last.
        /// </summary>
        private void ExportToExcel()
        {
            // DataRowCount counts the view's data rows after filtering; with none, no workbook is
            // made.
            if (this.gridView1.DataRowCount <= 0)
                return;


            using (var workbook = new XLWorkbook())
            {
                var worksheet = workbook.Worksheets.Add("Sample Sheet");
                var currentRow = 1;

                #region HEADER

                // Called on the main form before the sheet is built.
                main.populate_idDescription_TaskManagementHeadersPortuguese();

                // Columns 1 to 15 of row 1 become one merged cell in the range named Titles; the
                // borders stop at column 10.
                worksheet.Range(currentRow, 1, currentRow, 15).Merge().AddToNamed("Titles");

                var celula = worksheet.Cell(currentRow, 1);
                if (celula != null)
                {
                    string head = "Controlo de Produção";

                    celula.Value = head;
                }

                currentRow = currentRow + 1;
                #endregion

                #region Tabela

                // This second increment leaves row 2 empty, so the headers land in row 3.
                currentRow = currentRow + 1;

                #region Cabeçalho Tabela
                // Ten bold headers, each above the data column with the same number.
                worksheet.Cell(currentRow, 1).SetValue("Serviço").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 2).SetValue("Sector").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 3).SetValue("Número Colaborador").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 4).SetValue("Colaborador").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 5).SetValue("Equipamento").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 6).SetValue("Total h").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 7).SetValue("Custo").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 8).SetValue("Hora Inicio").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 9).SetValue("Hora Fim").Style.Font.Bold = true;
                worksheet.Cell(currentRow, 10).SetValue("Feito").Style.Font.Bold = true;
                #endregion

                #region Conteudo Tabela
                // Row handles follow the view's sorting and filtering, so the sheet matches the
                // grid's order.
                for (int i = 0; i < this.gridView1.DataRowCount; i++)
                {
                    currentRow = currentRow + 1;

                    #region Task
                    // A DBNull value becomes an empty string through ToString and is skipped like
                    // a blank one, leaving the cell empty.
                    if (this.gridView1.GetRowCellValue(i, "Task") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "Task").ToString().Trim() != "")
                        {
                            worksheet.Cell(currentRow, 1).Value = this.gridView1.GetRowCellValue(i, "Task").ToString().Trim();
                            worksheet.Cell(currentRow, 1).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 1).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                    #region Sector
                    if (this.gridView1.GetRowCellValue(i, "Sector") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "Sector").ToString().Trim() != "")
                        {
                            worksheet.Cell(currentRow, 2).Value = this.gridView1.GetRowCellValue(i, "Sector").ToString().Trim();
                            worksheet.Cell(currentRow, 2).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 2).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                    #region Employee Number
                    if (this.gridView1.GetRowCellValue(i, "EmployeeNumber") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "EmployeeNumber").ToString().Trim() != "")
                        {
                            // The employee number, like every value here, is written as trimmed
                            // text.
                            worksheet.Cell(currentRow, 3).Value = this.gridView1.GetRowCellValue(i, "EmployeeNumber").ToString().Trim();
                            worksheet.Cell(currentRow, 3).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 3).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                    #region Employee
                    if (this.gridView1.GetRowCellValue(i, "Employee") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "Employee").ToString().Trim() != "")
                        {
                            worksheet.Cell(currentRow, 4).Value = this.gridView1.GetRowCellValue(i, "Employee").ToString().Trim();
                            worksheet.Cell(currentRow, 4).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 4).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                    #region Máquina
                    if (this.gridView1.GetRowCellValue(i, "Machine") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "Machine").ToString().Trim() != "")
                        {
                            worksheet.Cell(currentRow, 5).Value = this.gridView1.GetRowCellValue(i, "Machine").ToString().Trim();
                            worksheet.Cell(currentRow, 5).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 5).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                    #region Total H
                    if (this.gridView1.GetRowCellValue(i, "Total") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "Total").ToString().Trim() != "")
                        {
                            // Total and Cost are written as text, not as numbers.
                            worksheet.Cell(currentRow, 6).Value = this.gridView1.GetRowCellValue(i, "Total").ToString().Trim();
                            worksheet.Cell(currentRow, 6).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 6).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                    #region Custo Horario
                    if (this.gridView1.GetRowCellValue(i, "Cost") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "Cost").ToString().Trim() != "")
                        {
                            worksheet.Cell(currentRow, 7).Value = this.gridView1.GetRowCellValue(i, "Cost").ToString().Trim();
                            worksheet.Cell(currentRow, 7).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 7).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion


                    #region StartDate
                    if (this.gridView1.GetRowCellValue(i, "StartDate") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "StartDate").ToString().Trim() != "")
                        {
                            // Dates are written as the text their ToString gives, so the format
                            // follows the current culture.
                            worksheet.Cell(currentRow, 8).Value = this.gridView1.GetRowCellValue(i, "StartDate").ToString().Trim();
                            worksheet.Cell(currentRow, 8).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 8).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                    #region EndDate
                    if (this.gridView1.GetRowCellValue(i, "EndDate") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "EndDate").ToString().Trim() != "")
                        {
                            worksheet.Cell(currentRow, 9).Value = this.gridView1.GetRowCellValue(i, "EndDate").ToString().Trim();
                            worksheet.Cell(currentRow, 9).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 9).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion


                    #region Done
                    if (this.gridView1.GetRowCellValue(i, "Done") != null)
                    {
                        if (this.gridView1.GetRowCellValue(i, "Done").ToString().Trim() != "")
                        {
                            // A boolean Done value is written as the text "True" or "False".
                            worksheet.Cell(currentRow, 10).Value = this.gridView1.GetRowCellValue(i, "Done").ToString().Trim();
                            worksheet.Cell(currentRow, 10).Style.Font.FontName = main.clReportFontName;
                            worksheet.Cell(currentRow, 10).Style.Font.FontSize = main.clReportFontSize;
                        }
                    }
                    #endregion

                }
                // From A1 to column 10 of the last record; three records fill rows 4 to 6, giving
                // A1:J6.
                var dataRange = worksheet.Range(worksheet.Cell(1, 1).Address, worksheet.Cell(currentRow, 10).Address);

                var theRange = dataRange;

                // Black outer border for range
                var borderWeight = XLBorderStyleValues.Thin;
                var borderColor = XLColor.Black;
                // Thin black lines go around the range and between all of its cells.
                theRange.Style.Border.OutsideBorder = borderWeight;
                theRange.Style.Border.OutsideBorderColor = borderColor;

                // Black inside borders for range
                theRange.Style.Border.InsideBorder = borderWeight;
                theRange.Style.Border.InsideBorderColor = borderColor;
                #endregion

                #endregion


                #region Exportar/Abrir Ficheiro Excel

                string folderPath = @"" + main.clReportFolder + "";

                // Directory.CreateDirectory also creates any missing parent folders.
                if (System.IO.Directory.Exists(folderPath) == false)
                    System.IO.Directory.CreateDirectory(folderPath);

                string myFile = @"" + main.clReportFolder + @"\Report.xlsx";

                // Overwrites any earlier Report.xlsx in the folder.
                workbook.SaveAs(myFile);
                if (File.Exists(@"" + main.clReportFolder + @"\Report.xlsx"))
                {
                    // Process.Start with the path opens the file in the program associated with
                    // .xlsx files.
                    System.Diagnostics.Process.Start(@"" + main.clReportFolder + @"\Report.xlsx");
                }
                else
                    return;
                #endregion

            }

        }

        /// <summary>
        /// Designer command handler that takes over Save and Save As for the panel it holds; other
        /// commands go to the next handler.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            readonly XRDesignPanel panel;
            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }

            public void HandleCommand(ReportCommand command, object[] args)
            {

                // Save As or an exact empty string opens the dialog. Any other value, including
                // null, goes straight to SaveReport.
                if (this.panel.ReportFileName == "" || command == ReportCommand.SaveFileAs)
                {
                    // The dialog has no filter and a blank name, and RestoreDirectory restores the
                    // working directory after it closes; cancelling saves nothing.
                    SaveFileDialog Openfiledialog1 = new SaveFileDialog();
                    Openfiledialog1.FilterIndex = 0;
                    Openfiledialog1.FileName = "";
                    Openfiledialog1.Title = "Gravar Design";

                    Openfiledialog1.RestoreDirectory = true;
                    if (Openfiledialog1.ShowDialog() == DialogResult.OK)
                    {
                        string clReportFolder = Openfiledialog1.FileName;

                        // The chosen full path is passed to SaveReport.
                        panel.SaveReport(clReportFolder);

                    }
                }
                else
                    panel.SaveReport(this.panel.ReportFileName);
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                // Claims SaveFile and SaveFileAs by setting useNextHandler false and returning
                // true; any other command returns false with useNextHandler true.
                useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs);
                return !useNextHandler;
            }
        }

    }
}
