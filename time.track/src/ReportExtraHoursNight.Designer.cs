using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
	public partial class ReportExtraHoursNight
	{
		/// <summary>
		/// The builder's totals per employee (logicReportExtraHoursNight.ConsultData), for the report.
		/// </summary>
		private DataTable resultEmployees;

		/// <summary>
		/// The department/employee tree (leaves type 2, CHECK), the period and the buttons, the grid
		/// of the night and extra hours per employee and day.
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
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();

			this.dateEditStart.Name = "dateEditStart";
			this.dateEditStop.Name = "dateEditStop";
			this.simpleButtonSearch.Name = "simpleButtonSearch";
			this.bttGenerateReport.Name = "bttGenerateReport";
			this.simpleButtonExit.Name = "simpleButtonExit";
			this.simpleButtonExit.Text = GeneralUtils.GetResourceByName("Exit");
			this.treeList1.Name = "treeList1";
			this.gridControl1.Name = "gridControl1";
			this.treeListColumnId.FieldName = "ID";
			this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
			this.treeListColumnType.FieldName = "type";
			this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
			this.treeListColumnName.FieldName = "Name";
			this.treeListColumnName.Visible = true;
			this.treeListColumnNumber.FieldName = "Number";
			this.treeListColumnNumber.Visible = true;
			this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
			this.treeList1.KeyFieldName = "ID";
			this.treeList1.ParentFieldName = "ParentID";
			// A node's check state is its row's CHECK, which the clicks set and the selection reads.
			this.treeList1.CheckBoxFieldName = "CHECK";
			this.treeList1.Dock = DockStyle.Fill;
			this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
			this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
			this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
			this.popupContainerControl1.Controls.Add(this.treeList1);
			this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
			this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);

			this.dateEditStart.Validating += new System.ComponentModel.CancelEventHandler(this.dateEditStart_Validating);
			this.dateEditStop.Validating += new System.ComponentModel.CancelEventHandler(this.dateEditStop_Validating);
			this.simpleButtonSearch.Text = Resx.Search;
			this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
			this.bttGenerateReport.Text = Resx.Report;
			this.bttGenerateReport.Click += new EventHandler(this.bttGenerateReport_Click);
			this.simpleButtonExit.Click += new EventHandler(this.ExitHandler);

			this.gridColumnEmpId = Column("EmpId", false);
			this.gridColumnEmpId.Caption = GeneralUtils.GetResourceByName("Id");
			this.gridColumnEmpNumber = Column("EmpNumber", false);
			this.gridColumnEmpNumber.Caption = GeneralUtils.GetResourceByName("Number");
			this.gridColumnEmpName = Column("EmpName", false);
			this.gridColumnEmpName.Caption = GeneralUtils.GetResourceByName("Name");
			this.gridColumnEmpDep = Column("EmpDep", false);
			this.gridColumnEmpDep.Caption = GeneralUtils.GetResourceByName("Department");
			this.gridColumnDate = Column("Date", false);
			this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
			this.gridColumnM1 = Column("M1", false);
			this.gridColumnM1.Caption = GeneralUtils.GetResourceByName("Movement") + " 1";
			this.gridColumnM2 = Column("M2", false);
			this.gridColumnM2.Caption = GeneralUtils.GetResourceByName("Movement") + " 2";
			this.gridColumnM3 = Column("M3", false);
			this.gridColumnM3.Caption = GeneralUtils.GetResourceByName("Movement") + " 3";
			this.gridColumnM4 = Column("M4", false);
			this.gridColumnM4.Caption = GeneralUtils.GetResourceByName("Movement") + " 4";
			this.gridColumnM5 = Column("M5", false);
			this.gridColumnM5.Caption = GeneralUtils.GetResourceByName("Movement") + " 5";
			this.gridColumnM6 = Column("M6", false);
			this.gridColumnM6.Caption = GeneralUtils.GetResourceByName("Movement") + " 6";
			this.gridColumnBreak = Column("BreakPeriod", true);
			this.gridColumnBreak.Caption = GeneralUtils.GetResourceByName("BreakPeriod");
			this.gridColumnEffective = Column("Effective", true);
			this.gridColumnEffective.Caption = GeneralUtils.GetResourceByName("Effective");
			this.gridColumnMeal = Column("Meal", true);
			this.gridColumnMeal.Caption = GeneralUtils.GetResourceByName("Meal");
			this.gridColumnExtra = Column("Extra", true);
			this.gridColumnExtra.Caption = GeneralUtils.GetResourceByName("Extra");
			this.gridColumnExtraStart = Column("ExtraStart", false);
			this.gridColumnExtraStart.Caption = GeneralUtils.GetResourceByName("ExtraStart");
			this.gridColumnExtraEnd = Column("ExtraEnd", false);
			this.gridColumnExtraEnd.Caption = GeneralUtils.GetResourceByName("ExtraEnd");
			this.gridColumnExtraNight = Column("ExtraNight", true);
			this.gridColumnExtraNight.Caption = GeneralUtils.GetResourceByName("ExtraNight");
			this.gridColumnExtraNightStart = Column("ExtraNightStart", false);
			this.gridColumnExtraNightStart.Caption = GeneralUtils.GetResourceByName("ExtraNightStart");
			this.gridColumnExtraNightEnd = Column("ExtraNightEnd", false);
			this.gridColumnExtraNightEnd.Caption = GeneralUtils.GetResourceByName("ExtraNightEnd");
			this.gridColumnHolidayUntil8h = Column("HolidayUntil8h", true);
			this.gridColumnHolidayUntil8h.Caption = GeneralUtils.GetResourceByName("HolidayUntil8h");
			this.gridColumnHolidayAfter8h = Column("HolidayAfter8h", true);
			this.gridColumnHolidayAfter8h.Caption = GeneralUtils.GetResourceByName("HolidayAfter8h");
			this.gridColumnWeeklyComplementaryBreakUntil8h = Column("WeeklyComplementaryBreakUntil8h", true);
			this.gridColumnWeeklyComplementaryBreakUntil8h.Caption = GeneralUtils.GetResourceByName("WeeklyComplementaryBreakUntil8h");
			this.gridColumnWeeklyComplementaryBreakAfter8h = Column("WeeklyComplementaryBreakAfter8h", true);
			this.gridColumnWeeklyComplementaryBreakAfter8h.Caption = GeneralUtils.GetResourceByName("WeeklyComplementaryBreakAfter8h");
			this.gridColumnCompensatoryBreak = Column("CompensatoryBreak", true);
			this.gridColumnCompensatoryBreak.Caption = GeneralUtils.GetResourceByName("CompensatoryBreak");
			this.gridColumnWeeklyRequiredBreakUntil8h = Column("WeeklyRequiredBreakUntil8h", true);
			this.gridColumnWeeklyRequiredBreakUntil8h.Caption = GeneralUtils.GetResourceByName("WeeklyRequiredBreakUntil8h");
			this.gridColumnWeeklyRequiredBreakAfter8h = Column("WeeklyRequiredBreakAfter8h", true);
			this.gridColumnWeeklyRequiredBreakAfter8h.Caption = GeneralUtils.GetResourceByName("WeeklyRequiredBreakAfter8h");
			this.gridColumnPackageHoursPositive = Column("PackageHoursPositive", true);
			this.gridColumnPackageHoursPositive.Caption = GeneralUtils.GetResourceByName("PackageHoursPositive");
			this.gridColumnPackageHoursNegative = Column("PackageHoursNegative", true);
			this.gridColumnPackageHoursNegative.Caption = GeneralUtils.GetResourceByName("PackageHoursNegative");
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumnEmpId, this.gridColumnEmpNumber, this.gridColumnEmpName, this.gridColumnEmpDep, this.gridColumnDate,
				this.gridColumnM1, this.gridColumnM2, this.gridColumnM3, this.gridColumnM4, this.gridColumnM5, this.gridColumnM6,
				this.gridColumnBreak, this.gridColumnEffective, this.gridColumnMeal, this.gridColumnExtra, this.gridColumnExtraStart, this.gridColumnExtraEnd,
				this.gridColumnExtraNight, this.gridColumnExtraNightStart, this.gridColumnExtraNightEnd, this.gridColumnHolidayUntil8h, this.gridColumnHolidayAfter8h,
				this.gridColumnWeeklyComplementaryBreakUntil8h, this.gridColumnWeeklyComplementaryBreakAfter8h, this.gridColumnCompensatoryBreak,
				this.gridColumnWeeklyRequiredBreakUntil8h, this.gridColumnWeeklyRequiredBreakAfter8h, this.gridColumnPackageHoursPositive, this.gridColumnPackageHoursNegative });
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.ViewCollection.Add(this.gridView1);
			this.gridControl1.Dock = DockStyle.Fill;

			this.layoutControlItem8.Control = this.popupContainerEdit1;
			this.layoutControlItem2.Control = this.dateEditStart;
			this.layoutControlItem4.Control = this.dateEditStop;
			this.layoutControlItem5.Control = this.simpleButtonSearch;
			this.layoutControlItem12.Control = this.bttGenerateReport;
			this.layoutControlItem1.Control = this.simpleButtonExit;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem8, this.layoutControlItem2, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem12, this.layoutControlItem1 });
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.dateEditStart, this.dateEditStop, this.simpleButtonSearch, this.bttGenerateReport, this.simpleButtonExit });
			this.layoutControl1.Dock = DockStyle.Fill;
			this.groupControl1.Controls.Add(this.layoutControl1);
			this.groupControl1.Dock = DockStyle.Top;
			this.groupControl1.Height = 120;

			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.popupContainerControl1);
			this.Name = "ReportExtraHoursNight";
			this.Load += new EventHandler(this.ReportExtraHoursNight_Load);
		}

		/// <summary>A grid column of the field; the hours columns total their rows.</summary>
		private static DevExpress.XtraGrid.Columns.GridColumn Column(string fieldName, bool hours)
		{
			var column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = fieldName, Caption = fieldName, Visible = true };
			column.SummaryItem.SummaryType = hours ? DevExpress.Data.SummaryItemType.Sum : DevExpress.Data.SummaryItemType.Max;
			return column;
		}

		/// <summary>
		/// The tree of the user's departments (type 1) with their employees (type 2), none checked.
		/// </summary>
		private void ReportExtraHoursNight_Load(object sender, EventArgs e)
		{
			if (main == null || treeList1.DataSource != null)
				return;
			AutUser user = main.logicLayer.Parameters.UserAutentication;
			DataTable tree = new DataTable();
			tree.Columns.Add("ID", typeof(string));
			tree.Columns.Add("ParentID", typeof(string));
			tree.Columns.Add("type", typeof(int));
			tree.Columns.Add("Name", typeof(string));
			tree.Columns.Add("Number", typeof(string));
			tree.Columns.Add("CHECK", typeof(bool));
			DataTable employees = main.getEmployees();
			foreach (DataRow department in main.logicLayer.DbMethods.getAllDepartments(user != null ? user.IdUser : "").Rows)
			{
				tree.Rows.Add("d" + department["idDepartment"], null, 1, department["name"], department["code"], false);
				foreach (DataRow employee in employees.Select(string.Format("idDepartment = '{0}'", department["idDepartment"])))
					tree.Rows.Add(employee["idEmployees"].ToString(), "d" + department["idDepartment"], 2, employee["name"], employee["number"].ToString(), false);
			}
			treeList1.DataSource = tree.DefaultView;
			treeList1.ExpandAll();
		}

		/// <summary>
		/// The period's night and extra hours of the checked employees, a row per employee and day,
		/// through the builder (logicReportExtraHoursNight.ConsultData) as the work resume's night report.
		/// </summary>
		private void simpleButtonSearch_Click(object sender, EventArgs e)
		{
			UpdateSelectedEmployeesText();
			if (selectedEmployees == null || selectedEmployees.Rows.Count == 0)
			{
				main.XtraMessageBoxShow(Resx.SelectEmployee);
				return;
			}
			searchStart = dateEditStart.DateTime.Date;
			searchStop = dateEditStop.DateTime.Date.AddDays(1);
			idEmployeeslist = "";
			foreach (DataRow row in selectedEmployees.Rows)
				idEmployeeslist += (idEmployeeslist == "" ? "'" : ", '") + row["ID"] + "'";

			Reporting.logicReportExtraHoursNight.ConsultData(main.logicLayer, idEmployeeslist, searchStart, searchStop, ref result, ref resultEmployees);

			ArrayList rows = new ArrayList();
			foreach (DataRow r in result.Rows)
			{
				rows.Add(new NightRow
				{
					EmpId = Convert.ToString(r["idEmployee"]), EmpNumber = Convert.ToString(r["number"]), EmpName = Convert.ToString(r["name"]), EmpDep = Convert.ToString(r["depName"]),
					Date = Convert.ToDateTime(r["date"]),
					M1 = Convert.ToString(r["m1"]), M2 = Convert.ToString(r["m2"]), M3 = Convert.ToString(r["m3"]), M4 = Convert.ToString(r["m4"]), M5 = Convert.ToString(r["m5"]), M6 = Convert.ToString(r["m6"]),
					BreakPeriod = Hours(r["break"]), Effective = Hours(r["effective"]), Meal = Convert.ToString(r["meal"]) == "1" ? 1 : 0,
					Extra = Hours(r["extra"]), ExtraStart = Convert.ToString(r["extraStart"]), ExtraEnd = Convert.ToString(r["extraEnd"]),
					ExtraNight = Hours(r["extraNight"]), ExtraNightStart = Convert.ToString(r["extraNightStart"]), ExtraNightEnd = Convert.ToString(r["extraNightEnd"]),
					HolidayUntil8h = Hours(r["holidayUntil8h"]), HolidayAfter8h = Hours(r["holidayAfter8h"]),
					WeeklyComplementaryBreakUntil8h = Hours(r["weeklyComplementaryBreakUntil8h"]), WeeklyComplementaryBreakAfter8h = Hours(r["weeklyComplementaryBreakAfter8h"]),
					CompensatoryBreak = Hours(r["compensatoryBreak"]),
					WeeklyRequiredBreakUntil8h = Hours(r["weeklyRequiredBreakUntil8h"]), WeeklyRequiredBreakAfter8h = Hours(r["weeklyRequiredBreakAfter8h"]),
					PackageHoursPositive = Hours(r["packageHoursPositive"]), PackageHoursNegative = Hours(r["packageHoursNegative"])
				});
			}
			gridControl1.DataSource = rows;
			gridControl1.RefreshDataSource();
		}

		/// <summary>A time the builder writes ("08:30", "01:00:00"; "" for none) in hours (8.5).</summary>
		private static double Hours(object time)
		{
			string[] parts = Convert.ToString(time).Split(':');
			if (parts.Length < 2)
				return 0;
			double hours = Math.Abs(int.Parse(parts[0])) + int.Parse(parts[1]) / 60.0 + (parts.Length > 2 ? int.Parse(parts[2]) / 3600.0 : 0);
			return parts[0].StartsWith("-") ? -hours : hours;
		}

		private void simpleButtonExit_Click(object sender, EventArgs e)
		{
			main.removeXtraUserControl(this);
		}

		/// <summary>
		/// The night-work report of the search (XtraReportExtraHoursNight, as the work resume's
		/// night report), of the builder's rows and totals.
		/// </summary>
		private XtraReport AddIncomePassesComparative(DateTime start, DateTime stop, bool comparative, ReportDataSourceReportExtraHoursNightLogic dataSource, ReportExtraHoursNightModel footer, bool showFooter)
		{
			XtraReportExtraHoursNight report = new XtraReportExtraHoursNight(main.logicLayer);
			report.addData(resultEmployees, result, start, stop.AddDays(-1), main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
			return report;
		}

		/// <summary>The screen's texts, from the program's resources (Resx).</summary>
		private static class Resources
		{
			public static string Employees { get { return Resx.Employees; } }
			public static string Report { get { return Resx.Report; } }
			public static string PleaseGenerateTheReport { get { return Resx.ThereArentDataToGenerateTheReport; } }
		}

		/// <summary>The user logged in: his profile counts as the administrator's when he approves as one.</summary>
		private static class ApplicationUser
		{
			public static ulong IdProfile
			{
				get
				{
					AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
					return user != null && user.AdminApproval ? AdminLogic.ADMIN_WRITE_FUNCTION : 0;
				}
			}
		}

		private static class AdminLogic
		{
			public const ulong ADMIN_WRITE_FUNCTION = 1;
		}

		/// <summary>The ids the administrator last picked for a report, by kind.</summary>
		private static class CacheReportRelationshipHierarchyLogic
		{
			public static readonly List<string> Employees = new List<string>();
			public static readonly List<string> Departments = new List<string>();

			public static void AddEmployeesCache(string id) { Employees.Add(id); }
			public static void AddDepartmentCache(string id) { Departments.Add(id); }
		}

		/// <summary>The program's database (DataLayer.SelectQuery).</summary>
		private class ConnDB
		{
			public static ConnDB getInstance() { return new ConnDB(); }
			public DataTable GetSqlDataTable(string sql) { return Parametro.appLogic.Logic.DbMethods.SelectQuery(sql); }
		}

		/// <summary>The designer takes the program's look and feel: no skins of its own.</summary>
		private static class SkinLogic
		{
			public static void SetDesignerSkins(XRDesignMdiController controller, out ILookAndFeelHelper simplis, out ILookAndFeelHelper dark, out ILookAndFeelHelper springDark, out ILookAndFeelHelper minimal)
			{
				simplis = dark = springDark = minimal = null;
			}
		}

		/// <summary>A row of the grid: an employee's day.</summary>
		public class NightRow
		{
			public string EmpId { get; set; }
			public string EmpNumber { get; set; }
			public string EmpName { get; set; }
			public string EmpDep { get; set; }
			public DateTime Date { get; set; }
			public string M1 { get; set; }
			public string M2 { get; set; }
			public string M3 { get; set; }
			public string M4 { get; set; }
			public string M5 { get; set; }
			public string M6 { get; set; }
			public double BreakPeriod { get; set; }
			public double Effective { get; set; }
			public double Meal { get; set; }
			public double Extra { get; set; }
			public string ExtraStart { get; set; }
			public string ExtraEnd { get; set; }
			public double ExtraNight { get; set; }
			public string ExtraNightStart { get; set; }
			public string ExtraNightEnd { get; set; }
			public double HolidayUntil8h { get; set; }
			public double HolidayAfter8h { get; set; }
			public double WeeklyComplementaryBreakUntil8h { get; set; }
			public double WeeklyComplementaryBreakAfter8h { get; set; }
			public double CompensatoryBreak { get; set; }
			public double WeeklyRequiredBreakUntil8h { get; set; }
			public double WeeklyRequiredBreakAfter8h { get; set; }
			public double PackageHoursPositive { get; set; }
			public double PackageHoursNegative { get; set; }
		}

		/// <summary>A line of the report (a day of an employee, or the totals).</summary>
		public class ReportExtraHoursNightModel
		{
			public string EmpId { get; set; }
			public string EmpNumber { get; set; }
			public string EmpName { get; set; }
			public string EmpDep { get; set; }
			public DateTime Date { get; set; }
			public string M1 { get; set; }
			public string M2 { get; set; }
			public string M3 { get; set; }
			public string M4 { get; set; }
			public string M5 { get; set; }
			public string M6 { get; set; }
			public double BreakPeriod { get; set; }
			public double EffectivePerform { get; set; }
			public double UsedMeal { get; set; }
			public double Extra { get; set; }
			public string ExtraStart { get; set; }
			public string ExtraEnd { get; set; }
			public double ExtraNight { get; set; }
			public string ExtraNightStart { get; set; }
			public string ExtraNightEnd { get; set; }
			public double HolidayUntil8h { get; set; }
			public double HolidayAfter8h { get; set; }
			public double WeeklyComplementaryBreakUntil8h { get; set; }
			public double WeeklyComplementaryBreakAfter8h { get; set; }
			public double CompensatoryBreak { get; set; }
			public double WeeklyRequiredBreakUntil8h { get; set; }
			public double WeeklyRequiredBreakAfter8h { get; set; }
			public double PackageHoursPositive { get; set; }
			public double PackageHoursNegative { get; set; }
		}

		/// <summary>The report's lines.</summary>
		public class ReportDataSourceReportExtraHoursNightLogic
		{
			public readonly List<ReportExtraHoursNightModel> Lines;

			public ReportDataSourceReportExtraHoursNightLogic(List<ReportExtraHoursNightModel> lines)
			{
				Lines = lines;
			}
		}
	}
}
