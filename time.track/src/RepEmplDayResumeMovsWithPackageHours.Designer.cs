using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    partial class RepEmplDayResumeMovsWithPackageHours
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
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditShowAbsenceInfo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowDetails = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowColors = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowMovementsDetails = new DevExpress.XtraEditors.CheckEdit();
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
            this.gridColumnExtraInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAbsenceInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHasErrors = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPackageHoursMonthBefore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPackageHoursBalanceDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnackageHoursBalanceMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPackageHoursBalanceMonthAccumulated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovementsDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.bt_designerReport.Name = "bt_designerReport";
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.checkEditShowAbsenceInfo.Name = "checkEditShowAbsenceInfo";
            this.checkEditShowDetails.Name = "checkEditShowDetails";
            this.checkEditShowColors.Name = "checkEditShowColors";
            this.checkEditShowMovementsDetails.Name = "checkEditShowMovementsDetails";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.treeList1.Name = "treeList1";
            this.gridControl1.Name = "gridControl1";
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Height = 150;
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl1.Dock = DockStyle.Fill;
            // The tree's fields (LoadEmployeesTree): id, type ("0" department, "1" employee), name, number.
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
            this.treeList1.Dock = DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            // The grid's fields: the day resume's (logicReportGeneral.ConsultData).
            AddColumn(this.gridColumnEmpId, "idEmployees", false);
            AddColumn(this.gridColumnEmpNumber, "number", true);
            AddColumn(this.gridColumnEmpName, "name", true);
            AddColumn(this.gridColumnEmpDep, "depName", true);
            AddColumn(this.gridColumnDate, "date", true);
            this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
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
            AddColumn(this.gridColumnExtraInfo, "observations", true);
            AddColumn(this.gridColumnAbsenceInfo, "absenceInfo", true);
            AddColumn(this.gridColumnHasErrors, "fault", true);
            AddColumn(this.gridColumnPackageHoursBalanceDay, "packageHoursBalanceDayOriginal", true);

            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem2.Control = this.dateEditStop;
            this.layoutControlItem7.Control = this.checkEditShowAbsenceInfo;
            this.layoutControlItem9.Control = this.checkEditShowDetails;
            this.layoutControlItem21.Control = this.checkEditShowColors;
            this.layoutControlItem13.Control = this.checkEditShowMovementsDetails;
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem10.Control = this.simpleButtonRecalculate;
            this.layoutControlItem12.Control = this.bt_designerReport;
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlItem11.Control = this.simpleButtonExit;
            this.layoutControlItem5.Control = this.gridControl1;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem8, this.layoutControlItem1, this.layoutControlItem2,
                this.layoutControlItem7, this.layoutControlItem9, this.layoutControlItem21, this.layoutControlItem13, this.layoutControlItem6, this.layoutControlItem10,
                this.emptySpaceItem2, this.layoutControlItem12, this.layoutControlItem3, this.emptySpaceItem3, this.layoutControlItem11, this.emptySpaceItem1 });
            this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.dateEditStart, this.dateEditStop, this.checkEditShowAbsenceInfo,
                this.checkEditShowDetails, this.checkEditShowColors, this.checkEditShowMovementsDetails, this.simpleButtonSearch, this.simpleButtonRecalculate,
                this.bt_designerReport, this.bttGenerateReport, this.simpleButtonExit });

            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseDown += this.treeList1_MouseDown;
            this.popupContainerEdit1.Closed += this.popupContainerEdit1_Closed;
            this.popupContainerEdit1.Leave += this.UpdateEmployeesText;
            this.dateEditStart.Validating += this.dateEdit_Validating;
            this.dateEditStop.Validating += this.dateEdit_Validating;
            this.dateEditStop.Validating += this.ValidateDates;
            this.checkEditShowColors.CheckedChanged += this.checkEditShowColors_CheckedChanged;
            this.checkEditShowDetails.CheckedChanged += (s, e) => SetDetailsVisibility(checkEditShowDetails.Checked);
            this.gridView1.RowStyle += this.gridView1_RowStyle;
            this.simpleButtonSearch.Click += this.simpleButtonSearch_Click;
            this.simpleButtonRecalculate.Click += this.simpleButtonRecalculate_Click;
            this.bttGenerateReport.Click += this.OnGenerateReport;
            this.bt_designerReport.Click += this.OnOpenDesigner;
            this.simpleButtonExit.Click += this.simpleButtonExit_Click;
            this.Load += (s, e) => { if (treeList1.DataSource == null) LoadEmployeesTree(); };

            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.popupContainerControl1);
            this.Name = "RepEmplDayResumeMovsWithPackageHours";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        private void AddColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName, bool visible)
        {
            column.FieldName = fieldName;
            column.Visible = visible;
            this.gridView1.Columns.Add(column);
        }

        /// <summary>The screen's texts, from the program's resources.</summary>
        private static string GetResource(string name)
        {
            return GeneralUtils.GetResourceByName(name);
        }

        /// <summary>The program's database, and the colours of its absence reasons.</summary>
        private static class GeneralFunctions
        {
            public static DataTable DBSelect(string sql)
            {
                return Parametro.appLogic.Logic.DbMethods.SelectQuery(sql);
            }

            /// <summary>The back colour of the absence reason the day's absence text names (none: the grid's own).</summary>
            public static Color GetAbsenceColor(string absenceInfo, FormMain main)
            {
                if (absenceInfo == "")
                    return Color.Empty;
                foreach (DataRow reason in main.logicLayer.DbMethods.getAllReasons().Rows)
                {
                    string backColor = Convert.ToString(reason["backColor"]);
                    if (backColor != "" && absenceInfo.Contains(Convert.ToString(reason["name"])))
                        return ColorTranslator.FromHtml(backColor);
                }
                return Color.Empty;
            }
        }

        /// <summary>The employees chosen (checked, or of a checked department), as the editor shows them.</summary>
        private string GetSelectedEmployees(IEnumerable nodes)
        {
            return GetSelectedEmployees(nodes, new ArrayList(), new ArrayList(), new ArrayList());
        }

        /// <summary>
        /// Fills the keys of the employees chosen (checked, or following a checked department in
        /// the tree), the names of the checked departments and the keys of the checked employees;
        /// returns the chosen employees' names ("" for none).
        /// </summary>
        private string GetSelectedEmployees(IEnumerable nodes, ArrayList ids, ArrayList departments, ArrayList employees)
        {
            ArrayList names = new ArrayList();
            bool departmentChecked = false;
            foreach (TreeListNode node in nodes)
            {
                if (node.GetValue("type").ToString() == "0")
                {
                    departmentChecked = node.Checked;
                    if (node.Checked)
                        departments.Add(node.GetValue("name"));
                    continue;
                }
                if (node.Checked)
                    employees.Add(node.GetValue("id"));
                if ((node.Checked || departmentChecked) && !ids.Contains(node.GetValue("id").ToString()))
                {
                    ids.Add(node.GetValue("id").ToString());
                    names.Add(node.GetValue("name").ToString());
                }
            }
            return string.Join(", ", (string[])names.ToArray(typeof(string)));
        }

        /// <summary>
        /// The day resume with the hour bank of the chosen employees in the period (as the portal's
        /// report), into the grid; recalculate (0) analyses their punches of the period first.
        /// </summary>
        private void UpdateRecalculateReportData(int? recalculate)
        {
            RefreshSelectedEmployees();
            if (selectedIdEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            if (dateEditStart.DateTime > dateEditStop.DateTime)
            {
                main.XtraMessageBoxShow(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            searchStart = dateEditStart.DateTime.Date;
            searchStop = dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1);
            if (recalculate != null)
                main.logicLayer.Core.RecalcData(null, "", searchStart, searchStop.Date, false, true, selectedIdEmployees);

            DataTable rows = new DataTable(), employees = new DataTable(), tmp = new DataTable();
            Reporting.logicReportGeneral.ConsultData(main.logicLayer, selectedIdEmployees, searchStart, searchStop, main.logicLayer.Parameters.ParametersDto.ShowAbsencesColor,
                false, false, false, checkEditShowMovementsDetails.Checked, false,
                ref rows, ref tmp, ref tmp, ref tmp, ref tmp, ref employees, ref tmp, ref tmp, ref tmp, ref tmp,
                false, false, false, false, false, false);
            result = rows;
            selectedEmployees = employees;
            LoadResult();
        }

        private void LoadResult()
        {
            gridControl1.DataSource = result;
        }
    }
}
