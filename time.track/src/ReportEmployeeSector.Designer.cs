using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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
using time.track.logic;

namespace time.track
{
    public partial class ReportEmployeeSector
    {
        /// <summary>
        /// The screen's controls: the period, the departments (a tree in the pop-up of their
        /// field), the not completed filter, search, the grid of the employees' time per task and
        /// sector, export and exit.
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
            checkEditOnlyNotCompleted = new CheckEdit();
            simpleButtonSearch = new SimpleButton();
            simpleButtonExport = new SimpleButton();
            simpleButtonExit = new SimpleButton();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridColumnTask = new GridColumn();
            gridColumnSector = new GridColumn();
            gridColumnEmployeeNumber = new GridColumn();
            gridColumnEmployee = new GridColumn();
            gridColumnTotal = new GridColumn();
            gridColumnCost = new GridColumn();
            repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            repositoryItemTimeEdit2 = new RepositoryItemTimeEdit();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            imageCollection1 = new ImageCollection(components);
            dxErrorProvider1 = new DXErrorProvider(components);
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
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
            dateEditStop.Name = "dateEditStop";
            checkEditOnlyNotCompleted.Name = "checkEditOnlyNotCompleted";
            checkEditOnlyNotCompleted.Text = "Only not completed";
            simpleButtonSearch.Name = "simpleButtonSearch";
            simpleButtonExport.Name = "simpleButtonExport";
            simpleButtonExit.Name = "simpleButtonExit";

            // The departments, checked in the pop-up of their field: the root (all of them) and
            // one node per department.
            treeListColumnId.FieldName = "Id";
            treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnType.FieldName = "Type";
            treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnName.FieldName = "Name";
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnNumber.FieldName = "Number";
            treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeListColumnNumber.Visible = true;
            treeList1.Columns.AddRange(new[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.Dock = DockStyle.Fill;
            treeList1.Name = "treeList1";
            treeList1.OptionsView.ShowCheckBoxes = true;
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(300, 240);
            popupContainerEdit1.Name = "popupContainerEdit1";
            popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit1.QueryCloseUp += popupContainerEdit1_QueryCloseUp;

            // The time of each employee on each task in each sector, beside the task's and sector's.
            GridColumn[] columns = { gridColumnTask, gridColumnSector, gridColumnEmployeeNumber, gridColumnEmployee, gridColumnTotal, gridColumnCost };
            string[] fields = { "taskDescription", "sectorDescription", "employeeNumber", "sourceDescription", "totalHoursMinutes", "totalCost" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Caption = fields[i];
                columns[i].Visible = true;
                columns[i].VisibleIndex = i;
            }
            gridColumnTask.Name = "gridColumnTask";
            gridColumnSector.Name = "gridColumnSector";
            gridColumnEmployeeNumber.Name = "gridColumnEmployeeNumber";
            gridColumnEmployee.Name = "gridColumnEmployee";
            gridColumnTotal.Name = "gridColumnTotal";
            gridColumnCost.Name = "gridColumnCost";
            gridView1.Columns.AddRange(columns);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTimeEdit1, repositoryItemTimeEdit2, repositoryItemDateEdit1, repositoryItemImageComboBox1 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;

            layoutControl1.Controls.AddRange(new Control[] { dateEditStart, dateEditStop, popupContainerEdit1, checkEditOnlyNotCompleted, simpleButtonSearch, gridControl1, simpleButtonExport, simpleButtonExit, popupContainerControl1 });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControlItem1.Control = dateEditStart;
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem2.Control = dateEditStop;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem8.Control = popupContainerEdit1;
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem3.Control = checkEditOnlyNotCompleted;
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.TextVisible = false;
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
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem8, layoutControlItem3, emptySpaceItem1, layoutControlItem5, layoutControlItem4, emptySpaceItem2, layoutControlItem9, layoutControlItem6 });

            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Employees per sector";
            Controls.Add(groupControl1);
            Name = "ReportEmployeeSector";
            ((ISupportInitialize)treeList1).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The tree of the departments the user sees, under a root standing for all of them; each
        /// department's node holds its id in its Tag.
        /// </summary>
        private void LoadDepartments()
        {
            treeList1.Nodes.Clear();
            TreeListNode root = treeList1.AppendNode(new object[] { "-1", "main", FormMain.resources.GetString("All"), "" }, null);
            AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments(user != null ? user.IdUser : "");
            if (departments == null) return;
            foreach (DataRow department in departments.Rows)
                treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), "department", department["name"].ToString(), department["code"].ToString() }, root, department["idDepartment"].ToString());
            root.ExpandAll();
        }

        /// <summary>
        /// The condition that keeps the employees of the departments checked; none when the root
        /// (all of them) is checked.
        /// </summary>
        private string SelectedDepartmentsCondition()
        {
            TreeListNode root = treeList1.Nodes[0];
            if (root.CheckState == CheckState.Checked) return "";
            List<string> ids = new List<string>();
            selectedDepartmentsName.Clear();
            foreach (TreeListNode node in root.Nodes)
            {
                if (node.CheckState != CheckState.Checked) continue;
                ids.Add(ReportUtils.CheckQuotes(node.Tag.ToString()));
                selectedDepartmentsName.Add(node.GetDisplayText("treeListColumnName"));
            }
            return ids.Count == 0 ? " AND 1 = 0" : " AND idDepartment IN (" + string.Join(", ", ids) + ")";
        }

        /// <summary>
        /// Gives the main window back to the user once the report is closed.
        /// </summary>
        private void EnableComponentsParent(Control control)
        {
            if (main != null && !main.IsDisposed && !main.Disposing) main.Enabled = true;
        }
    }
}
