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
    partial class ReportExtraHoursDetails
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
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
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
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Text = Resx.Search;
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButtonRecalculate.Text = GeneralUtils.GetResourceByName("Recalculate");
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Text = GeneralUtils.GetResourceByName("Exit");
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.bttGenerateReport.Text = Resx.Report;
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
            // The tree's columns: 0 the key, 1 the kind ("D" department, "E" employee), 2 the name, 3 the number.
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.Dock = DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;

            this.layoutControlItem2.Control = this.dateEditStart;
            this.layoutControlItem4.Control = this.dateEditStop;
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem5.Control = this.simpleButtonSearch;
            this.layoutControlItem10.Control = this.simpleButtonRecalculate;
            this.layoutControlItem12.Control = this.bt_designerReport;
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlItem1.Control = this.simpleButtonExit;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem2, this.layoutControlItem4, this.layoutControlItem8, this.layoutControlItem5,
                this.layoutControlItem10, this.emptySpaceItem2, this.layoutControlItem12, this.layoutControlItem3, this.emptySpaceItem3, this.layoutControlItem1 });
            this.layoutControl1.Controls.AddRange(new Control[] { this.dateEditStart, this.dateEditStop, this.popupContainerEdit1, this.simpleButtonSearch,
                this.simpleButtonRecalculate, this.bt_designerReport, this.bttGenerateReport, this.simpleButtonExit });

            this.simpleButtonSearch.Click += this.simpleButtonSearch_Click;
            this.simpleButtonRecalculate.Click += this.simpleButtonRecalculate_Click;
            this.bt_designerReport.Click += this.designRDLactionPerformed;
            this.bttGenerateReport.Click += this.bttGenerateReport_Click;
            this.simpleButtonExit.Click += this.simpleButtonExit_Click;
            this.dateEditStart.Closed += this.dateEdit1_CloseUp;
            this.dateEditStop.Closed += this.dateEdit1_CloseUp;
            this.popupContainerEdit1.QueryPopUp += this.popupContainerEdit1_QueryPopUp;
            this.popupContainerEdit1.Closed += this.popupContainerEdit1_CloseUp;
            this.treeList1.Click += this.ReportExtraHoursDetailsOverdue_Clicked;
            this.VisibleChanged += this.ReportExtraHoursDetails_VisibleChanged;

            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.popupContainerControl1);
            this.Name = "ReportExtraHoursDetails";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        #region Tree of departments and employees

        /// <summary>
        /// The departments the user may see with their employees, and the employees a choice names.
        /// </summary>
        private static class Data
        {
            public static ArrayList PopulateDepartments()
            {
                return ReportEmployeesTree.Departments(Parametro.appLogic.Logic);
            }

            /// <summary>
            /// The employees of a choice (GetEmployees.GetDepartmentAndEmployees): "All" is all the
            /// user's employees, else their numbers separated by ", ".
            /// </summary>
            public static DataTable PopulateEmployees(object choice)
            {
                Logic logic = Parametro.appLogic.Logic;
                AutUser user = logic.Parameters.UserAutentication;
                DataTable employees = logic.DbMethods.getAllEmployeesDetails(user != null ? user.IdUser : "");
                string text = Convert.ToString(choice);
                if (text == "All")
                    return employees;
                List<string> numbers = new List<string>(text.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries));
                DataTable chosen = employees.Clone();
                foreach (DataRow employee in employees.Rows)
                    if (numbers.Contains(employee["number"].ToString()))
                        chosen.ImportRow(employee);
                return chosen;
            }
        }

        private void ApplyCheck(ref DevExpress.XtraTreeList.TreeList tree, ref ArrayList departments)
        {
            ReportEmployeesTree.ImageNodes(tree, departments);
        }

        /// <summary>The choice of the tree, as the editor shows it and the search reads it.</summary>
        private static class GetEmployees
        {
            /// <summary>
            /// "All" when every employee is checked, else the checked employees' numbers separated
            /// by ", " ("" for none).
            /// </summary>
            public static object GetDepartmentAndEmployees(ref DevExpress.XtraTreeList.TreeList tree)
            {
                List<string> numbers = new List<string>();
                bool all = true;
                foreach (TreeListNode node in tree.GetNodeList())
                {
                    if (!node.GetValue(1).ToString().Equals("E"))
                        continue;
                    // Chosen by its state image (clicked) or its check state.
                    if (node.StateImageIndex == 3 || node.Checked)
                        numbers.Add(node.GetValue(3).ToString());
                    else
                        all = false;
                }
                return all && numbers.Count > 0 ? "All" : string.Join(", ", numbers);
            }
        }

        /// <summary>Sets a node and all below it checked (or not).</summary>
        private void ChangeChildrenCheckState(TreeListNode node, bool check)
        {
            bool employee = node.GetValue(1).ToString().Equals("E");
            node.StateImageIndex = employee ? (check ? 3 : 2) : (check ? 1 : 0);
            foreach (TreeListNode child in node.Nodes)
                ChangeChildrenCheckState(child, check);
        }

        /// <summary>Checks an unchecked node (images 0, 2) with all below it; unchecks a checked one.</summary>
        private void ChangeNodeState(TreeListNode node)
        {
            if (node.StateImageIndex == 0 || node.StateImageIndex == 2)
                CheckAllChildNodes(node);
            else
                ChangeChildrenCheckState(node, false);
            UpdateEmployeesCheckState();
        }

        private void CheckAllChildNodes(TreeListNode node)
        {
            ChangeChildrenCheckState(node, true);
            UpdateEmployeesCheckState();
        }

        /// <summary>
        /// The selection lists from the tree: the checked departments' and employees' nodes, and the
        /// checked employees' numbers.
        /// </summary>
        private void UpdateEmployeesCheckState()
        {
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();
            selectedIdEmployees.Clear();
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                if (node.GetValue(1).ToString().Equals("E"))
                {
                    if (node.StateImageIndex == 3)
                    {
                        selectedEmployeesName.Add(node);
                        selectedIdEmployees.Add(node.GetValue(3).ToString());
                    }
                }
                else if (node.StateImageIndex == 1)
                {
                    selectedDepartmentsName.Add(node);
                }
            }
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

        #region Extra hours

        /// <summary>The texts of the screen, from the program's resources.</summary>
        private static class collabsUtils
        {
            public static string getResourceMensage(string name)
            {
                return GeneralUtils.GetResourceByName(name);
            }

            public static string getResource(string name)
            {
                return GeneralUtils.GetResourceByName(name);
            }
        }

        /// <summary>A notice of what the screen does (written to the program's log).</summary>
        private class AlertNotifier
        {
            public string Type { get; set; }
            public string Text { get; set; }

            public void Notify()
            {
                Log.Info(Type + ": " + Text);
            }
        }

        /// <summary>
        /// The days with extra hours of the chosen employees in the period: a row per employee and
        /// day with the day's entries and exits, its extra hours and the employee's extra hours of
        /// the month up to that day.
        /// </summary>
        private static class GetExtraHoursDetails
        {
            public static DataTable Get(object choice, DateTime start, DateTime stop, string idEmployeeslist)
            {
                DataTable employees = Data.PopulateEmployees(choice);
                DataTable rows = new DataTable();
                foreach (string column in new[] { "ROW_NUMBER", "EmpId", "EmpNumber", "EmpName", "EmpDep" })
                    rows.Columns.Add(column, typeof(string));
                rows.Columns.Add("Date", typeof(DateTime));
                foreach (string column in new[] { "MovEntry1", "MovExit1", "MovEntry2", "MovExit2", "MovEntry3", "MovExit3", "MovEntry4", "MovExit4", "DayTotal", "MonthTotal" })
                    rows.Columns.Add(column, typeof(string));
                if (employees.Rows.Count == 0)
                    return rows;

                List<string> ids = new List<string>();
                foreach (DataRow employee in employees.Rows)
                    ids.Add("'" + employee["idEmployees"] + "'");
                DataTable days = Parametro.appLogic.Logic.DbMethods.GetWorkResume(start.Date, stop.Date.AddDays(1).AddSeconds(-1), "", idEmployeeslist != "" ? idEmployeeslist : string.Join(", ", ids), false, false, false, true);
                DataView view = new DataView(days, "", "name, date", DataViewRowState.CurrentRows);
                Dictionary<string, int> month = new Dictionary<string, int>();
                foreach (DataRowView day in view)
                {
                    DateTime date = Convert.ToDateTime(day["date"]);
                    int minutes = Convert.ToInt32(day["HoursExtra"]);
                    string key = day["idEmployee"] + date.ToString("yyyyMM");
                    month[key] = (month.ContainsKey(key) ? month[key] : 0) + minutes;
                    rows.Rows.Add("", day["idEmployee"].ToString(), day["number"].ToString(), day["name"].ToString(), day["depName"].ToString(), date,
                        Time(day["m1"]), Time(day["m2"]), Time(day["m3"]), Time(day["m4"]), Time(day["m5"]), Time(day["m6"]), Time(day["m7"]), Time(day["m8"]),
                        Hours(minutes), Hours(month[key]));
                }
                return rows;
            }

            /// <summary>A punch of the day ("09:00"; "" for none).</summary>
            private static string Time(object value)
            {
                return value == DBNull.Value || Convert.ToDateTime(value).Year <= 1900 ? "" : Convert.ToDateTime(value).ToString("HH:mm");
            }

            private static string Hours(int minutes)
            {
                return string.Format("{0:00}:{1:00}", minutes / 60, minutes % 60);
            }
        }

        /// <summary>The screen's extra-hours calculation (its choice of employees, the period).</summary>
        private ReportExtraHoursDetails Formatting
        {
            get { return this; }
        }

        /// <summary>
        /// Analyses the punches of the chosen employees again (or of the one given) between the
        /// dates (yyyy-MM-dd), which gives their days' extra hours.
        /// </summary>
        private void CalculateExtraHours(string idEmployees, string start, string stop)
        {
            UpdateEmployeesCheckState();
            UpdateSelectedEmployeesChanged(true);
            DateTime startDate = DateTime.ParseExact(start, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            DateTime stopDate = DateTime.ParseExact(stop, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            if (idEmployees == "" && (selectedEmployees == null || selectedEmployees.Rows.Count == 0))
                return;
            Parametro.appLogic.Logic.Core.RecalcData(idEmployees == "" ? selectedEmployees : null, idEmployees, startDate, stopDate, false, true, null);
        }

        /// <summary>The screen's reports (the extra-hour details of its last search).</summary>
        private ReportExtraHoursDetails GenerateReport
        {
            get { return this; }
        }

        private XtraReport designReportExtraHoursDetails()
        {
            ExtraHoursDetailsReport report = new ExtraHoursDetailsReport();
            report.Parameters["period"].Value = searchStart.ToString("yyyy-MM-dd") + " - " + searchStop.ToString("yyyy-MM-dd");
            report.DataSource = result;
            return report;
        }

        /// <summary>
        /// The extra-hour details of the search (the grid's rows) in the preview.
        /// </summary>
        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            GenerateReport.designReportExtraHoursDetails().ShowPreview();
        }

        private void designDocTool_DesignDocumentLoaded(object sender, EventArgs e)
        {
            ((Form)sender).Text = "ReportExtraHoursDetails";
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }

        /// <summary>
        /// The layout of the extra-hour details: the period above, a group per employee (number,
        /// name, department) with a line per day (date, entries and exits, the day's and the month's
        /// extra hours).
        /// </summary>
        private class ExtraHoursDetailsReport : XtraReport
        {
            public ExtraHoursDetailsReport()
            {
                Name = "ExtraHoursDetails_Csharp";
                Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "period" });

                ReportHeaderBand header = new ReportHeaderBand();
                header.Controls.AddRange(new XRControl[] { Label(Resx.ExtraHours, null, 200F), Label("[Parameters.period]", null, 200F) });

                GroupHeaderBand employee = new GroupHeaderBand();
                employee.GroupFields.Add(new GroupField("EmpNumber"));
                employee.Controls.AddRange(new XRControl[] { Label("[EmpNumber]", null, 60F), Label("[EmpName]", null, 200F), Label("[EmpDep]", null, 150F) });

                DetailBand day = new DetailBand();
                day.Controls.AddRange(new XRControl[] {
                    Label("[Date]", "{0:yyyy-MM-dd}", 70F), Label("[MovEntry1]", null, 40F), Label("[MovExit1]", null, 40F), Label("[MovEntry2]", null, 40F), Label("[MovExit2]", null, 40F),
                    Label("[MovEntry3]", null, 40F), Label("[MovExit3]", null, 40F), Label("[MovEntry4]", null, 40F), Label("[MovExit4]", null, 40F),
                    Label("[DayTotal]", null, 50F), Label("[MonthTotal]", null, 50F) });

                foreach (Band band in new Band[] { header, employee, day })
                {
                    float left = 0F;
                    foreach (XRControl label in band.Controls)
                    {
                        label.LocationFloat = new DevExpress.Utils.PointFloat(left, 0F);
                        left += label.WidthF;
                    }
                }
                Bands.AddRange(new Band[] { new TopMarginBand(), header, employee, day, new BottomMarginBand() });
            }

            private static XRLabel Label(string text, string format, float width)
            {
                return new XRLabel { Text = text, TextFormatString = format, WidthF = width };
            }
        }

        #endregion
    }
}
