using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using time.track.utils;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class ReportTimesheet : DevExpress.XtraEditors.XtraUserControl
    {
        readonly DevExpress.Utils.ToolTipItem toolTipItem1;
        FormMain main;
        DateTime searchStart;
        DateTime searchStop;
        DataTable result;
        DataTable selectedEmployees;
        readonly System.Collections.ArrayList selectedDepartmentsName = new System.Collections.ArrayList();
        readonly System.Collections.ArrayList selectedEmployeesName = new System.Collections.ArrayList();
        readonly System.Collections.ArrayList selectedIdEmployees = new System.Collections.ArrayList();
        bool isAction;
        DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        System.ComponentModel.IContainer components;
        DevExpress.XtraEditors.GroupControl groupControl1;
        DevExpress.XtraLayout.LayoutControl layoutControl1;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        DevExpress.XtraEditors.DateEdit dateEditStop;
        DevExpress.XtraEditors.DateEdit dateEditStart;
        DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        DevExpress.XtraGrid.GridControl gridControl1;
        DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        DevExpress.Utils.ImageCollection imageCollection1;
        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        DevExpress.XtraTreeList.TreeList treeList1;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnprofession;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnExpectedWorkHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnLessHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit4;
        DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        DevExpress.XtraEditors.SimpleButton simpleButton1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        DevExpress.XtraEditors.SimpleButton bt_designerReport;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnprofessionDescription;
        DevExpress.XtraGrid.Columns.GridColumn gridColumncostCenter;
        DevExpress.XtraGrid.Columns.GridColumn gridColumndislocatedText;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnlessHoursMonth;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnplusHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnplusHoursMonth;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnextraHOursMonth;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnabsenceInfo;

        public ReportTimesheet()
        {
            InitializeComponent();
        }

        void treeList1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Clicks < 2)
            {
                return;
            }

            DevExpress.XtraTreeList.TreeList t = (DevExpress.XtraTreeList.TreeList)sender;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = t.GetNodeAt(e.X, e.Y);
            checkNode(node);
        }

        void simpleButtonSearch_Click(System.Object sender, System.EventArgs e)
        {
            if (simpleButtonSearch.Text.ToString() == main.resourceManager.GetString("search", main.culture))
            {
                searchPersonelFilss(false);
                if (isAction)
                {
                    bttGenerateReport.Enabled = true;
                    simpleButtonSearch.Text = main.resourceManager.GetString("clear", main.culture);
                }
            }
            else
            {
                bttGenerateReport.Enabled = false;
                dateEditStart.DateTime = Helper.getMonthPeriod(DateTime.Now).Start;
                dateEditStop.DateTime = Helper.getMonthPeriod(DateTime.Now).End;
                searchStart = dateEditStart.DateTime;
                searchStop = dateEditStop.DateTime;
                fillDepartmentEmployeesTree();
                gridControl1.DataSource = null;
                simpleButtonSearch.Text = main.resourceManager.GetString("search", main.culture);
            }
            treeList1.OptionsBehavior.Editable = !treeList1.OptionsBehavior.Editable;

        }

        void buildSelectedEmployeesList()
        {
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();
            selectedIdEmployees.Clear();

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeList1.GetNodeList())
            {
                if (node.CheckState == CheckState.Checked)
                {
                    if (node.GetValue("type").ToString() == "d")
                    {
                        selectedDepartmentsName.Add(node.GetValue("name"));
                        continue;
                    }
                    else
                    {
                        selectedEmployeesName.Add(node.GetValue("name"));
                        selectedIdEmployees.Add(node.GetValue("id"));
                    }
                }
            }
            //create the table with the employees
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("employeeId", Type.GetType("System.Int32"));
            selectedEmployees.Columns.Add("selectionType", Type.GetType("System.Int32"));

            for (int i = 0; i < selectedIdEmployees.Count; i++)
            {
                selectedEmployees.Rows.Add(new object[] { selectedIdEmployees[i], 1 });
            }
        }

        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
        {
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;

            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }

            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
            }

            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
            {
                return true;
            }
        }
    }
}
