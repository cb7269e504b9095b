using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace time.track
{
    public partial class ReportMachinesSector
    {
        /// <summary>
        /// The screen's controls: the period, the machines, search, the grid of the time of each
        /// machine per task and sector, export and exit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupControl1 = new GroupControl();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            dateEditStart = new DateEdit();
            dateEditStop = new DateEdit();
            checkedComboBoxEditMachines = new CheckedComboBoxEdit();
            simpleButtonSearch = new SimpleButton();
            simpleButtonExport = new SimpleButton();
            simpleButtonExit = new SimpleButton();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridColumnTask = new GridColumn();
            gridColumnSector = new GridColumn();
            gridColumnTotal = new GridColumn();
            gridColumnCost = new GridColumn();
            gridColumnMachine = new GridColumn();
            gridColumnEmployeeStarted = new GridColumn();
            gridColumnEmployeeFinished = new GridColumn();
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
            layoutControlItem9 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();

            dateEditStart.Name = "dateEditStart";
            dateEditStop.Name = "dateEditStop";
            checkedComboBoxEditMachines.Name = "checkedComboBoxEditMachines";
            simpleButtonSearch.Name = "simpleButtonSearch";
            simpleButtonExport.Name = "simpleButtonExport";
            simpleButtonExit.Name = "simpleButtonExit";

            // The time of each machine on each task in each sector: task, sector, machine, minutes,
            // cost, the employees who started and finished it.
            GridColumn[] columns = { gridColumnTask, gridColumnSector, gridColumnMachine, gridColumnTotal, gridColumnCost, gridColumnEmployeeStarted, gridColumnEmployeeFinished };
            string[] fields = { "task", "sector", "machine", "totalMinutes", "cost", "employeeStarted", "employeeFinished" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Caption = fields[i];
                columns[i].Visible = true;
                columns[i].VisibleIndex = i;
            }
            gridColumnTask.Name = "gridColumnTask";
            gridColumnSector.Name = "gridColumnSector";
            gridColumnTotal.Name = "gridColumnTotal";
            gridColumnCost.Name = "gridColumnCost";
            gridColumnMachine.Name = "gridColumnMachine";
            gridColumnEmployeeStarted.Name = "gridColumnEmployeeStarted";
            gridColumnEmployeeFinished.Name = "gridColumnEmployeeFinished";
            gridView1.Columns.AddRange(columns);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTimeEdit1, repositoryItemTimeEdit2, repositoryItemDateEdit1, repositoryItemImageComboBox1 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;

            layoutControl1.Controls.AddRange(new Control[] { dateEditStart, dateEditStop, checkedComboBoxEditMachines, simpleButtonSearch, gridControl1, simpleButtonExport, simpleButtonExit });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControlItem1.Control = dateEditStart;
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem2.Control = dateEditStop;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem3.Control = checkedComboBoxEditMachines;
            layoutControlItem3.Name = "layoutControlItem3";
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
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, emptySpaceItem1, layoutControlItem5, layoutControlItem4, emptySpaceItem2, layoutControlItem9, layoutControlItem6 });

            groupControl1.Controls.Add(layoutControl1);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Machines per sector";
            Controls.Add(groupControl1);
            Name = "ReportMachinesSector";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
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
