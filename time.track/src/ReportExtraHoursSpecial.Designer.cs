using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
	public partial class ReportExtraHoursSpecial
	{
		/// <summary>
		/// The builder's tables of the last search (logicReportExtraHoursNight): the days with
		/// special hours and the employees' totals, for the report.
		/// </summary>
		private DataTable resultDays;
		private DataTable resultEmployees;

		/// <summary>
		/// The special kinds of extra hours a day's resume holds: work on a holiday, on the weekly
		/// complementary or required rest day, and compensatory rest.
		/// </summary>
		private static readonly string[] SpecialKinds = { "holidayUntil8h", "holidayAfter8h", "weeklyComplementaryBreakUntil8h", "weeklyComplementaryBreakAfter8h",
			"weeklyRequiredBreakUntil8h", "weeklyRequiredBreakAfter8h", "compensatoryBreak" };

		/// <summary>
		/// The department/employee tree (leaves type 2, CHECK), the period and the buttons, the grid
		/// of the special extra hours per employee and day.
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
			this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnExtraHours = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnExtraInfo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();

			this.dateEditStart.Name = "dateEditStart";
			this.dateEditStop.Name = "dateEditStop";
			this.simpleButtonSearch.Name = "simpleButtonSearch";
			this.bttGenerateReport.Name = "bttGenerateReport";
			this.bt_designerReport.Name = "bt_designerReport";
			this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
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
			this.treeList1.Dock = DockStyle.Fill;
			this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
			this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
			this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
			this.popupContainerControl1.Controls.Add(this.treeList1);
			this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;

			this.dateEditStart.Validating += new System.ComponentModel.CancelEventHandler(this.dateEditStart_Validating);
			this.dateEditStop.Validating += new System.ComponentModel.CancelEventHandler(this.dateEditStop_Validating);
			this.simpleButtonSearch.Text = Resx.Search;
			this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
			this.bttGenerateReport.Text = Resx.Report;
			this.bttGenerateReport.Click += new EventHandler(this.bttGenerateReport_Click);
			this.simpleButtonExit.Click += new EventHandler(this.ExitHandler);

			this.gridColumnEmpId.FieldName = "EmpId";
			this.gridColumnEmpId.Caption = GeneralUtils.GetResourceByName("Id");
			this.gridColumnEmpNumber.FieldName = "EmpNumber";
			this.gridColumnEmpNumber.Caption = GeneralUtils.GetResourceByName("Number");
			this.gridColumnEmpName.FieldName = "EmpName";
			this.gridColumnEmpName.Caption = GeneralUtils.GetResourceByName("Name");
			this.gridColumnEmpDep.FieldName = "EmpDep";
			this.gridColumnEmpDep.Caption = GeneralUtils.GetResourceByName("Department");
			this.gridColumnDate.FieldName = "Date";
			this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
			this.gridColumnExtraHours.FieldName = "ExtraHours";
			this.gridColumnExtraHours.Caption = GeneralUtils.GetResourceByName("ExtraHours");
			this.gridColumnExtraInfo.FieldName = "ExtraInfo";
			this.gridColumnExtraInfo.Caption = GeneralUtils.GetResourceByName("Info");
			foreach (DevExpress.XtraGrid.Columns.GridColumn column in new[] { this.gridColumnEmpNumber, this.gridColumnEmpName, this.gridColumnEmpDep, this.gridColumnDate, this.gridColumnExtraHours, this.gridColumnExtraInfo })
			{
				column.Visible = true;
			}
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumnEmpId, this.gridColumnEmpNumber, this.gridColumnEmpName, this.gridColumnEmpDep,
				this.gridColumnDate, this.gridColumnExtraHours, this.gridColumnExtraInfo });
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.ViewCollection.Add(this.gridView1);
			this.gridControl1.Dock = DockStyle.Fill;

			this.layoutControlItem8.Control = this.popupContainerEdit1;
			this.layoutControlItem2.Control = this.dateEditStart;
			this.layoutControlItem4.Control = this.dateEditStop;
			this.layoutControlItem5.Control = this.simpleButtonSearch;
			this.layoutControlItem3.Control = this.bttGenerateReport;
			this.layoutControlItem12.Control = this.bt_designerReport;
			this.layoutControlItem1.Control = this.simpleButtonExit;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem8, this.layoutControlItem2, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem3, this.layoutControlItem12, this.layoutControlItem1 });
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.dateEditStart, this.dateEditStop, this.simpleButtonSearch, this.bttGenerateReport, this.bt_designerReport, this.simpleButtonExit });
			this.layoutControl1.Dock = DockStyle.Fill;
			this.groupControl1.Controls.Add(this.layoutControl1);
			this.groupControl1.Dock = DockStyle.Top;
			this.groupControl1.Height = 120;

			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.popupContainerControl1);
			this.Name = "ReportExtraHoursSpecial";
			this.Load += new EventHandler(this.ReportExtraHoursSpecial_Load);
		}

		/// <summary>
		/// The tree of the user's departments (type 1) with their employees (type 2), none checked.
		/// </summary>
		private void ReportExtraHoursSpecial_Load(object sender, EventArgs e)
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

		/// <summary>The employees checked in the tree (or picked for the report elsewhere).</summary>
		private void GetSelectedEmployeeInformation()
		{
			UpdateSelectedEmployeesText();
		}

		/// <summary>
		/// The period's special extra hours of the checked employees (work on holidays, rest days
		/// and compensatory rest, from the day resume through logicReportExtraHoursNight), a row per
		/// employee and day that has any.
		/// </summary>
		private void simpleButtonSearch_Click(object sender, EventArgs e)
		{
			DataView tree = treeList1.DataSource as DataView;
			if (main.dataSet.Tables["selectedEmployeesNew"].Rows.Count == 0 && (tree == null || tree.ToTable().Select("CHECK = true AND type = 2").Length == 0))
			{
				main.XtraMessageBoxShow(Resx.SelectEmployee);
				return;
			}
			GetSelectedEmployeeInformation();
			searchStart = dateEditStart.DateTime.Date;
			searchStop = dateEditStop.DateTime.Date.AddDays(1);
			string ids = "";
			foreach (DataRow row in selectedEmployees.Rows)
				ids += (ids == "" ? "'" : ", '") + row["ID"] + "'";

			Reporting.logicReportExtraHoursNight.ConsultData(main.logicLayer, ids, searchStart, searchStop, ref resultDays, ref resultEmployees);

			result = new DataTable();
			result.Columns.Add("EmpId", typeof(string));
			result.Columns.Add("EmpNumber", typeof(string));
			result.Columns.Add("EmpName", typeof(string));
			result.Columns.Add("EmpDep", typeof(string));
			result.Columns.Add("Date", typeof(DateTime));
			result.Columns.Add("ExtraHours", typeof(double));
			result.Columns.Add("ExtraInfo", typeof(string));
			DataTable specialDays = resultDays.Clone();
			foreach (DataRow day in resultDays.Rows)
			{
				double hours = 0;
				List<string> kinds = new List<string>();
				foreach (string kind in SpecialKinds)
				{
					double h = Hours(day[kind]);
					if (h != 0)
					{
						hours += h;
						kinds.Add(kind);
					}
				}
				if (hours == 0)
					continue;
				specialDays.ImportRow(day);
				result.Rows.Add(day["idEmployee"], day["number"], day["name"], day["depName"], day["date"], hours, string.Join(", ", kinds));
			}
			resultDays = specialDays;
			gridControl1.DataSource = result;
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

		/// <summary>
		/// The report of the search (XtraReportExtraHoursNight: each employee's days with the
		/// holiday and rest-day hours) in the preview.
		/// </summary>
		private void bttGenerateReport_Click(object sender, EventArgs e)
		{
			if (result == null || result.Rows.Count == 0)
			{
				main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
				return;
			}
			XtraReportExtraHoursNight report = new XtraReportExtraHoursNight(main.logicLayer);
			report.addData(resultEmployees, resultDays, searchStart, searchStop.AddDays(-1), main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
			report.ShowPreview();
		}

		private void simpleButtonExit_Click(object sender, EventArgs e)
		{
			main.removeXtraUserControl(this);
		}

		/// <summary>The designer takes the program's look and feel: no skins of its own.</summary>
		private static class SkinLogic
		{
			public static void SetDesignerSkins(XRDesignMdiController controller, out ILookAndFeelHelper simplis, out ILookAndFeelHelper dark, out ILookAndFeelHelper springDark, out ILookAndFeelHelper minimal)
			{
				simplis = dark = springDark = minimal = null;
			}
		}
	}
}
