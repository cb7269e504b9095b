/*
 * Shows a grid of the checked employees' days between two dates and turns those rows into a daily
 * summary report, either as a preview or opened in the report designer. The constructor fills the
 * employee tree with every node checked, and setFormMainReference must run before any search. The
 * search click validates the choice and the dates and starts a background worker; DoWork fills
 * result and selectedEmployees, and RunWorkerCompleted binds result to the grid. Both report
 * buttons read those two tables and the dates of the last search, and the designer saves its
 * layout through the nested SaveCommandHandler.
 */
using DataLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;

namespace time.track
{
	/// <summary>
	/// UI user control class - design movements report.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public partial class ReportEmployeeDayResumeWithoutSchedule : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Parent form; null until setFormMainReference runs, and messages, queries, reports and
		/// exit all go through it.
		/// </summary>
		private FormMain main;

		/// <summary>
		/// Copied from the editors when a search starts; the preview and the designer use these
		/// dates as the report period, so they describe the last search, not the current editor
		/// values.
		/// </summary>
		private DateTime searchStart;
		private DateTime searchStop;

		/// <summary>
		/// Rows of the last search; bound to the grid and handed to both report buttons.
		/// </summary>
		private DataTable result;

		/// <summary>
		/// Employee table from the last completed search, passed to the report with result.
		/// </summary>
		private DataTable selectedEmployees;

		private readonly ArrayList selectedDepartmentsName;
		private readonly ArrayList selectedEmployeesName;

		private readonly ArrayList selectedIdEmployees;

		/// <summary>
		/// True while the tree is being filled and checked, so the mouse click handler returns
		/// without toggling nodes.
		/// </summary>
		private bool isAction = false;

		/// <summary>
		/// Holds the designer opened last; each designer click replaces it with a new one.
		/// </summary>
		private XRDesignMdiController mdiController;
		private readonly System.ComponentModel.BackgroundWorker _worker;

		private System.ComponentModel.IContainer components;
		private GroupControl groupControl1;
		private LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		private DateEdit dateEditStop;
		private DateEdit dateEditStart;
		private SimpleButton simpleButtonExit;
		private GridControl gridControl1;
		private GridView gridView1;
		private LayoutControlItem layoutControlItem1;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlItem layoutControlItem5;
		private SimpleButton simpleButtonSearch;
		private LayoutControlItem layoutControlItem6;
		private GridColumn gridColumnDate;
		private RepositoryItemTimeEdit repositoryItemTimeEdit1;
		private RepositoryItemTimeEdit repositoryItemTimeEdit2;
		private RepositoryItemDateEdit repositoryItemDateEdit1;
		private RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private PopupContainerEdit popupContainerEdit1;
		private PopupContainerControl popupContainerControl1;
		private LayoutControlItem layoutControlItem8;
		private TreeList treeList1;
		private TreeListColumn treeListColumnId;
		private TreeListColumn treeListColumnType;
		private TreeListColumn treeListColumnName;
		private TreeListColumn treeListColumnNumber;
		private GridColumn gridColumnEmpId;
		private GridColumn gridColumnEmpNumber;
		private GridColumn gridColumnEmpName;
		private GridColumn gridColumnEmpDep;
		private GridColumn gridColumnMovEntry1;
		private GridColumn gridColumnMovExit1;
		private GridColumn gridColumnEfectiveWorkHours;
		private GridColumn gridColumnMovEntry2;
		private GridColumn gridColumnMovEntry3;
		private GridColumn gridColumnMovEntry4;
		private GridColumn gridColumnMovEntry5;
		private GridColumn gridColumnMovExit2;
		private GridColumn gridColumnMovExit3;
		private GridColumn gridColumnMovExit4;
		private GridColumn gridColumnMovExit5;
		private EmptySpaceItem emptySpaceItem2;
		private SimpleButton bt_designerReport;
		private LayoutControlItem layoutControlItem12;
		private LayoutControlItem layoutControlItem11;
		private SimpleButton bttGenerateReport;
		private LayoutControlItem layoutControlItem3;

		/// <summary>
		/// Takes over the designer's save and save-as commands so the layout is written to one
		/// fixed file in the program's base folder.
		/// </summary>
		public class SaveCommandHandler : ICommandHandler
		{
			private readonly XRDesignPanel panel;
			public SaveCommandHandler(XRDesignPanel panel)
			{
				this.panel = panel;
			}

			public void HandleCommand(ReportCommand command, object[] args)
			{
				// The same file is written on every save, so each save replaces the stored layout.
				string fileName = AppDomain.CurrentDomain.BaseDirectory + "ReportEmployeeDayResumeWithoutSchedule.repx";

				if (!string.IsNullOrEmpty(fileName))
					panel.Report.SaveLayout(fileName);
			}
			public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
			{
				// Only SaveFile and SaveFileAs are claimed: for them useNextHandler is false and
				// the method returns true; any other command gets true and false, leaving it to
				// the designer's other handlers.
				useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs);
				return !useNextHandler;
			}
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		public ReportEmployeeDayResumeWithoutSchedule()
		{
			InitializeComponent();

			// Initialize background worker.
			_worker = new System.ComponentModel.BackgroundWorker();

			_worker.WorkerReportsProgress = true;
			_worker.WorkerSupportsCancellation = true;

            // DoWork runs on a pool thread and RunWorkerCompleted on the screen's thread, where
            // the grid is set.
            _worker.DoWork += DoWork;
            _worker.RunWorkerCompleted += RunWorkerCompleted;

            // Starts empty rather than null, so the report buttons' row count checks work before
            // the first search.
            result = new DataTable();

			selectedEmployees = new DataTable();

			selectedDepartmentsName = new ArrayList();
			// The starting entry does not last: the constructor's populate call clears and
			// rebuilds this list from the tree.
			selectedEmployeesName = new ArrayList
            {
                "% %"
            };

            selectedIdEmployees = new ArrayList();

			// Full Employees selection.
			PopulateTreeListEmployeeDayResumeWithoutSchedule();

		}
		/// <summary>
		/// Activate/Desactivate background worker.
		/// </summary>
		public void ActivateBackground(bool value)
		{
			// True starts a run; RunWorkerAsync throws if the worker is busy, so the search click
			// checks IsBusy first. False disposes the worker.
			if (value)
				_worker.RunWorkerAsync();
			else
				_worker.Dispose();
		}

		/// <summary>
		/// Background worker: load the report data.
		/// </summary>

		private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            // A fresh table receives the employees by ref, and selectedEmployees changes only
            // after the query returns, so a failing query leaves the previous one.
            DataTable employees = new DataTable();
            // The stop bound is the last second of the stop day, so a stop at 09:15 becomes
            // 23:59:59 of that day, and the start is taken from midnight.
            result = Reporting.logicReportEmployeeDayResumeWithoutSchedule.ConsultData(main.logicLayer, selectedIdEmployees, searchStart.Date, searchStop.Date.AddDays(1).AddSeconds(-1), ref result, ref employees);
            selectedEmployees = employees;
        }

		/// <summary>
		/// Bind data to all grids.
		/// </summary>

		private void BindData(DataTable result)
		{
            gridControl1.DataSource = result;
        }

		/// <summary>
		/// Background worker completed.
		/// </summary>
		private void RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// The wait cursor set by the search click is reset before the error check, so it
			// clears on failure too.
			this.Cursor = Cursors.Default;
			if (e.Error != null)
			{
				// On error the grid keeps the rows of the previous search.
				main.HandleException(e.Error, "ReportEmployeeDayResumeWithoutSchedule", "");
				return;
			}
			BindData(result);
		}

		/// <summary>
		/// Save parent FormMain reference.
		/// </summary>
		public void setFormMainReference(FormMain fm)
		{
			// Captions need the language resources and are set once the form is known.
			main = fm;
			InitializeLanguageResource();
		}

		/// <summary>
		/// The departments and employees the user may see, all checked.
		/// </summary>
		private void PopulateTreeListEmployeeDayResumeWithoutSchedule()
		{
			// Raised around the fill and check-all so the mouse click handler leaves nodes alone,
			// then cleared before the selection is read.
			isAction = true;
			ReportEmployeesTree.Fill(Parametro.appLogic.Logic, treeList1);
			treeList1.CheckAll();
			isAction = false;
			popupContainerEdit1_Closed(popupContainerEdit1, null);
		}

		/// <summary>
		/// Rebuilds the selected ids and names from the tree's checked employees; the constructor
		/// and the search click call it with a null event argument, which the body never reads.
		/// </summary>
		private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			selectedIdEmployees.Clear();
			selectedEmployeesName.Clear();
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in ReportEmployeesTree.CheckedEmployees(treeList1))
			{
				selectedIdEmployees.Add(node.GetValue(treeListColumnId).ToString());
				selectedEmployeesName.Add(node.GetValue(treeListColumnName).ToString());
			}
			// Names joined with comma and space become the popup's text; no checked employees
			// leave it empty.
			popupContainerEdit1.Text = string.Join(", ", selectedEmployeesName.ToArray());
		}

		private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			e.NodeImageIndex = ReportEmployeesTree.StateImage(e.Node);
		}

		private void treeList1_KeyDown(object sender, KeyEventArgs e)
		{
			// Space toggles the focused node: a checked node is unchecked, an unchecked or partly
			// checked one is checked.
			if (e.KeyCode == Keys.Space && treeList1.FocusedNode != null)
				ReportEmployeesTree.Check(treeList1.FocusedNode, treeList1.FocusedNode.CheckState != CheckState.Checked);
		}

		private void treeList1_MouseClick(object sender, MouseEventArgs e)
		{
			// Ignored while the tree is being filled and checked.
			if (isAction)
				return;
			// A click anywhere on a row toggles that node; clicks outside any node do nothing.
			TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
			if (hitInfo.Node != null)
				ReportEmployeesTree.Check(hitInfo.Node, hitInfo.Node.CheckState != CheckState.Checked);
		}

		/// <summary>
		/// Checks the period and the employees chosen, then reads their days in the background.
		/// </summary>
		private void simpleButtonSearch_Click(object sender, EventArgs e)
		{
			// Rereads the tree first, so the search sees checks made without closing the popup.
			popupContainerEdit1_Closed(popupContainerEdit1, null);
			// Checks run in the order employees, then dates; the first failure shows its message
			// and stops.
			if (selectedIdEmployees.Count == 0)
			{
				main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee);
				return;
			}
			if (dateEditStart.DateTime.Date > dateEditStop.DateTime.Date)
			{
				// Dates are compared without their times; the stop editor is marked as well as the
				// message shown.
				dxErrorProvider1.SetError(dateEditStop, time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate);
				main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate);
				return;
			}
			// A click while a search is running is ignored rather than queued.
			if (_worker.IsBusy)
				return;
			searchStart = dateEditStart.DateTime;
			searchStop = dateEditStop.DateTime;
			this.Cursor = Cursors.WaitCursor;
			ActivateBackground(true);
		}

		private void simpleButtonExit_Click(object sender, EventArgs e)
		{
			main.removeXtraUserControl(this);
		}

		/// <summary>
		/// The days found, as the daily summary of each employee, in the preview.
		/// </summary>
		private void bttGenerateReport_Click(object sender, EventArgs e)
		{
			// There is nothing to show until a search returns rows.
			if (result == null || result.Rows.Count == 0)
			{
				main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
				return;
			}
			// A new report per click, filled with the employees, rows and dates of the last
			// search, the company name, a localized title and the brand settings.
			XtraReportEmployeeDayResumeWithoutSchedule report = new XtraReportEmployeeDayResumeWithoutSchedule(main.logicLayer);
			report.addData(selectedEmployees, result, searchStart.Date, searchStop.Date, main.logicLayer.Parameters.ParametersDto.CompanyName,
				time.track.logic.Resources.Localization.Resx.DailySummaryByEmployee, Parametro.appParameters.BrandConfig);
			report.ShowPreview();
		}

		private void bt_designerReport_Click(object sender, EventArgs e)
		{
			// The designer opens even without data; the report is filled only when the last search
			// returned rows.
			XtraReportEmployeeDayResumeWithoutSchedule report = new XtraReportEmployeeDayResumeWithoutSchedule(main.logicLayer);
			if (result != null && result.Rows.Count > 0)
				report.addData(selectedEmployees, result, searchStart.Date, searchStop.Date, main.logicLayer.Parameters.ParametersDto.CompanyName,
					time.track.logic.Resources.Localization.Resx.DailySummaryByEmployee, Parametro.appParameters.BrandConfig);
			// Once the design panel loads, its save commands go through SaveCommandHandler.
			mdiController = new XRDesignMdiController();
			mdiController.DesignPanelLoaded += (s, a) => a.DesignPanel.AddCommandHandler(new SaveCommandHandler(a.DesignPanel));
			mdiController.OpenReport(report);
		}
		/// <summary>
		/// Initialize resources based on language.
		/// </summary>
		public void InitializeLanguageResource()
		{
			/// Error provider
			dxErrorProvider1.ClearErrors();

			/// Search button
			if (layoutControlItem4.Size.Width < GeneralUtils.GetMaxTextSize(new string[] { "LABEL_SEARCH", "LABEL_CANCEL" }, true))
				layoutControlItem4.Size = new System.Drawing.Size(GeneralUtils.GetMaxTextSize(new string[] { "LABEL_SEARCH", "LABEL_CANCEL" }, true),
																		layoutControlItem4.Size.Height);

			layoutControlItem4.Text = GeneralUtils.GetResourceByName("LABEL_SEARCH");
			layoutControlItem4.Location = new System.Drawing.Point(Size.Width - (layoutControlItem4.Size.Width + 32), layoutControlItem4.Location.Y);

			/// Gridview headers
			gridColumnEmpNumber.Caption = GeneralUtils.GetResourceByName("LABEL_NUMBER");
			gridColumnEmpName.Caption = GeneralUtils.GetResourceByName("LABEL_NAME");
			gridColumnEmpDep.Caption = GeneralUtils.GetResourceByName("LABEL_DEPARTMENT");
			gridColumnDate.Caption = GeneralUtils.GetResourceByName("LABEL_DATE");
			gridColumnEfectiveWorkHours.Caption = GeneralUtils.GetResourceByName("LABEL_EFECTIVE_WORK_HOURS");

            // Five entry and exit column pairs get the localized word followed by their number, 1
            // to 5.
            gridColumnMovEntry1.Caption = GeneralUtils.GetResourceByName("LABEL_ENTRY") + " 1";
			gridColumnMovExit1.Caption = GeneralUtils.GetResourceByName("LABEL_EXIT") + " 1";

			gridColumnMovEntry2.Caption = GeneralUtils.GetResourceByName("LABEL_ENTRY") + " 2";
			gridColumnMovExit2.Caption = GeneralUtils.GetResourceByName("LABEL_EXIT") + " 2";

			gridColumnMovEntry3.Caption = GeneralUtils.GetResourceByName("LABEL_ENTRY") + " 3";
			gridColumnMovExit3.Caption = GeneralUtils.GetResourceByName("LABEL_EXIT") + " 3";

			gridColumnMovEntry4.Caption = GeneralUtils.GetResourceByName("LABEL_ENTRY") + " 4";
			gridColumnMovExit4.Caption = GeneralUtils.GetResourceByName("LABEL_EXIT") + " 4";

			gridColumnMovEntry5.Caption = GeneralUtils.GetResourceByName("LABEL_ENTRY") + " 5";
			gridColumnMovExit5.Caption = GeneralUtils.GetResourceByName("LABEL_EXIT") + " 5";

            // Both report buttons get captions from the same language resources.
            bt_designerReport.Text = GeneralUtils.GetResourceByName("LABEL_EDIT_MOVEMENTS_REPORT");
            bttGenerateReport.Text = GeneralUtils.GetResourceByName("LABEL_GENERATE_MOVEMENTS_REPORT");
        }
	}
}
