using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using time.track.utils;
using Registry = DevExpress.XtraEditors.Registry;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class RepEmplEfectiveWork : DevExpress.XtraEditors.XtraUserControl
    {
        FormMain main;
        DateTime searchStart;
        DateTime searchStop;
        DataTable result;
        DataTable selectedEmployees;
        readonly System.Collections.ArrayList selectedDepartmentsName = new System.Collections.ArrayList();
        readonly System.Collections.ArrayList selectedEmployeesName = new System.Collections.ArrayList();
        readonly System.Collections.ArrayList selectedIdEmployees = new System.Collections.ArrayList();
        bool isAction;
        System.Collections.Hashtable hRelationEmpIDNr = new System.Collections.Hashtable();
        XRDesignMdiController mdiController;

        DataTable dtEntryMovs;

        DataTable resultResumeAbsences;
        DataTable resultResumeExtraHours;
        DataTable resultResumeDelays;
        DataTable resultResumeFaults;
        DataTable selectedEmployeesResumeAbsences;
        DataTable selectedEmployeesResumeExtraHours;
        DataTable selectedEmployeesResumeDelays;
        DataTable selectedEmployeesResumeFaults;
        string reportName;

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
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        DevExpress.Utils.ImageCollection imageCollection1;
        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemTreeList;
        DevExpress.XtraTreeList.TreeList treeList1;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnExpectedWorkHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnLateTime;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry5;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit5;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnAbsenceInfo;
        DevExpress.XtraEditors.CheckEdit checkEditShowAbsenceInfo;
        DevExpress.XtraEditors.CheckEdit checkEditShowSchedule;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnScheduleInfo;
        DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        DevExpress.XtraEditors.RadioGroup radioGroupSelectionType;
        DevExpress.XtraEditors.SpinEdit spinEditTo;
        DevExpress.XtraEditors.SpinEdit spinEditFrom;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemFrom;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemTo;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        DevExpress.XtraEditors.SimpleButton bt_designerReport;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        DevExpress.XtraEditors.CheckEdit checkEditShowColors;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        DevExpress.XtraEditors.CheckEdit checkEditParamExtraHours;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnFirstHour;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnSecondHour;
        DevExpress.XtraGrid.Columns.GridColumn gridColumnSaturday;

        public RepEmplEfectiveWork()
        {
            InitializeComponent();
        }
        public void InitializeLanguageResource()
        {

            layoutControlItemTreeList.Text = main.resourceManager.GetString("department", main.culture) + "/" + main.resourceManager.GetString("employeeList", main.culture);

            layoutControlItemFrom.Text = main.resourceManager.GetString("from", main.culture);
            layoutControlItemTo.Text = main.resourceManager.GetString("until", main.culture);

            layoutControlItem1.Text = main.resourceManager.GetString("period", main.culture);
            layoutControlItem2.Text = main.resourceManager.GetString("until", main.culture);
            layoutControlItem17.Text = main.resourceManager.GetString("selection", main.culture);
            simpleButtonSearch.Text = main.resourceManager.GetString("search", main.culture);

            gridColumnEmpId.Caption = main.resourceManager.GetString("employeeID", main.culture);

            gridColumnDate.Caption = main.resourceManager.GetString("date", main.culture);
            gridColumnExpectedWorkHours.Caption = main.resourceManager.GetString("worktimeExp", main.culture);
            gridColumnEfectiveWorkHours.Caption = main.resourceManager.GetString("worktimeEff", main.culture);
            gridColumnExtraHours.Caption = main.resourceManager.GetString("plusHours", main.culture);
            gridColumnLateTime.Caption = main.resourceManager.GetString("lateTimeDesc", main.culture);
            gridColumnMovEntry1.Caption = main.resourceManager.GetString("entry", main.culture);
            gridColumnMovEntry2.Caption = main.resourceManager.GetString("entry", main.culture);
            gridColumnMovEntry3.Caption = main.resourceManager.GetString("entry", main.culture);
            gridColumnMovEntry4.Caption = main.resourceManager.GetString("entry", main.culture);
            gridColumnMovEntry5.Caption = main.resourceManager.GetString("entry", main.culture);
            gridColumnMovExit1.Caption = main.resourceManager.GetString("exit", main.culture);
            gridColumnMovExit2.Caption = main.resourceManager.GetString("exit", main.culture);
            gridColumnMovExit3.Caption = main.resourceManager.GetString("exit", main.culture);
            gridColumnMovExit4.Caption = main.resourceManager.GetString("exit", main.culture);
            gridColumnMovExit5.Caption = main.resourceManager.GetString("exit", main.culture);
            gridColumnAbsenceInfo.Caption = main.resourceManager.GetString("absenceInfo", main.culture);
            gridColumnScheduleInfo.Caption = main.resourceManager.GetString("workSchedule", main.culture);
            gridColumnEmpNumber.Caption = main.resourceManager.GetString("number", main.culture);
            gridColumnEmpName.Caption = main.resourceManager.GetString("name", main.culture);
            gridColumnEmpDep.Caption = main.resourceManager.GetString("department", main.culture);
            gridColumnFirstHour.Caption = main.resourceManager.GetString("FirstHour", main.culture);
            gridColumnSecondHour.Caption = main.resourceManager.GetString("SecondHour", main.culture);
            gridColumnSaturday.Caption = main.resourceManager.GetString("Saturday", main.culture);

            checkEditParamExtraHours.Text = main.resourceManager.GetString("printExtraHours", main.culture);
            checkEditShowSchedule.Text = main.resourceManager.GetString("printSchedules", main.culture);
            checkEditShowAbsenceInfo.Text = main.resourceManager.GetString("printAbsences", main.culture);
            checkEditShowColors.Text = main.resourceManager.GetString("printMarks", main.culture);

            layoutControlItem7.Text = main.resourceManager.GetString("reasons", main.culture);

            bt_designerReport.Text = main.resourceManager.GetString("editReport", main.culture);
            bttGenerateReport.Text = main.resourceManager.GetString("btPrint", main.culture);
            simpleButtonExit.Text = main.resourceManager.GetString("exit", main.culture);
            simpleButtonRecalculate.Text = main.resourceManager.GetString("recalculate", main.culture);

        }

        void radioGroupSelectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            checkEditParamExtraHours.Visible = radioGroupSelectionType.SelectedIndex == 0;
            checkEditShowAbsenceInfo.Visible = radioGroupSelectionType.SelectedIndex == 0;
            checkEditShowColors.Visible = radioGroupSelectionType.SelectedIndex == 0;
            checkEditShowSchedule.Visible = radioGroupSelectionType.SelectedIndex == 0;
        }

        void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            fillDepartmentEmployeesTree();
        }

        void popupContainerEdit1_EditValueChanged(object sender, EventArgs e)
        {
            searchGenerateReportButtonEnable();
        }

        void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {

            if (e.Node.ParentNode == null)
            {
                return;
            }
            if (e.Node.GetValue("type").ToString() == "d")
            {
                if (e.Node.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    e.NodeImageIndex = 3;
                }
            }
        }

        void treeList1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            var treeList = (TreeList)sender;
            if (treeList.FocusedNode == null)
            {
                return;
            }
            switch (treeList.FocusedNode.CheckState)
            {
                case System.Windows.Forms.CheckState.Checked:
                    checkNode(treeList.FocusedNode);
                    break;
                case System.Windows.Forms.CheckState.Unchecked:
                    checkNode(treeList.FocusedNode, true);
                    break;
                case System.Windows.Forms.CheckState.Indeterminate:
                    checkNode(treeList.FocusedNode);
                    break;
            }
        }

        void treeList1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (treeList1.State == DevExpress.XtraTreeList.TreeListState.StateImageClicking)
            {
                checkNode(treeList1.FocusedNode);
            }
        }

        void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.RowHandle >= 0)
            {
                string color = view.GetRowCellDisplayText(e.RowHandle, view.Columns[view.Columns.Count - 1]);
                if (color.Length > 1)
                {
                    e.Appearance.BackColor = Helper.hexStringToColor(color);
                    e.Appearance.BackColor2 = Color.White;
                }
            }
        }

        void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            searchPersonelFilss(true);
        }

        /// <summary>
        /// Opens the report of the rows listed, in its layout, for editing (all its bands).
        /// </summary>
        void bt_designerReport_Click(object sender, EventArgs e)
        {
            EmployeeEfectiveWorkReport r = new EmployeeEfectiveWorkReport();
            r.DataSource = gridView1.DataSource;
            r.Parameters["startDate"].Value = dateEditStart.DateTime;
            r.Parameters["endDate"].Value = dateEditStop.DateTime;
            reportName = EmployeeEfectiveWorkReport.ReportName;
            XtraEditableForm.getOrCreateInstance(main, r, (XtraEditableForm.showBands)511);
        }

        void DesignerDesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            mdiController.DesignerHost.AddService(typeof(ICommandHandler), new SaveCommandHandler(e.DesignPanel, reportName));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        public class SaveCommandHandler : ICommandHandler
        {
            readonly XRDesignPanel panel;
            readonly string reportName;

            public SaveCommandHandler(XRDesignPanel panel, string reportName)
            {
                this.panel = panel;
                this.reportName = reportName;
            }

            public void HandleCommand(ReportCommand command, object[] args)
            {
                saveReport();
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = !(command == ReportCommand.SaveFile);
                return !useNextHandler;
            }

            void saveReport()
            {
                XtraReport rep = panel.Report;
                rep.SaveLayoutToXml(System.Windows.Forms.Application.LocalUserAppDataPath + "\\" + reportName + ".repx");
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
            this.checkEditParamExtraHours = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowAbsenceInfo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowColors = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupSelectionType = new DevExpress.XtraEditors.RadioGroup();
            this.spinEditFrom = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditTo = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnScheduleInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExpectedWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEfectiveWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtraHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFirstHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSecondHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSaturday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAbsenceInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItemTreeList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.treeList1.Name = "treeList1";
            this.checkEditParamExtraHours.Name = "checkEditParamExtraHours";
            this.checkEditShowSchedule.Name = "checkEditShowSchedule";
            this.checkEditShowAbsenceInfo.Name = "checkEditShowAbsenceInfo";
            this.checkEditShowColors.Name = "checkEditShowColors";
            this.radioGroupSelectionType.Name = "radioGroupSelectionType";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButtonRecalculate.Text = GeneralUtils.GetResourceByName("Recalculate");
            this.simpleButtonUpdate.Name = "simpleButtonUpdate";
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.bttGenerateReport.Text = GeneralUtils.GetResourceByName("Report");
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Text = GeneralUtils.GetResourceByName("Exit");
            this.gridControl1.Name = "gridControl1";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            // The tree (ReportEmployeesTree): id, type ("d" department, "e" employee), name, number.
            this.treeListColumnId.FieldName = "id";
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
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.radioGroupSelectionType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Período"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Números") });
            this.radioGroupSelectionType.SelectedIndex = 0;
            this.spinEditFrom.Visible = false;
            this.spinEditTo.Visible = false;
            this.simpleButtonUpdate.Text = "Atualizar";
            this.bttGenerateReport.Enabled = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            // The grid's fields: the day resume's (logicReportGeneral.ConsultData).
            AddColumn(this.gridColumnEmpId, "idEmployees", false);
            AddColumn(this.gridColumnEmpNumber, "number", true);
            AddColumn(this.gridColumnEmpName, "name", true);
            AddColumn(this.gridColumnEmpDep, "depName", true);
            AddColumn(this.gridColumnDate, "date", true);
            AddColumn(this.gridColumnScheduleInfo, "schedule", true);
            AddColumn(this.gridColumnMovEntry1, "movEntry1", true);
            AddColumn(this.gridColumnMovExit1, "movExit1", true);
            AddColumn(this.gridColumnMovEntry2, "movEntry2", true);
            AddColumn(this.gridColumnMovExit2, "movExit2", true);
            AddColumn(this.gridColumnMovEntry3, "movEntry3", true);
            AddColumn(this.gridColumnMovExit3, "movExit3", true);
            AddColumn(this.gridColumnMovEntry4, "movEntry4", true);
            AddColumn(this.gridColumnMovExit4, "movExit4", true);
            AddColumn(this.gridColumnMovEntry5, "movEntry5", true);
            AddColumn(this.gridColumnMovExit5, "movExit5", true);
            AddColumn(this.gridColumnExpectedWorkHours, "expectedHours", true);
            AddColumn(this.gridColumnEfectiveWorkHours, "efectiveHours", true);
            AddColumn(this.gridColumnExtraHours, "extraHoursOriginalValue", true);
            AddColumn(this.gridColumnLateTime, "lateTime", true);
            AddColumn(this.gridColumnAbsenceInfo, "absenceInfo", true);
            // Last, the day's colour that the rows are painted with (gridView1_RowStyle).
            AddColumn(new DevExpress.XtraGrid.Columns.GridColumn(), "backColor", false);

            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem2.Control = this.dateEditStop;
            this.layoutControlItemTreeList.Control = this.popupContainerEdit1;
            this.layoutControlItem17.Control = this.radioGroupSelectionType;
            this.layoutControlItemFrom.Control = this.spinEditFrom;
            this.layoutControlItemTo.Control = this.spinEditTo;
            this.layoutControlItem12.Control = this.checkEditParamExtraHours;
            this.layoutControlItem9.Control = this.checkEditShowSchedule;
            this.layoutControlItem7.Control = this.checkEditShowAbsenceInfo;
            this.layoutControlItem15.Control = this.checkEditShowColors;
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem8.Control = this.simpleButtonRecalculate;
            this.layoutControlItem11.Control = this.simpleButtonUpdate;
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlItem14.Control = this.bt_designerReport;
            this.layoutControlItem4.Control = this.simpleButtonExit;
            this.layoutControlItem5.Control = this.gridControl1;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItemTreeList,
                this.layoutControlItem17, this.layoutControlItemFrom, this.layoutControlItemTo, this.layoutControlItem12, this.layoutControlItem9, this.layoutControlItem7,
                this.layoutControlItem15, this.layoutControlItem6, this.layoutControlItem8, this.layoutControlItem11, this.layoutControlItem3, this.layoutControlItem14,
                this.layoutControlItem4, this.layoutControlItem5, this.emptySpaceItem1 });
            this.layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.dateEditStart, this.dateEditStop, this.popupContainerEdit1, this.radioGroupSelectionType,
                this.spinEditFrom, this.spinEditTo, this.checkEditParamExtraHours, this.checkEditShowSchedule, this.checkEditShowAbsenceInfo, this.checkEditShowColors,
                this.simpleButtonSearch, this.simpleButtonRecalculate, this.simpleButtonUpdate, this.bttGenerateReport, this.bt_designerReport, this.simpleButtonExit, this.gridControl1 });

            this.dateEditStart.EditValueChanged += (s, e) => searchGenerateReportButtonEnable();
            this.dateEditStop.EditValueChanged += (s, e) => searchGenerateReportButtonEnable();
            this.popupContainerEdit1.EditValueChanged += this.popupContainerEdit1_EditValueChanged;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyUp += this.treeList1_KeyUp;
            this.treeList1.MouseUp += this.treeList1_MouseUp;
            this.radioGroupSelectionType.SelectedIndexChanged += this.radioGroupSelectionType_SelectedIndexChanged;
            this.radioGroupSelectionType.SelectedIndexChanged += this.checkEditCurrent_CheckedChanged;
            this.checkEditParamExtraHours.CheckedChanged += this.checkEditParamExtraHours_CheckedChanged;
            this.checkEditShowSchedule.CheckedChanged += this.checkEditShowSchedule_CheckedChanged;
            this.checkEditShowAbsenceInfo.CheckedChanged += this.checkEditShowAbsenceInfo_CheckedChanged;
            this.checkEditShowColors.CheckedChanged += this.checkEditShowColors_CheckedChanged;
            this.gridView1.RowStyle += this.gridView1_RowStyle;
            this.simpleButtonSearch.Click += this.simpleButtonSearch_Click_1;
            this.simpleButtonRecalculate.Click += this.simpleButtonRecalculate_Click;
            this.simpleButtonUpdate.Click += this.simpleButtonUpdate_Click;
            this.bttGenerateReport.Click += this.bttGenerateReport_Click;
            this.bt_designerReport.Click += this.bt_designerReport_Click;
            this.simpleButtonExit.Click += (s, e) => main.removeXtraUserControl(this);
            this.mdiController.DesignerLoaded += this.DesignerDesignerLoaded;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "RepEmplEfectiveWork";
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
        /// Checks a node with all below it (or unchecks them), and sets the nodes above it.
        /// </summary>
        void checkNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool isChecked = false)
        {
            if (node != null)
                ReportEmployeesTree.Check(node, isChecked);
        }

        /// <summary>Dates and colours the screen works with.</summary>
        static class Helper
        {
            /// <summary>The month of a day: its first and its last day.</summary>
            public static (DateTime Start, DateTime End) getMonthPeriod(DateTime day)
            {
                DateTime start = new DateTime(day.Year, day.Month, 1);
                return (start, start.AddMonths(1).AddDays(-1));
            }

            /// <summary>A colour as the day resume holds it: a name ("White") or hex ("#ff8800" or "ff8800").</summary>
            public static Color hexStringToColor(string hex)
            {
                return ColorTranslator.FromHtml(hex.StartsWith("#") || !int.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out _) ? hex : "#" + hex);
            }
        }

        /// <summary>The screen's reads of the program's data.</summary>
        class LogicBll
        {
            /// <summary>
            /// The report's options: 5 shows the absences (the parameters' absence colours), 6 the
            /// extra hours' figures and the schedules (shown).
            /// </summary>
            public object getConfigurationForGlobalReport(int option)
            {
                return option == 5 ? Parametro.appLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor : true;
            }

            /// <summary>
            /// The day resume of the employees listed (employeeId) between the dates, a row per
            /// employee and day (logicReportGeneral.ConsultData, as the portal's effective work).
            /// </summary>
            public DataTable doSelectReports(DateTime start, DateTime stop, DataTable employees, bool extraHours, bool stored)
            {
                System.Collections.ArrayList ids = new System.Collections.ArrayList();
                foreach (DataRow employee in employees.Rows)
                    ids.Add(employee["employeeId"].ToString());
                time.track.logic.Logic logic = Parametro.appLogic.Logic;
                DataTable result = new DataTable(), selected = new DataTable(), tmp = new DataTable();
                Reporting.logicReportGeneral.ConsultData(logic, ids, start, stop, logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false,
                    ref result, ref tmp, ref tmp, ref tmp, ref tmp, ref selected, ref tmp, ref tmp, ref tmp, ref tmp,
                    false, extraHours, false, false, false, false);
                return result;
            }
        }
    }
}
