using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace time.track
{
    public partial class ReportTaskManagementProduction
    {
        /// <summary>
        /// The screen's controls: the period, the tasks (a tree in the pop-up of their field),
        /// the index recalculation, search, the grid of their production, delete, designer,
        /// export and exit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupControl1 = new GroupControl();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            dateEditStart = new DateEdit();
            dateEditStop = new DateEdit();
            popupContainerEdit1 = new PopupContainerEdit();
            popupContainerControl1 = new PopupContainerControl();
            treeList1 = new TreeList();
            treeListColumnId = new TreeListColumn();
            treeListColumnType = new TreeListColumn();
            treeListColumnName = new TreeListColumn();
            treeListColumnNumber = new TreeListColumn();
            simpleButtonSearch = new SimpleButton();
            simpleButtonExport = new SimpleButton();
            simpleButtonExit = new SimpleButton();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            GridColumn[] columns = { gridColumnIdTaskManagementProduction = new GridColumn(), gridColumnIdTaskManagement = new GridColumn(), gridColumnIdTaskManagementUnits = new GridColumn(),
                gridColumnIdEmployees = new GridColumn(), gridColumnNumber = new GridColumn(), gridColumnName = new GridColumn(), gridColumnTaskManagementName = new GridColumn(),
                gridColumnTaskManagementUnitsName = new GridColumn(), gridColumnStartDate = new GridColumn(), gridColumnEndDate = new GridColumn(), gridColumnQuantity = new GridColumn(),
                gridColumnNumberMinutes = new GridColumn(), gridColumnAverage = new GridColumn(), gridColumnIndex = new GridColumn(), gridColumnPackageHours = new GridColumn(),
                gridColumnWaste = new GridColumn(), gridColumnObservations = new GridColumn() };
            checkEditRecalcularIndex = new CheckEdit();
            simpleButtonDelete = new SimpleButton();
            bttGenerateReport = new SimpleButton();
            bt_designerReport = new SimpleButton();
            repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            repositoryItemTimeEdit2 = new RepositoryItemTimeEdit();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            imageCollection1 = new ImageCollection(components);
            dxErrorProvider1 = new DXErrorProvider(components);
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem10 = new LayoutControlItem();
            layoutControlItem11 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem9 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            ((ISupportInitialize)treeList1).BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();

            dateEditStart.Name = "dateEditStart";
            dateEditStart.EditValue = System.DateTime.Today;
            dateEditStop.Name = "dateEditStop";
            dateEditStop.EditValue = System.DateTime.Today;

            checkEditRecalcularIndex.Name = "checkEditRecalcularIndex";
            checkEditRecalcularIndex.Text = "Recalculate index";

            // The tasks, checked in the pop-up of their field, under the company's root.
            treeListColumnId.FieldName = "Id";
            treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnType.FieldName = "Type";
            treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnName.FieldName = "Name";
            treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnNumber.FieldName = "Number";
            treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeList1.Columns.AddRange(new[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.Dock = DockStyle.Fill;
            treeList1.Name = "treeList1";
            treeList1.OptionsView.ShowCheckBoxes = true;
            treeList1.KeyDown += treeList1_KeyDown;
            treeList1.MouseDown += treeList1_MouseDown;
            treeList1.GetStateImage += treeList1_GetStateImage;
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(300, 240);
            popupContainerEdit1.Name = "popupContainerEdit1";
            popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit1.Closed += popupContainerControl1_Leave;
            popupContainerEdit1.Closed += popupContainerEdit1_Closed;

            simpleButtonSearch.Name = "simpleButtonSearch";
            simpleButtonSearch.Text = GeneralUtils.GetResourceByName("Search");
            simpleButtonSearch.Click += simpleButtonSearch_Click;
            simpleButtonExport.Name = "simpleButtonExport";
            simpleButtonExport.Text = GeneralUtils.GetResourceByName("Export");
            simpleButtonExport.Click += simpleButtonExport_Click;
            simpleButtonExit.Name = "simpleButtonExit";
            simpleButtonExit.Text = GeneralUtils.GetResourceByName("Exit");
            simpleButtonExit.Click += simpleButtonExit_Click;
            simpleButtonDelete.Name = "simpleButtonDelete";
            simpleButtonDelete.Text = GeneralUtils.GetResourceByName("Delete");
            simpleButtonDelete.Click += simpleButtonDelete_Click;
            bttGenerateReport.Name = "bttGenerateReport";
            bttGenerateReport.Text = GeneralUtils.GetResourceByName("Report");
            bttGenerateReport.Click += bttGenerateReport_Click;
            bt_designerReport.Name = "bt_designerReport";
            bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            bt_designerReport.Click += designToolStripMenuItem_Click;

            // Each production of the tasks checked: ids, employee, task, units, period, quantity,
            // minutes, average, index, package hours, waste, observations.
            string[] fields = { "IdTaskManagementProduction", "IdTaskManagement", "IdTaskManagementUnits", "IdEmployees", "Number", "Name", "TaskManagementName", "TaskManagementUnitsName",
                "StartDate", "EndDate", "Quantity", "NumberMinutes", "Average", "Index", "PackageHours", "Waste", "Observations" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Caption = GeneralUtils.GetResourceByName(fields[i]);
                columns[i].Name = "gridColumn" + fields[i];
                columns[i].Visible = i > 3;
                columns[i].VisibleIndex = i > 3 ? i - 4 : -1;
            }
            gridView1.Columns.AddRange(columns);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTimeEdit1, repositoryItemTimeEdit2, repositoryItemDateEdit1, repositoryItemImageComboBox1 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;

            layoutControl1.Controls.AddRange(new Control[] { dateEditStart, dateEditStop, popupContainerEdit1, checkEditRecalcularIndex, simpleButtonSearch, gridControl1, simpleButtonDelete, bttGenerateReport, bt_designerReport, simpleButtonExport, simpleButtonExit, popupContainerControl1 });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControlItem1.Control = dateEditStart;
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem2.Control = dateEditStop;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem8.Control = popupContainerEdit1;
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem11.Control = checkEditRecalcularIndex;
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.TextVisible = false;
            layoutControlItem10.Control = simpleButtonDelete;
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.TextVisible = false;
            layoutControlItem3.Control = bttGenerateReport;
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.TextVisible = false;
            layoutControlItem7.Control = bt_designerReport;
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.TextVisible = false;
            layoutControlItem5.Control = simpleButtonSearch;
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.TextVisible = false;
            layoutControlItem4.Control = gridControl1;
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.TextVisible = false;
            layoutControlItem9.Control = simpleButtonExport;
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.TextVisible = false;
            layoutControlItem6.Control = simpleButtonExit;
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.TextVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem8, layoutControlItem11, emptySpaceItem1, layoutControlItem5, layoutControlItem4, emptySpaceItem2, layoutControlItem10, layoutControlItem3, layoutControlItem7, layoutControlItem9, layoutControlItem6 });

            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Production per task";
            Controls.Add(groupControl1);
            Name = "ReportTaskManagementProduction";
            ((ISupportInitialize)treeList1).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The tree of the tasks: the company's root (Type 0) and one node per task (Type 2).
        /// </summary>
        private void FillTaskManagementsTree()
        {
            treeList1.Nodes.Clear();
            TreeListNode root = treeList1.AppendNode(new object[] { "-1", 0, BLLQueryTaskManagements.HeaderTitleCompany(), "" }, null);
            foreach (DataRow task in BLLTaskManagements.Select().Rows)
                treeList1.AppendNode(new object[] { task["idTaskManagement"].ToString(), 2, task["Description"].ToString(), task["Code"].ToString() }, root);
            root.ExpandAll();
        }

        /// <summary>
        /// Checks or unchecks a node with all the nodes under it.
        /// </summary>
        private void setNodeCheckStatus(TreeListNode node, CheckState state)
        {
            node.CheckState = state;
            foreach (TreeListNode child in node.Nodes)
                setNodeCheckStatus(child, state);
        }

        /// <summary>
        /// The field of the tasks shows the names of those checked once its pop-up closes.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            popupContainerEdit1.Text = string.Join(", ", selectedTaskManagementName.Cast<object>().Select(n => n.ToString()));
        }

        /// <summary>
        /// The production searched in the report viewer (as the employees' production screen), the
        /// report bound as its designer binds it (data set "Data", table "TaskManagement").
        /// </summary>
        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            DataTable table = result.Copy();
            table.TableName = "TaskManagement";
            DataSet data = new DataSet("Data");
            data.Tables.Add(table);
            FormReportViewer viewer = new FormReportViewer();
            viewer.Initialize(new DesignReportTaskManagementProduction { DataSource = data });
            viewer.Show();
        }

        /// <summary>
        /// Closes the report's page.
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.hGv();
        }
    }
}
