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
        DevExpress.XtraEditors.SimpleButton bttGenerateReport;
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
            if (simpleButtonSearch.Text.ToString() == main.resourceManager.GetString("Search", main.culture))
            {
                searchPersonelFilss(false);
                if (isAction)
                {
                    bttGenerateReport.Enabled = true;
                    simpleButtonSearch.Text = main.resourceManager.GetString("Clear", main.culture);
                }
            }
            else
            {
                bttGenerateReport.Enabled = false;
                dateEditStart.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                dateEditStop.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
                searchStart = dateEditStart.DateTime;
                searchStop = dateEditStop.DateTime;
                fillDepartmentEmployeesTree();
                gridControl1.DataSource = null;
                simpleButtonSearch.Text = main.resourceManager.GetString("Search", main.culture);
            }
            treeList1.OptionsBehavior.Editable = simpleButtonSearch.Text.ToString() == main.resourceManager.GetString("Search", main.culture);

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
            selectedEmployees.Columns.Add("employeeId", Type.GetType("System.String"));
            selectedEmployees.Columns.Add("selectionType", Type.GetType("System.Int32"));

            for (int i = 0; i < selectedIdEmployees.Count; i++)
            {
                selectedEmployees.Rows.Add(new object[] { selectedIdEmployees[i], 1 });
            }
        }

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
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExpectedWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEfectiveWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLessHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnlessHoursMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnplusHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnplusHoursMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtraHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnextraHOursMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnabsenceInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnprofession = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnprofessionDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumncostCenter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumndislocatedText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButton1.Name = "simpleButton1";
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.bt_designerReport.Name = "bt_designerReport";
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "Folha de horas";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.treeListColumnId.FieldName = "id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.FieldName = "type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.FieldName = "number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.simpleButtonSearch.Text = "Pesquisar";
            this.simpleButtonRecalculate.Text = "Recalcular";
            this.simpleButton1.Text = "Atualizar";
            this.bttGenerateReport.Text = "Gerar Relatório";
            this.bttGenerateReport.Enabled = false;
            this.bt_designerReport.Text = "Relatório";
            this.simpleButtonExit.Text = "Sair";
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridColumnEmpNumber.Caption = "Nº";
            this.gridColumnEmpNumber.FieldName = "rhEmployeeNumber";
            this.gridColumnEmpNumber.Name = "gridColumnEmpNumber";
            this.gridColumnEmpNumber.Visible = true;
            this.gridColumnEmpNumber.VisibleIndex = 0;
            this.gridColumnEmpName.Caption = "Nome";
            this.gridColumnEmpName.FieldName = "name";
            this.gridColumnEmpName.Name = "gridColumnEmpName";
            this.gridColumnEmpName.Visible = true;
            this.gridColumnEmpName.VisibleIndex = 1;
            this.gridColumnDate.Caption = "Data";
            this.gridColumnDate.FieldName = "date";
            this.gridColumnDate.Name = "gridColumnDate";
            this.gridColumnDate.Visible = true;
            this.gridColumnDate.VisibleIndex = 2;
            this.gridColumnMovEntry1.Caption = "Entrada 1";
            this.gridColumnMovEntry1.FieldName = "movEntry1";
            this.gridColumnMovEntry1.Name = "gridColumnMovEntry1";
            this.gridColumnMovEntry1.Visible = true;
            this.gridColumnMovEntry1.VisibleIndex = 3;
            this.gridColumnMovExit1.Caption = "Saída 1";
            this.gridColumnMovExit1.FieldName = "movExit1";
            this.gridColumnMovExit1.Name = "gridColumnMovExit1";
            this.gridColumnMovExit1.Visible = true;
            this.gridColumnMovExit1.VisibleIndex = 4;
            this.gridColumnMovEntry2.Caption = "Entrada 2";
            this.gridColumnMovEntry2.FieldName = "movEntry2";
            this.gridColumnMovEntry2.Name = "gridColumnMovEntry2";
            this.gridColumnMovEntry2.Visible = true;
            this.gridColumnMovEntry2.VisibleIndex = 5;
            this.gridColumnMovExit2.Caption = "Saída 2";
            this.gridColumnMovExit2.FieldName = "movExit2";
            this.gridColumnMovExit2.Name = "gridColumnMovExit2";
            this.gridColumnMovExit2.Visible = true;
            this.gridColumnMovExit2.VisibleIndex = 6;
            this.gridColumnMovEntry3.Caption = "Entrada 3";
            this.gridColumnMovEntry3.FieldName = "movEntry3";
            this.gridColumnMovEntry3.Name = "gridColumnMovEntry3";
            this.gridColumnMovEntry3.Visible = true;
            this.gridColumnMovEntry3.VisibleIndex = 7;
            this.gridColumnMovExit3.Caption = "Saída 3";
            this.gridColumnMovExit3.FieldName = "movExit3";
            this.gridColumnMovExit3.Name = "gridColumnMovExit3";
            this.gridColumnMovExit3.Visible = true;
            this.gridColumnMovExit3.VisibleIndex = 8;
            this.gridColumnMovEntry4.Caption = "Entrada 4";
            this.gridColumnMovEntry4.FieldName = "movEntry4";
            this.gridColumnMovEntry4.Name = "gridColumnMovEntry4";
            this.gridColumnMovEntry4.Visible = true;
            this.gridColumnMovEntry4.VisibleIndex = 9;
            this.gridColumnMovExit4.Caption = "Saída 4";
            this.gridColumnMovExit4.FieldName = "movExit4";
            this.gridColumnMovExit4.Name = "gridColumnMovExit4";
            this.gridColumnMovExit4.Visible = true;
            this.gridColumnMovExit4.VisibleIndex = 10;
            this.gridColumnExpectedWorkHours.Caption = "Previstas";
            this.gridColumnExpectedWorkHours.FieldName = "expectedHours";
            this.gridColumnExpectedWorkHours.Name = "gridColumnExpectedWorkHours";
            this.gridColumnExpectedWorkHours.Visible = true;
            this.gridColumnExpectedWorkHours.VisibleIndex = 11;
            this.gridColumnEfectiveWorkHours.Caption = "Efetivas";
            this.gridColumnEfectiveWorkHours.FieldName = "efectiveHours";
            this.gridColumnEfectiveWorkHours.Name = "gridColumnEfectiveWorkHours";
            this.gridColumnEfectiveWorkHours.Visible = true;
            this.gridColumnEfectiveWorkHours.VisibleIndex = 12;
            this.gridColumnLessHours.Caption = "Horas a menos";
            this.gridColumnLessHours.FieldName = "lessHours";
            this.gridColumnLessHours.Name = "gridColumnLessHours";
            this.gridColumnLessHours.Visible = true;
            this.gridColumnLessHours.VisibleIndex = 13;
            this.gridColumnlessHoursMonth.Caption = "Horas a menos (mês)";
            this.gridColumnlessHoursMonth.FieldName = "lessHoursMonth";
            this.gridColumnlessHoursMonth.Name = "gridColumnlessHoursMonth";
            this.gridColumnlessHoursMonth.Visible = true;
            this.gridColumnlessHoursMonth.VisibleIndex = 14;
            this.gridColumnplusHours.Caption = "Horas a mais";
            this.gridColumnplusHours.FieldName = "plusHours";
            this.gridColumnplusHours.Name = "gridColumnplusHours";
            this.gridColumnplusHours.Visible = true;
            this.gridColumnplusHours.VisibleIndex = 15;
            this.gridColumnplusHoursMonth.Caption = "Horas a mais (mês)";
            this.gridColumnplusHoursMonth.FieldName = "plusHoursMonth";
            this.gridColumnplusHoursMonth.Name = "gridColumnplusHoursMonth";
            this.gridColumnplusHoursMonth.Visible = true;
            this.gridColumnplusHoursMonth.VisibleIndex = 16;
            this.gridColumnExtraHours.Caption = "Extra";
            this.gridColumnExtraHours.FieldName = "extraHours";
            this.gridColumnExtraHours.Name = "gridColumnExtraHours";
            this.gridColumnExtraHours.Visible = true;
            this.gridColumnExtraHours.VisibleIndex = 17;
            this.gridColumnextraHOursMonth.Caption = "Extra (mês)";
            this.gridColumnextraHOursMonth.FieldName = "extraHOursMonth";
            this.gridColumnextraHOursMonth.Name = "gridColumnextraHOursMonth";
            this.gridColumnextraHOursMonth.Visible = true;
            this.gridColumnextraHOursMonth.VisibleIndex = 18;
            this.gridColumnabsenceInfo.Caption = "Ausências";
            this.gridColumnabsenceInfo.FieldName = "absenceInfo";
            this.gridColumnabsenceInfo.Name = "gridColumnabsenceInfo";
            this.gridColumnabsenceInfo.Visible = true;
            this.gridColumnabsenceInfo.VisibleIndex = 19;
            this.gridColumnprofession.Caption = "Profissão";
            this.gridColumnprofession.FieldName = "profession";
            this.gridColumnprofession.Name = "gridColumnprofession";
            this.gridColumnprofessionDescription.Caption = "Descrição";
            this.gridColumnprofessionDescription.FieldName = "professionDescription";
            this.gridColumnprofessionDescription.Name = "gridColumnprofessionDescription";
            this.gridColumncostCenter.Caption = "Centro de custo";
            this.gridColumncostCenter.FieldName = "costCenter";
            this.gridColumncostCenter.Name = "gridColumncostCenter";
            this.gridColumndislocatedText.Caption = "Deslocado";
            this.gridColumndislocatedText.FieldName = "dislocatedText";
            this.gridColumndislocatedText.Name = "gridColumndislocatedText";
            this.gridColumnEmpId.Caption = "Id";
            this.gridColumnEmpId.FieldName = "idEmployee";
            this.gridColumnEmpId.Name = "gridColumnEmpId";
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEmpNumber,
            this.gridColumnEmpName,
            this.gridColumnDate,
            this.gridColumnMovEntry1,
            this.gridColumnMovExit1,
            this.gridColumnMovEntry2,
            this.gridColumnMovExit2,
            this.gridColumnMovEntry3,
            this.gridColumnMovExit3,
            this.gridColumnMovEntry4,
            this.gridColumnMovExit4,
            this.gridColumnExpectedWorkHours,
            this.gridColumnEfectiveWorkHours,
            this.gridColumnLessHours,
            this.gridColumnlessHoursMonth,
            this.gridColumnplusHours,
            this.gridColumnplusHoursMonth,
            this.gridColumnExtraHours,
            this.gridColumnextraHOursMonth,
            this.gridColumnabsenceInfo,
            this.gridColumnprofession,
            this.gridColumnprofessionDescription,
            this.gridColumncostCenter,
            this.gridColumndislocatedText,
            this.gridColumnEmpId});
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Data início";
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControlItem2.Control = this.dateEditStop;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Data fim";
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = "Funcionários";
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControl1.Controls.Add(this.simpleButtonSearch);
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControl1.Controls.Add(this.simpleButtonRecalculate);
            this.layoutControlItem10.Control = this.simpleButtonRecalculate;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControlItem11.Control = this.simpleButton1;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlItem11);
            this.layoutControl1.Controls.Add(this.bttGenerateReport);
            this.layoutControlItem4.Control = this.bttGenerateReport;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControlItem3.Control = this.bt_designerReport;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControl1.Controls.Add(this.simpleButtonExit);
            this.layoutControlItem5.Control = this.simpleButtonExit;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem3);
            this.dateEditStart.EditValueChanged += (s, e) => searchGenerateReportButtonEnable();
            this.dateEditStop.EditValueChanged += (s, e) => searchGenerateReportButtonEnable();
            this.treeList1.MouseDown += this.treeList1_MouseDown;
            this.simpleButtonSearch.Click += this.simpleButtonSearch_Click;
            this.simpleButton1.Click += this.simpleButtonUpdate_Click;
            this.bttGenerateReport.Click += this.bttGenerateReport_Click;
            // As the effective work's screen: Recalculate recalculates and searches, the report button opens the layout for editing, Exit closes.
            this.simpleButtonRecalculate.Click += (s, e) => searchPersonelFilss(true);
            this.bt_designerReport.Click += (s, e) => XtraEditableForm.getOrCreateInstance(main, new ReportTimesheet1D { DataSource = gridView1.DataSource }, (XtraEditableForm.showBands)511);
            this.simpleButtonExit.Click += (s, e) => main.removeXtraUserControl(this);
            this.mdiController.DesignerLoaded += this.DesignerDesignerLoaded;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ReportTimesheet";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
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
                useNextHandler = true;
                return false;
            }
        }
    }
}
