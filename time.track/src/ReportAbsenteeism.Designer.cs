using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{
    partial class ReportAbsenteeism
    {
        /// <summary>
        /// Flipped on each popup query; when set, the query toggles the root ("All Departments").
        /// </summary>
        private bool check = false;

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
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDaysWork = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.simpleButtonGenerateReport.Name = "simpleButtonGenerateReport";
            this.simpleButtonGenerateReport.Text = Resx.SeeReport;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Text = GeneralUtils.GetResourceByName("Cancel");
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Text = Resx.Search;
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStart.Name = "dateEditStart";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            // The tree's columns: 0 the key, 1 the kind ("D" department, "E" employee), 2 the name.
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            // The grid's columns: the fields of the absenteeism rows (GenerateData).
            AddColumn(this.gridColumnIdEmployee, "idEmployee", false);
            AddColumn(this.gridColumnNumber, "number", true);
            this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            AddColumn(this.gridColumnName, "name", true);
            this.gridColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            AddColumn(this.gridColumnDaysWork, "daysWork", true);
            this.gridColumnDaysWork.Caption = GeneralUtils.GetResourceByName("DaysWork");
            AddColumn(this.gridColumn1, "minWorkHours", true);
            this.gridColumn1.Caption = GeneralUtils.GetResourceByName("minWorkHours");
            AddColumn(this.gridColumn3, "absences", true);
            this.gridColumn3.Caption = GeneralUtils.GetResourceByName("Absences");
            AddColumn(this.gridColumn4, "faults", true);
            this.gridColumn4.Caption = GeneralUtils.GetResourceByName("Faults");
            AddColumn(this.gridColumn7, "delays", true);
            this.gridColumn7.Caption = GeneralUtils.GetResourceByName("Delays");
            AddColumn(this.gridColumn2, "totalFaults", true);
            this.gridColumn2.Caption = GeneralUtils.GetResourceByName("TotalFaults");
            AddColumn(this.gridColumn5, "absenteeism", true);
            this.gridColumn5.Caption = GeneralUtils.GetResourceByName("Absenteeism");
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.treeList1.StateImageList = this.imageCollection1;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControlItem8.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControlItem10.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControlItem4.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControlItem7.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControlItem9.Control = this.bt_designerReport;
            this.layoutControlGroup2.AddItem(this.layoutControlItem9);
            this.layoutControl1.Controls.Add(this.simpleButtonGenerateReport);
            this.layoutControlItem2.Control = this.simpleButtonGenerateReport;
            this.layoutControlGroup2.AddItem(this.layoutControlItem2);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControlItem3.Control = this.simpleButtonCancel;
            this.layoutControlGroup2.AddItem(this.layoutControlItem3);
            this.layoutControlGroup2.AddItem(this.emptySpaceItem2);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonGenerateReport.Click += this.simpleButtonGenerateReport_Click;
            this.simpleButtonCancel.Click += this.simpleButtonCancel_Click;
            this.bt_designerReport.Click += this.bt_designerReport_Click;
            this.dateEditStart.EditValueChanged += this.dateEdit_EditValueChanged;
            this.dateEditStop.EditValueChanged += this.dateEdit_EditValueChanged;
            this.popupContainerEdit1.QueryPopUp += this.popupContainerEdit1_QueryPopUp;
            this.popupContainerEdit1.EditValueChanged += this.popupContainerEdit1_EditValueChanged;
            this.popupContainerEdit1.Closed += this.popupContainerEdit1_Closed;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseDown += this.treeList1_MouseDown;
            this.treeList1.Click += this.treeList1_Click;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ReportAbsenteeism";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        private void AddColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName, bool visible)
        {
            column.FieldName = fieldName;
            column.Caption = fieldName;
            column.Visible = visible;
            this.gridView1.Columns.Add(column);
        }

        #region Tree of departments and employees

        /// <summary>
        /// The departments the user may see, with their employees (Parametro's logic: the tree is
        /// filled before the main window is known).
        /// </summary>
        private static class Data
        {
            public static ArrayList PopulateDepartments()
            {
                return ReportEmployeesTree.Departments(Parametro.appLogic.Logic);
            }
        }

        /// <summary>
        /// Fills the tree: a root "All Departments", a node per department (image 0) with a node per
        /// employee (image 2), none checked.
        /// </summary>
        private void ApplyCheck(ref DevExpress.XtraTreeList.TreeList tree, ref ArrayList departments)
        {
            ReportEmployeesTree.ImageNodes(tree, departments);
        }

        private static bool IsChecked(TreeListNode node)
        {
            return node.StateImageIndex == 1 || node.StateImageIndex == 3;
        }

        private TreeListNodes Siblings(TreeListNode node)
        {
            return node.ParentNode != null ? node.ParentNode.Nodes : treeList1.Nodes;
        }

        private bool IsAllSiblingsChecked(TreeListNode node)
        {
            foreach (TreeListNode sibling in Siblings(node))
                if (!IsChecked(sibling))
                    return false;
            return true;
        }

        private bool IsAllSiblingsUnChecked(TreeListNode node)
        {
            foreach (TreeListNode sibling in Siblings(node))
                if (IsChecked(sibling))
                    return false;
            return true;
        }

        /// <summary>
        /// Checks a node and all below it, and puts them in the selection lists (departments and
        /// employees by their kind).
        /// </summary>
        private void CheckAllChildNodes(TreeListNode node)
        {
            ChangeNodeImage(node, true);
            ArrayList list = node.GetValue(1).ToString().Equals("E") ? selectedEmployees : selectedDepartments;
            if (!list.Contains(node))
                list.Add(node);
            foreach (TreeListNode child in node.Nodes)
                CheckAllChildNodes(child);
        }

        /// <summary>
        /// Sets a node and all below it to the given state and takes them out of the selection lists.
        /// </summary>
        private void unCheckAllChildNodes(TreeListNode node, bool check)
        {
            ChangeNodeImage(node, check);
            removeParentFromList(node);
            foreach (TreeListNode child in node.Nodes)
                unCheckAllChildNodes(child, check);
        }

        private void removeParentFromList(TreeListNode node)
        {
            if (node == null)
                return;
            selectedDepartments.Remove(node);
            selectedEmployees.Remove(node);
        }

        private void removeChildrenFromList(TreeListNode node)
        {
            if (node == null)
                return;
            foreach (TreeListNode child in node.Nodes)
            {
                removeParentFromList(child);
                removeChildrenFromList(child);
            }
        }

        /// <summary>
        /// The selection lists from the tree: the checked departments and the checked employees.
        /// </summary>
        private void UpdateEmployeesCheckState()
        {
            selectedDepartments.Clear();
            selectedEmployees.Clear();
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                if (node.GetValue(1).ToString().Equals("E"))
                {
                    if (node.StateImageIndex == 3)
                        selectedEmployees.Add(node);
                }
                else if (node.StateImageIndex == 1)
                {
                    selectedDepartments.Add(node);
                }
            }
        }

        /// <summary>
        /// A new period with the grid filled: the grid is computed again for the checked employees
        /// still in the tree.
        /// </summary>
        private void checkNotDeleted(string start, string stop)
        {
            DateTime startDate, stopDate;
            if (!DateTime.TryParse(start, out startDate) || !DateTime.TryParse(stop, out stopDate) || startDate > stopDate)
                return;
            UpdateEmployeesCheckState();
            GenerateData();
        }

        /// <summary>The editor's text is the tree's choice: typing is ignored.</summary>
        private void popupContainerEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void popupContainerEdit1_Click(object sender, EventArgs e)
        {
            popupContainerEdit1.ShowPopup();
        }

        #endregion

        #region Absenteeism

        /// <summary>
        /// Absenteeism of the checked employees in the period (as the portal's absenteeism page): a
        /// row per employee with days worked, expected hours, absences and the absenteeism rate, into
        /// the grid.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            if (dateEditStart.DateTime > dateEditStop.DateTime)
            {
                main.XtraMessageBoxShow(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            UpdateEmployeesCheckState();
            if (selectedEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            GenerateData();
        }

        private void GenerateData()
        {
            Logic logic = Parametro.appLogic.Logic;
            DataTable data = new DataTable();
            data.Columns.Add("idEmployee", typeof(string));
            data.Columns.Add("number", typeof(int));
            data.Columns.Add("name", typeof(string));
            data.Columns.Add("daysWork", typeof(string));
            data.Columns.Add("minWorkHours", typeof(string));
            data.Columns.Add("absences", typeof(string));
            data.Columns.Add("faults", typeof(string));
            data.Columns.Add("delays", typeof(string));
            data.Columns.Add("totalFaults", typeof(string));
            data.Columns.Add("absenteeism", typeof(string));
            data.Columns.Add("rhEmployeeNumber", typeof(string));
            data.Columns.Add("department", typeof(string));
            totalMinHours = 0;
            totalAbs = 0;
            totalFault = 0;
            totalDelays = 0;
            totalAbsences = 0;
            totalAbsenteeism = 0;
            totalAbsenteeismCount = 0;

            DateTime startDate = dateEditStart.DateTime.Date;
            DateTime endDate = dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1);
            try
            {
                foreach (TreeListNode node in selectedEmployees)
                {
                    string idEmpTmp = node.GetValue(0).ToString();
                    TimeSpan wHoursSum = new TimeSpan();
                    TimeSpan unjustAbsencesSum = new TimeSpan();
                    Hashtable hInjustAbsences = new Hashtable();
                    Hashtable hJustAbsences = new Hashtable();
                    int workedDays = 0;

                    DataTable dt = logic.DbMethods.GetWorkResume(startDate, endDate, idEmpTmp, "", false, false, false, false, false, false);
                    // Employees with no work-resume rows get no line.
                    if (dt == null || dt.Rows.Count == 0)
                        continue;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The day's expected hours (the schedule's minimum as the day's analysis set it): the
                        // resume's own minWorkHours column is left empty and hides the schedule's one.
                        DateTime minWorkHours = Convert.ToDateTime(dt.Rows[i]["expectedWorkHours"]);
                        TimeSpan minHT = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, 0);
                        wHoursSum = wHoursSum.Add(minHT);
                        if (minHT.TotalMinutes > 0)
                            workedDays++;
                    }

                    TimeSpan faultUntilNow;
                    string absenceJustified = GetAbsencesToDiscount(logic, idEmpTmp, startDate, endDate, unjustAbsencesSum, hInjustAbsences, hJustAbsences, out faultUntilNow);

                    int intHours = (wHoursSum.Hours + (wHoursSum.Days * 24)) + (faultUntilNow.Days * 24) + faultUntilNow.Hours;
                    double totMinHours = intHours + (wHoursSum.Minutes / 60d) + (faultUntilNow.Minutes / 60d);
                    totalMinHours += totMinHours;
                    // "Xh Ymin" in hours: "7h 30min" is 7.5.
                    string[] aux = absenceJustified.Split('h');
                    double totAbs = 0;
                    try
                    {
                        totAbs = SharedUtils.GetDouble(aux[0]) + (SharedUtils.GetDouble(aux[1].Replace("min", "")) / 60);
                    }
                    catch { }
                    totalAbs += totAbs;
                    totalAbsences += totAbs;
                    string absenteeism = "0%";
                    if (totMinHours != 0)
                    {
                        double tempAbs = (totAbs / totMinHours) * 100;
                        absenteeism = tempAbs.ToString("0.##") + "%";
                        totalAbsenteeism += tempAbs;
                        totalAbsenteeismCount++;
                    }

                    data.Rows.Add(idEmpTmp, Convert.ToInt32(dt.Rows[0]["number"]), dt.Rows[0]["emplName"].ToString(),
                        workedDays + " dia(s)", totMinHours.ToString("0.##") + " h", totAbs.ToString("0.##") + " h", "00:00", "00:00",
                        totAbs.ToString("0.##") + " h", absenteeism, dt.Rows[0]["rhEmployeeNumber"].ToString(), dt.Rows[0]["depName"].ToString());
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
            result = data;
            gridControl1.DataSource = result;
        }

        /// <summary>
        /// The employee's absences in the period ("Xh Ymin"); those that discount from the expected
        /// hours are given back in discountHours.
        /// </summary>
        private static string GetAbsencesToDiscount(Logic logic, string idEmpTmp, DateTime startDate, DateTime endDate, TimeSpan unJustAbsencesAux, Hashtable hInjustAbsences, Hashtable hJustAbsences, out TimeSpan discountHours)
        {
            discountHours = new TimeSpan(0, 0, 0, 0);
            TimeSpan totalTimeAbsence = new TimeSpan(0, 0, 0, 0);
            DataTable dtTmp = logic.DbMethods.GetEmployeeDatePeriodAbsencesAbsenteeism(idEmpTmp, startDate, endDate);
            if (dtTmp == null)
                return BuildTotalAbsenceTime(0, 0, 0);

            foreach (DataRow absence in dtTmp.Select("idReason <> '00000000-0000-0000-0000-000000000000'"))
            {
                int hours = Convert.ToInt32(absence["hours"]);
                int minutes = Convert.ToInt32(absence["minutes"]);
                totalTimeAbsence = totalTimeAbsence.Add(new TimeSpan(0, hours, minutes, 0));
                if (Convert.ToBoolean(absence["discountFromExpectedHours"]))
                    discountHours = discountHours.Add(new TimeSpan(0, hours, minutes, 0));
            }
            foreach (DateTime d in hInjustAbsences.Keys)
            {
                Absences abs = (Absences)hInjustAbsences[d];
                if (hJustAbsences.ContainsKey(abs.StartDate.Date))
                    unJustAbsencesAux = unJustAbsencesAux.Subtract(abs.TimeAbsence);
            }
            totalTimeAbsence = totalTimeAbsence.Add(new TimeSpan(unJustAbsencesAux.Days, unJustAbsencesAux.Hours, unJustAbsencesAux.Minutes, 0));
            return BuildTotalAbsenceTime(totalTimeAbsence.Days, totalTimeAbsence.Hours, totalTimeAbsence.Minutes);
        }

        private static string BuildTotalAbsenceTime(int days, int hours, int minutes)
        {
            return (hours + days * 24) + "h " + minutes + "min";
        }

        /// <summary>
        /// The absenteeism report of the grid's rows (AbsenteeismXtraReport) in the preview.
        /// </summary>
        private void simpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            GenerateReport.designReportEmployeeCompanyAbsenteeism().ShowPreview();
        }

        /// <summary>The screen's reports (the absenteeism report of its last search).</summary>
        private ReportAbsenteeism GenerateReport
        {
            get { return this; }
        }

        private XtraReport designReportEmployeeCompanyAbsenteeism()
        {
            AbsenteeismXtraReport report = new AbsenteeismXtraReport(Parametro.appLogic.Logic);
            double averageAbsenteeism = totalAbsenteeismCount > 0 ? totalAbsenteeism / totalAbsenteeismCount : 0;
            report.addData(result ?? new DataTable(), dateEditStart.DateTime, dateEditStop.DateTime,
                totalMinHours.ToString("0.##") + " h", totalAbs.ToString("0.##") + " h", totalFault.ToString("0.##") + " h", totalDelays.ToString("0.##") + " h", totalAbsences.ToString("0.##") + " h",
                averageAbsenteeism.ToString("0.##") + "%", Parametro.appParameters.BrandConfig);
            return report;
        }

        private void designDocTool_DesignDocumentLoaded(object sender, EventArgs e)
        {
            ((Form)sender).Text = "ReportAbsenteeism";
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        #endregion
    }
}
