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

namespace time.track
{
    public partial class ReportTaskSector
    {
        /// <summary>
        /// The screen's controls: the period, the tasks (a tree in the pop-up of their field),
        /// search, the grid of the work on the tasks in each sector, export and exit.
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
            gridColumnTask = new GridColumn();
            gridColumnSector = new GridColumn();
            gridColumnEmployeeNumber = new GridColumn();
            gridColumnEmployee = new GridColumn();
            gridColumnMachine = new GridColumn();
            gridColumnTotal = new GridColumn();
            gridColumnCost = new GridColumn();
            gridColumnStartDate = new GridColumn();
            gridColumnEndDate = new GridColumn();
            gridColumnDone = new GridColumn();
            repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            repositoryItemTimeEdit2 = new RepositoryItemTimeEdit();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            imageCollection1 = new ImageCollection(components);
            dxErrorProvider1 = new DXErrorProvider(components);
            layoutControlItem1 = new LayoutControlItem();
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

            // The tasks, checked in the pop-up of their field, under the company's root.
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

            // Each piece of work on a task: task, sector, employee, machine, hours, cost, start,
            // end, done.
            GridColumn[] columns = { gridColumnTask, gridColumnSector, gridColumnEmployeeNumber, gridColumnEmployee, gridColumnMachine, gridColumnTotal, gridColumnCost, gridColumnStartDate, gridColumnEndDate, gridColumnDone };
            string[] fields = { "Task", "Sector", "EmployeeNumber", "Employee", "Machine", "Total", "Cost", "StartDate", "EndDate", "Done" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Caption = fields[i];
                columns[i].Name = "gridColumn" + fields[i];
                columns[i].Visible = true;
                columns[i].VisibleIndex = i;
            }
            gridColumnDone.ColumnEdit = repositoryItemCheckEdit1;
            gridView1.Columns.AddRange(columns);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTimeEdit1, repositoryItemTimeEdit2, repositoryItemDateEdit1, repositoryItemImageComboBox1, repositoryItemCheckEdit1 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;

            layoutControl1.Controls.AddRange(new Control[] { dateEditStart, dateEditStop, popupContainerEdit1, simpleButtonSearch, gridControl1, simpleButtonExport, simpleButtonExit, popupContainerControl1 });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControlItem1.Control = dateEditStart;
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem2.Control = dateEditStop;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem8.Control = popupContainerEdit1;
            layoutControlItem8.Name = "layoutControlItem8";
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
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem8, emptySpaceItem1, layoutControlItem5, layoutControlItem4, emptySpaceItem2, layoutControlItem9, layoutControlItem6 });

            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Tasks per sector";
            Controls.Add(groupControl1);
            Name = "ReportTaskSector";
            Load += ReportTaskSector_Load;
            ((ISupportInitialize)treeList1).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The tasks checked in the tree (the company's root stands for all of them): their ids in
        /// ids; in names the editor's text (their names), the id of the node the user was on, and
        /// the list of their ids.
        /// </summary>
        private void GetSelectedTaskManagements(string idFocused, ArrayList names, ArrayList ids)
        {
            names.Clear();
            ids.Clear();
            ArrayList checkedNames = new ArrayList();
            foreach (TreeListNode node in treeList1.Nodes.Cast<TreeListNode>().SelectMany(root => root.Nodes.Cast<TreeListNode>()))
            {
                if (node.CheckState != CheckState.Checked) continue;
                ids.Add(node.GetValue("Id").ToString());
                checkedNames.Add(node.GetValue("Name").ToString());
            }
            names.Add(string.Join(", ", checkedNames.ToArray()));
            names.Add(idFocused);
            names.Add(string.Join(",", ids.ToArray()));
        }

        /// <summary>
        /// Shows the rows of the result whose task is one of those checked.
        /// </summary>
        private void syncGridWithDataTable()
        {
            DataTable rows = this.result.Clone();
            string[] ids = this.selectedTaskManagementId.Cast<string>().Select(id => id.ToLowerInvariant()).ToArray();
            foreach (DataRow row in this.result.Rows)
            {
                if (ids.Contains(row["IdTaskManagement"].ToString().ToLowerInvariant()))
                    rows.ImportRow(row);
            }
            this.gridControl1.DataSource = rows;
        }
    }
}
