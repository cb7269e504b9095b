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

        void bt_designerReport_Click(object sender, EventArgs e)
        {
            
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
                return true;
            }

            void saveReport()
            {
                XtraReport rep = panel.Report;
                rep.SaveLayoutToXml(System.Windows.Forms.Application.LocalUserAppDataPath + "\\" + reportName + ".repx");
            }
        }
    }
}
