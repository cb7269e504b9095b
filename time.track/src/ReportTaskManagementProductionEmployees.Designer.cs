using System;
using System.Collections;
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
using time.track.logic.Reporting;

namespace time.track
{
    public partial class ReportTaskManagementProductionEmployees
    {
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
                gridColumnAccumulated = new GridColumn(), gridColumnObservations = new GridColumn() };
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

            // The employees, checked in the pop-up of their field, under the company's root.
            treeListColumnId.FieldName = "Id";
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnType.FieldName = "Type";
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnName.FieldName = "Name";
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnNumber.FieldName = "Number";
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeList1.Columns.AddRange(new[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.Dock = DockStyle.Fill;
            treeList1.Name = "treeList1";
            treeList1.OptionsView.ShowCheckBoxes = true;
            treeList1.KeyDown += TreeList1_KeyDown;
            treeList1.MouseClick += TreeList1_MouseClick;
            treeList1.GetStateImage += TreeList1_GetStateImage;
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(300, 240);
            popupContainerEdit1.Name = "popupContainerEdit1";
            popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit1.QueryPopUp += PopupContainerEdit1_QueryPopUp;
            popupContainerEdit1.QueryCloseUp += PopupContainerEdit1_QueryCloseUp;
            popupContainerEdit1.Closed += PopupContainerEdit1_Closed;

            simpleButtonSearch.Name = "simpleButtonSearch";
            simpleButtonSearch.Click += SimpleButtonSearch_Click;
            simpleButtonExport.Name = "simpleButtonExport";
            simpleButtonExport.Click += SimpleButtonExport_Click;
            simpleButtonExit.Name = "simpleButtonExit";
            simpleButtonExit.Click += SimpleButtonExit_Click;
            simpleButtonDelete.Name = "simpleButtonDelete";
            // No code of the report holds a job for it.
            simpleButtonDelete.Visible = false;
            bttGenerateReport.Name = "bttGenerateReport";
            bttGenerateReport.Click += BttGenerateReport_Click;
            bt_designerReport.Name = "bt_designerReport";
            bt_designerReport.Click += BtDesignerReport_Click;

            // Each production of the employees checked: ids, employee, task, units, period,
            // quantity, minutes, average, index, package hours, accumulated, observations.
            string[] fields = { "IdTaskManagementProduction", "IdTaskManagement", "IdTaskManagementUnits", "IdEmployees", "Number", "Name", "TaskManagementName", "TaskManagementUnitsName",
                "StartDate", "EndDate", "Quantity", "NumberMinutes", "Average", "Index", "PackageHours", "Accumulated", "Observations" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Caption = fields[i];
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
            groupControl1.Text = "Production per employee";
            Controls.Add(groupControl1);
            Name = "ReportTaskManagementProductionEmployees";
            Load += ReportTaskManagementProductionEmployees_Load;
            ((ISupportInitialize)treeList1).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The production report of the production shown (its table "TaskManagement").
        /// </summary>
        private DesignReportTaskManagementProduction ProductionReport()
        {
            DataSet data = new DataSet("Data");
            DataTable table = (this.result ?? new DataTable()).Copy();
            table.TableName = "TaskManagement";
            data.Tables.Add(table);
            return new DesignReportTaskManagementProduction { DataSource = data };
        }

        /// <summary>
        /// Whether an employee (or the company's root) is checked in the tree.
        /// </summary>
        private bool HasCheckedNodes()
        {
            return treeList1.Nodes.Cast<TreeListNode>().Any(root => root.CheckState == CheckState.Checked || root.Nodes.Cast<TreeListNode>().Any(n => n.CheckState == CheckState.Checked));
        }

        /// <summary>
        /// The employees checked in the tree (all of them with the company's root checked): in
        /// employees their Id and Name; in names the editor's text (their names), the id of the
        /// node the user was on, and the list of their ids. The tree holds no departments.
        /// </summary>
        private void GetSelectedEmployees(string idFocused, ArrayList names, ArrayList departments, DataTable employees)
        {
            names.Clear();
            departments.Clear();
            employees.Clear();
            if (!employees.Columns.Contains("Id")) employees.Columns.Add("Id", typeof(string));
            if (!employees.Columns.Contains("Name")) employees.Columns.Add("Name", typeof(string));
            foreach (TreeListNode root in treeList1.Nodes)
            {
                foreach (TreeListNode node in root.Nodes)
                {
                    if (node.CheckState == CheckState.Checked || root.CheckState == CheckState.Checked)
                        employees.Rows.Add(node.GetValue("Id").ToString(), node.GetValue("Name").ToString());
                }
            }
            names.Add(string.Join(", ", employees.Rows.Cast<DataRow>().Select(r => r["Name"].ToString())));
            names.Add(idFocused);
            names.Add(string.Join(",", employees.Rows.Cast<DataRow>().Select(r => r["Id"].ToString())));
        }

        /// <summary>
        /// The production of the employees checked between the dates (whole days), through the
        /// logic's logicReportTaskManagementProductionEmployees, one employee at a time, under the
        /// names of the grid's columns.
        /// </summary>
        private DataTable ConsultProduction()
        {
            DataTable rows = new DataTable("TaskManagementProductionEmployees");
            foreach (string column in new[] { "IdTaskManagementProduction", "IdTaskManagement", "IdTaskManagementUnits", "IdEmployees", "Number", "Name", "TaskManagementName", "TaskManagementUnitsName", "Observations" })
                rows.Columns.Add(column, typeof(string));
            rows.Columns.Add("StartDate", typeof(DateTime));
            rows.Columns.Add("EndDate", typeof(DateTime));
            foreach (string column in new[] { "Quantity", "NumberMinutes", "Average", "Index", "PackageHours", "Accumulated" })
                rows.Columns.Add(column, typeof(double));

            DateTime start = this.dateEditStart.DateTime.Date;
            DateTime stop = this.dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1);
            foreach (Employees employee in Employees.EmployeesList3("", true, true, false, false, Values.LANGUAGE, ""))
            {
                if (!this.selectedEmployees.Rows.Cast<DataRow>().Any(r => r["Id"].ToString() == employee.IdEmployee)) continue;
                DataTable production = logicReportTaskManagementProductionEmployees.ConsultData(Parametro.appLogic.Logic, employee.IdEmployee, start, stop, this.checkEditRecalcularIndex.Checked);
                if (production == null) continue;
                foreach (DataRow p in production.Rows)
                {
                    rows.Rows.Add(p["idTaskManagementProduction"].ToString(), p["idTaskManagement"].ToString(), p["idTaskManagementUnits"].ToString(), employee.IdEmployee, employee.Number, employee.EmployeeNameString,
                        p["taskManagementName"].ToString(), p["units"].ToString(), p["observations"].ToString(), p["startDate"], p["endDate"],
                        p["quantity"], p["numberMinutes"], p["average"], p["indexProduction"], p["packageHours"], p["accumulated"]);
                }
            }
            return rows;
        }
    }
}
