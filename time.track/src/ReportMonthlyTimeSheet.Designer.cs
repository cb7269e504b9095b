using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using static time.track.FormMain;

namespace time.track
{
    partial class ReportMonthlyTimeSheet
    {
        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumndiurnalWork = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnhasAbsences = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.bt_designerReport.Name = "bt_designerReport";
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.treeList1.Name = "treeList1";
            this.gridControl1.Name = "gridControl1";
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Height = 120;
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl1.Dock = DockStyle.Fill;
            // The tree: id_employee (-1 for all), type ("1" all/department, "0" employee), name, number.
            this.treeListColumnId.FieldName = "id_employee";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnType.FieldName = "type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.Dock = DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            // The grid's fields: the day resume's (logicReportGeneral.ConsultData).
            AddColumn(this.gridColumnEmpId, "idEmployees", false);
            AddColumn(this.gridColumnEmpNumber, "number", true);
            this.gridColumnEmpNumber.Caption = GeneralUtils.GetResourceByName("Number");
            AddColumn(this.gridColumnEmpName, "name", true);
            this.gridColumnEmpName.Caption = GeneralUtils.GetResourceByName("Name");
            AddColumn(this.gridColumnEmpDep, "depName", true);
            this.gridColumnEmpDep.Caption = GeneralUtils.GetResourceByName("Department");
            AddColumn(this.gridColumnDate, "date", true);
            this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
            AddColumn(this.gridColumnMovEntry1, "movEntry1", true);
            this.gridColumnMovEntry1.Caption = GeneralUtils.GetResourceByName("Entry1");
            AddColumn(this.gridColumnMovExit1, "movExit1", true);
            this.gridColumnMovExit1.Caption = GeneralUtils.GetResourceByName("Exit1");
            AddColumn(this.gridColumndiurnalWork, "efectiveHours", true);
            this.gridColumndiurnalWork.Caption = GeneralUtils.GetResourceByName("EffectiveHours");
            AddColumn(this.gridColumnhasAbsences, "absenceInfo", true);
            this.gridColumnhasAbsences.Caption = GeneralUtils.GetResourceByName("AbsenceInfo");
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButtonRecalculate.Text = GeneralUtils.GetResourceByName("Recalculate");
            this.layoutControlItem10.Control = this.simpleButtonRecalculate;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControl1.Controls.Add(this.simpleButtonRecalculate);

            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem2.Control = this.dateEditStop;
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem12.Control = this.bt_designerReport;
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlItem11.Control = this.simpleButtonExit;
            this.layoutControlItem4.Control = this.gridControl1;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem8, this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem6,
                this.emptySpaceItem2, this.layoutControlItem12, this.layoutControlItem3, this.emptySpaceItem3, this.layoutControlItem11 });
            this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.dateEditStart, this.dateEditStop, this.simpleButtonSearch,
                this.bt_designerReport, this.bttGenerateReport, this.simpleButtonExit });

            this.treeList1.GetStateImage += this.TreeList1_GetStateImage;
            this.treeList1.KeyDown += this.TreeList1_KeyDown;
            this.treeList1.MouseClick += this.TreeList1_MouseClick;
            // Recalculate runs on the employees checked: the choice applied (a click on the editor),
            // or else the tree's as it stands.
            this.simpleButtonRecalculate.Click += (s, e) =>
            {
                if (treeList1.Nodes.Count == 0 || !MyCommon.CheckSelectedItemsListNet(treeList1)) return;
                if (selectedIdEmployees.Count == 0) ApplySelection_Click(s, e);
                ActivateBackground(true);
            };
            this.popupContainerEdit1.Click += this.PopupContainerEdit1_Click;
            this.popupContainerEdit1.Closed += this.PopupContainerEdit1_Closed;
            this.dateEditStart.Validating += this.DateEditStart_Validating;
            this.dateEditStop.Validating += this.DateEditStop_Validating;
            this.simpleButtonSearch.Click += this.SimpleButtonSearch_Click;
            this.bttGenerateReport.Click += this.GenerateReport_Click;
            // Edit model opens the report's layout in the designer (MdiController_DesignPanelLoaded).
            this.bt_designerReport.Click += (s, e) => { mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController(); mdiController.DesignPanelLoaded += MdiController_DesignPanelLoaded; mdiController.OpenReport(new XtraReportMonthlyTimeSheet(Parametro.appLogic.Logic)); };
            this.simpleButtonExit.Click += (s, e) => main.removeXtraUserControl(this);
            this.Load += this.ReportMonthlyTimeSheet_Load;

            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.popupContainerControl1);
            this.Name = "ReportMonthlyTimeSheet";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        private void AddColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName, bool visible)
        {
            column.FieldName = fieldName;
            column.Visible = visible;
            this.gridView1.Columns.Add(column);
        }

        /// <summary>
        /// The tree: all (-1) above the user's departments, each with its employees, none checked.
        /// </summary>
        private void ReportMonthlyTimeSheet_Load(object sender, EventArgs e)
        {
            if (treeList1.Nodes.Count > 0)
                return;
            treeList1.BeginUnboundLoad();
            TreeListNode all = treeList1.AppendNode(new object[] { "-1", "1", FormMain.LanguageHelper.AllSelected, "" }, null);
            foreach (object[] item in ReportEmployeesTree.Departments(main.logicLayer))
            {
                DataRow department = (DataRow)item[0];
                TreeListNode d = treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), "1", department["name"].ToString(), department["code"].ToString() }, all);
                foreach (DataRow employee in (DataRow[])item[1])
                    treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), "0", employee["name"].ToString(), employee["number"].ToString() }, d);
            }
            treeList1.EndUnboundLoad();
            treeList1.ExpandAll();
        }
    }
}
