/*
 * Lets the user give a schedule to the employees of chosen departments over a date period, and
 * take it back. The department tree in a popup, the schedule lookup and both date editors all lead
 * to RefreshEmployees. It reads the employees and their schedule changes in the period and splits
 * them between the From grid (without the schedule) and the To grid (with it, carrying those
 * changes' ids). Add writes one schedule change per employee per day, Remove deletes the listed
 * change ids, and both then rebuild the grids. Sync recalculates the period for the To employees;
 * the tables behind the grids are replaced on each refresh and read by the buttons and
 * VisibleButtons.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.logic;

namespace time.track
{
	/// <summary>
	/// XtraUserControl to Employees Schedules 
	/// </summary>
	[ToolboxItem(false)]
	public class EmployeesSchedules : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Holds the components made with a container in InitializeComponent (the tree's image
		/// collection); Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Local Variables
		/// <summary>
		/// Reference for Form_Main
		/// </summary>
		private FormMain main = null;
		/// <summary>
		/// Filled by GetChildren with one ArrayList { collect, id, name } per department found
		/// under the focused node, and cleared at the start of each refresh.
		/// </summary>
		private ArrayList selectedDepartments = new ArrayList();
		/// <summary>
		/// Table Employees_Schedules - From
		/// employees with not schedules
		/// </summary>
		private DataTable allFrom;
		/// <summary>
		/// Table Employees_Schedules - From
		/// employees with schedules
		/// </summary>
		private DataTable selectedFrom;
		/// <summary>
		/// Table Employees_Schedules - To
		/// employees
		/// </summary>
		private DataTable allTo;
		#endregion
		private DevExpress.XtraEditors.GroupControl groupControlMain;
		private DevExpress.XtraLayout.LayoutControl layoutControlMain;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private GridControl gridControlFrom;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewFrom;
		private GridControl gridControlTo;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewTo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private int id = -1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFrom;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTo;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSync;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveAll;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRemove;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAddAll;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromIdEmployee;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromName;
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditDepartment;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControlDepartments;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraTreeList.TreeList treeListDepartment;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFromId;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
		private DevExpress.XtraEditors.DateEdit dateEditEndDate;
		private DevExpress.XtraEditors.DateEdit dateEditBeginDate;
		private DevExpress.XtraEditors.LookUpEdit lookUpEditSchedule;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

		/// <summary>
		/// Order matters: the controls must exist before the data loads, and the department tree
		/// must be filled before LoadRegistry focuses its first node.
		/// </summary>
		public EmployeesSchedules()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			InitializeLanguageResource();
			LoadDepartments();
			LoadSchedules();
			dateEditBeginDate.DateTime = DateTime.Today;
			// Ends on the last day of the current month; for a day in February 2024, DaysInMonth
			// gives 29, so the end is 29 February 2024.
			dateEditEndDate.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
			// The handlers are attached after the defaults above are set, so assigning them does
			// not run RefreshEmployees; LoadRegistry runs the first load.
			dateEditBeginDate.EditValueChanged += (s, e) => RefreshEmployees();
			dateEditEndDate.EditValueChanged += (s, e) => RefreshEmployees();
			lookUpEditSchedule.EditValueChanged += (s, e) => RefreshEmployees();
			LoadRegistry();
		}

		#region Data

		/// <summary>
		/// The tree of the departments under one node of all of them. A node's Tag is
		/// { collect (1: the node is a department, 0: only its children count), id, name, type }.
		/// </summary>
		private void LoadDepartments()
		{
			// The nodes get their Tag once added: their images are asked for after the load.
			treeListDepartment.GetStateImage -= treeListDepartment_GetStateImage;
			treeListDepartment.BeginUnboundLoad();
			treeListDepartment.ClearNodes();
			// The root's cells are an empty id, type 3 and the caption; its Tag has collect "0",
			// so choosing it gathers every department below it.
			TreeListNode all = treeListDepartment.AppendNode(new object[] { "", 3, Traducao.Departamento, "" }, null);
			all.Tag = new ArrayList { "0", "", Traducao.Departamento, "3" };
			DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
			// With no department table only the root is added, and choosing it then finds no
			// department and shows empty grids.
			if (departments != null)
			{
				foreach (DataRow row in departments.Rows)
				{
					TreeListNode node = treeListDepartment.AppendNode(new object[] { row["idDepartment"].ToString(), 0, row["name"].ToString(), "" }, all);
					node.Tag = new ArrayList { "1", row["idDepartment"].ToString(), row["name"].ToString(), "0" };
				}
			}
			treeListDepartment.EndUnboundLoad();
			treeListDepartment.GetStateImage += treeListDepartment_GetStateImage;
			treeListDepartment.RefreshStateImages();
		}

		/// <summary>
		/// The schedules to give; none chosen is the system's default schedule.
		/// </summary>
		private void LoadSchedules()
		{
			// Bound to idSchedules, so EditValue holds a schedule id, or null when none is chosen.
			lookUpEditSchedule.Properties.DataSource = Parametro.appLogic.Logic.DbMethods.getAllSchedules("", true);
			lookUpEditSchedule.Properties.ValueMember = "idSchedules";
			lookUpEditSchedule.Properties.DisplayMember = "name";
		}

		/// <summary>
		/// The schedule chosen, or the system's default one.
		/// </summary>
		private string GetSchedule()
		{
			// A null or blank value counts as no choice and falls back to the default schedule
			// from the parameters.
			return lookUpEditSchedule.EditValue != null && lookUpEditSchedule.EditValue.ToString() != "" ? lookUpEditSchedule.EditValue.ToString() : Parametro.appLogic.Logic.Parameters.ParametersDto.DefaultSchedule;
		}

		/// <summary>
		/// The employees of the departments chosen: those without the schedule in the period
		/// (From) and those with it (To, one row per employee, its changes' ids in "id").
		/// </summary>
		private void RefreshEmployees()
		{
			// Nodes whose Tag is not yet set (during LoadDepartments) and an empty focus leave the
			// grids as they are.
			if (treeListDepartment.FocusedNode == null || treeListDepartment.FocusedNode.Tag == null)
			{
				return;
			}
			selectedDepartments.Clear();
			GetChildren(treeListDepartment.FocusedNode);
			popupContainerEditDepartment.Text = ((ArrayList)treeListDepartment.FocusedNode.Tag)[2].ToString();
			ArrayList idDepartments = new ArrayList();
			foreach (ArrayList department in selectedDepartments)
			{
				idDepartments.Add(department[1].ToString().ToLower());
			}

			allFrom = NewEmployeesTable();
			selectedFrom = NewEmployeesTable();
			DataTable employees = Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails("");
			// Department ids are lowercased on both sides, so the match ignores case; a null
			// employee table gives an empty list.
			List<DataRow> inDepartments = employees == null ? new List<DataRow>() : employees.Rows.Cast<DataRow>().Where(r => idDepartments.Contains(r["idDepartment"].ToString().ToLower())).ToList();
			// If neither a choice nor a default exists, the empty string keeps the comparisons
			// below free of null.
			string schedule = GetSchedule() ?? "";
			// The period runs from the begin date at 00:00:00 to the end date at 23:59:59; with an
			// end of 31 January, the bound is 31 January 23:59:59. With no employee in the
			// departments the query is skipped.
			DataTable changes = inDepartments.Count == 0 ? null : Parametro.appLogic.Logic.DbMethods.GetSchedulesChanges(string.Join(",", inDepartments.Select(r => r["idEmployees"].ToString())), dateEditBeginDate.DateTime.Date, dateEditEndDate.DateTime.Date.AddDays(1).AddSeconds(-1));
			foreach (DataRow employee in inDepartments)
			{
				string idEmployee = employee["idEmployees"].ToString();
				// Only changes of this employee whose new schedule is the chosen one count, so
				// changes to other schedules leave the employee in From; two such changes "a" and
				// "b" give the id "a;b".
				List<string> ids = changes == null ? new List<string>() : changes.Rows.Cast<DataRow>()
					.Where(c => c["idEmployee"].ToString().Equals(idEmployee, StringComparison.OrdinalIgnoreCase) && c["idScheduleAfter"].ToString().Equals(schedule, StringComparison.OrdinalIgnoreCase))
					.Select(c => c["idSchedulesChange"].ToString()).ToList();
				(ids.Count > 0 ? selectedFrom : allFrom).Rows.Add(string.Join(";", ids), idEmployee, employee["number"].ToString(), employee["name"].ToString());
			}
			// allTo is the very table shown in the To grid, so Sync works on the same employees.
			allTo = selectedFrom;
			gridControlFrom.DataSource = allFrom;
			gridControlTo.DataSource = selectedFrom;
			VisibleButtons();
		}

		private static DataTable NewEmployeesTable()
		{
			// The column order matters: RefreshEmployees adds rows by position as id, idEmployee,
			// number, name.
			DataTable table = new DataTable();
			table.Columns.Add("id", typeof(string));
			table.Columns.Add("idEmployee", typeof(string));
			table.Columns.Add("number", typeof(string));
			table.Columns.Add("name", typeof(string));
			return table;
		}

		/// <summary>
		/// The rows of a grid the user selected (the focused one when none is).
		/// </summary>
		private static List<DataRow> SelectedRows(DevExpress.XtraGrid.Views.Grid.GridView view)
		{
			// Both grid views are set to MultiSelect; rows with no data row behind them are
			// dropped.
			List<DataRow> rows = view.GetSelectedRows().Select(h => view.GetDataRow(h)).Where(r => r != null).ToList();
			if (rows.Count == 0 && view.GetFocusedDataRow() != null)
			{
				rows.Add(view.GetFocusedDataRow());
			}
			return rows;
		}

		/// <summary>
		/// Gives the schedule to the employees on every day of the period (a schedule change per
		/// day, from the schedule the day had).
		/// </summary>
		private void AddSchedule(IEnumerable<DataRow> employees)
		{
			// Without a chosen or default schedule nothing is written.
			string schedule = GetSchedule();
			if (string.IsNullOrEmpty(schedule))
			{
				return;
			}
			DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
			foreach (DataRow employee in employees.ToList())
			{
				string idEmployee = employee["idEmployee"].ToString();
				// Both dates are inclusive: a period from the 1st to the 3rd writes three changes
				// per employee, and a begin after the end writes none.
				for (DateTime day = dateEditBeginDate.DateTime.Date; day <= dateEditEndDate.DateTime.Date; day = day.AddDays(1))
				{
					DataTable before = db.GetEmployeeScheduleFromDate(idEmployee, day);
					// The previous schedule is the first row's idSchedules for that day, or an
					// empty string when the lookup gives no row or no such column.
					string idBefore = before != null && before.Rows.Count > 0 && before.Columns.Contains("idSchedules") ? before.Rows[0]["idSchedules"].ToString() : "";
					db.addSchedulesChanges(day, idEmployee, schedule, idBefore, "");
				}
			}
			// Rebuilding moves the employees just given the schedule to the To grid.
			RefreshEmployees();
		}

		/// <summary>
		/// Takes the schedule's changes of the period from the employees.
		/// </summary>
		private void RemoveSchedule(IEnumerable<DataRow> employees)
		{
			foreach (DataRow employee in employees.ToList())
			{
				// Rows from the To grid carry their change ids joined by ';'; a row with an empty
				// id deletes nothing.
				foreach (string id in employee["id"].ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					Parametro.appLogic.Logic.DbMethods.DelSchedulesChanges(id);
				}
			}
			RefreshEmployees();
		}

		#endregion

		public override void Refresh()
		{
			// main is read here, so setFormMainReference must have been called first; the buttons
			// are only re-evaluated while this page is the active one.
			if (main.actualPage == FormMain.PagesIndex.Employees_Schedules)
			{
				VisibleButtons();
			}

            base.Refresh();
		}

        public void InitializeLanguageResource()
        {
            gridColumnFromName.Caption = Traducao.NomeFuncionario;

            layoutControlGroupFrom.Text = Traducao.EmpSem;
            layoutControlGroupTo.Text = Traducao.EmpCom;
            simpleButtonAdd.Text = Traducao.Adicionar;
            simpleButtonAddAll.Text = Traducao.AdicionarTodos;
            simpleButtonExit.Text = Traducao.Sair;
            simpleButtonRemove.Text = Traducao.Remover;
            simpleButtonRemoveAll.Text = Traducao.RemoverTodos;
            simpleButtonSync.Text = Traducao.Sincronizar;
            gridColumnName.Caption = Traducao.NomeFuncionario;
            layoutControlItem1.Text = Traducao.Departamento;
            layoutControlItem5.Text = Traducao.Horario;
            layoutControlItem11.Text = Traducao.DataInicio;
            layoutControlItem12.Text = Traducao.DataTermino;

            // The text shown while no schedule is chosen, the case in which GetSchedule uses the
            // default one.
            lookUpEditSchedule.Properties.NullText = Traducao.padraoSistema;
        }

        /// <summary>
        /// Método que configura a referencia para 
        /// FormMain da aplicação.
        /// </summary>
        /// <param name="mainForm"></param>
        public void setFormMainReference(FormMain mainForm)
		{
			this.main = mainForm;
		}

		/// <summary>
		/// This method resets the schedule selection and focuses the
		/// first department of the tree.
		/// </summary>
		private void LoadRegistry()
		{
            // Setting the value fires EditValueChanged, so the grids reload for the default
            // schedule before the tree is refocused.
            lookUpEditSchedule.EditValue = lookUpEditSchedule.Properties.NullValue;
            // The first visible node is the root, whose collect flag 0 makes every department
            // count; Enter in the tree comes back here too.
            treeListDepartment.SetFocusedNode(treeListDepartment.GetNodeByVisibleIndex(0));
            FocusedNode(treeListDepartment.FocusedNode);
        }

		/// <summary>
		/// This method set the buttons 'Add' and 'Add All' enabled status
		/// if have some employees with out schedule, in the other hand set 
		/// buttons 'Remonve' and 'Remove All' to employees with schedule.
		/// </summary>
		private void VisibleButtons()
		{
            // Before the first refresh both tables are null and the buttons keep their designer
            // state.
            if (allFrom != null && selectedFrom != null)
            {
                // The four checks cover every mix of empty and non-empty tables. For example,
                // three employees without the schedule and none with it enable only Add and Add
                // All.
                if (allFrom.Rows.Count == 0 && selectedFrom.Rows.Count != 0)
                {
                    simpleButtonAdd.Enabled = false;
                    simpleButtonAddAll.Enabled = false;
                    simpleButtonRemove.Enabled = true;
                    simpleButtonRemoveAll.Enabled = true;

                    // allTo is the same table as selectedFrom, so Sync follows whether any
                    // employee has the schedule.
                    if (allTo.Rows.Count != 0)
                    {
                        simpleButtonSync.Enabled = true;
                    }
                    else
                    {
                        simpleButtonSync.Enabled = false;
                    }
                }

                if (allFrom.Rows.Count != 0 && selectedFrom.Rows.Count == 0)
                {
                    simpleButtonAdd.Enabled = true;
                    simpleButtonAddAll.Enabled = true;
                    simpleButtonRemove.Enabled = false;
                    simpleButtonRemoveAll.Enabled = false;
                    simpleButtonSync.Enabled = false;
                }

                if (allFrom.Rows.Count == 0 && selectedFrom.Rows.Count == 0)
                {
                    simpleButtonAdd.Enabled = false;
                    simpleButtonAddAll.Enabled = false;
                    simpleButtonRemove.Enabled = false;
                    simpleButtonRemoveAll.Enabled = false;
                    simpleButtonSync.Enabled = false;
                }

                if (allFrom.Rows.Count != 0 && selectedFrom.Rows.Count != 0)
                {
                    simpleButtonAdd.Enabled = true;
                    simpleButtonAddAll.Enabled = true;
                    simpleButtonRemove.Enabled = true;
                    simpleButtonRemoveAll.Enabled = true;

                    if (allTo.Rows.Count != 0)
                    {
                        simpleButtonSync.Enabled = true;
                    }
                    else
                    {
                        simpleButtonSync.Enabled = false;
                    }
                }
            }
        }

		#region Events
		#region TreeView Department

		/// <summary>
		/// This method get all children from de node.
		/// </summary>
		/// <param name="node">Node to find the children.</param>
		private void GetChildren(TreeListNode node)
		{
			if (node.Tag != null)
			{
				ArrayList arrayList = new ArrayList();

                // A collect flag other than 0 adds the node itself and stops there; 0 recurses
                // into the children, so only departments, never the root, reach
                // selectedDepartments. A node without a Tag is skipped along with its children.
                if (int.Parse(((ArrayList)node.Tag)[0].ToString()) != 0)
                {
                    arrayList.Add(((ArrayList)node.Tag)[0].ToString());
					arrayList.Add(((ArrayList)node.Tag)[1].ToString());
					arrayList.Add(((ArrayList)node.Tag)[2].ToString());
					this.selectedDepartments.Add(arrayList);
				}
				else
				{
					if (node.HasChildren)
					{
						foreach (TreeListNode item in node.Nodes)
						{
							this.GetChildren(item);
						}
					}
				}
			}
		}

		private void treeListDepartment_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			// Maps the Tag's type to an image index: 0 to 1, 1 to 3, 2 to 0, 3 to 2; any other
			// type keeps the default image.
			switch (int.Parse(((ArrayList)e.Node.Tag)[3].ToString()))
			{
				case 0: e.NodeImageIndex = 1; break;
				case 1: e.NodeImageIndex = 3; break;
				case 2: e.NodeImageIndex = 0; break;
				case 3: e.NodeImageIndex = 2; break;
				default: break;
			}
		}

		private void treeListDepartment_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter: LoadRegistry(); break;
				default: break;
			}
		}

		/// <summary>
		/// Runs even when the clicked node was already focused, a case in which FocusedNodeChanged
		/// gives no reload.
		/// </summary>
		private void treeListDepartment_MouseClick(object sender, MouseEventArgs e)
		{
			// The department clicked is the one whose employees are shown.
			RefreshEmployees();
		}

		/// <summary>
		/// Nodes that are null or have no Tag are ignored; RefreshEmployees is called directly so
		/// the grids reload even if the node already had focus.
		/// </summary>
		private void FocusedNode(TreeListNode node)
		{
            if (node != null)
            {
                if (node.Tag != null)
                {
                    treeListDepartment.SetFocusedNode(node);
                    treeListDepartment.ExpandAll();
                    RefreshEmployees();
                }
            }
        }
        #endregion


		#region Buttons in the Form

		private void simpleButtonAdd_Click(object sender, EventArgs e)
		{
			// Uses the rows selected in the From grid, or the focused one.
			AddSchedule(SelectedRows(gridViewFrom));
		}

		private void simpleButtonAddAll_Click(object sender, EventArgs e)
		{
			// Every employee without the schedule in the current departments and period.
			AddSchedule(allFrom.Rows.Cast<DataRow>());
		}

		private void simpleButtonRemove_Click(object sender, EventArgs e)
		{
			RemoveSchedule(SelectedRows(gridViewTo));
		}

		private void simpleButtonRemoveAll_Click(object sender, EventArgs e)
		{
			// Every row of the To grid, so all listed change ids are deleted.
			RemoveSchedule(selectedFrom.Rows.Cast<DataRow>());
		}

		/// <summary>
		/// Recalculates the worked days of the period of the employees with the schedule, so the
		/// days follow the schedules given.
		/// </summary>
		private void simpleButtonSync_Click(object sender, EventArgs e)
		{
			ArrayList idEmployees = new ArrayList();
			foreach (DataRow employee in allTo.Rows)
			{
				idEmployees.Add(employee["idEmployee"].ToString());
			}
			// The wait cursor is put back in the finally block even when the recalculation throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				// The recalculation covers the editors' begin and end dates and the employees
				// listed in the To grid.
				Parametro.appLogic.Logic.Core.RecalcData(null, "", dateEditBeginDate.DateTime.Date, dateEditEndDate.DateTime.Date, false, false, idEmployees);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// This method closes the form.
		/// </summary>
		private void simpleButtonExit_Click(object sender, EventArgs e)
		{
            FormMain.Instance.itemShowEmployeesSchedules.ItemShortcutRecord();
            // Takes this control off the main form through the reference given by
            // setFormMainReference.
            main.removeXtraUserControl(this);
		}


		#endregion
		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events: the tree's FocusedNodeChanged to
		/// RefreshEmployees, the button clicks, and MultiSelect on both grid views, on which
		/// SelectedRows relies. The To grid's id column is bound to "id" but not visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
			this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.gridControlFrom = new GridControl();
			this.gridViewFrom = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridControlTo = new GridControl();
			this.gridViewTo = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupFrom = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupTo = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSync = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonRemoveAll = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonRemove = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonAddAll = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFromIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFromNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFromName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.popupContainerEditDepartment = new DevExpress.XtraEditors.PopupContainerEdit();
			this.popupContainerControlDepartments = new DevExpress.XtraEditors.PopupContainerControl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.treeListDepartment = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.gridColumnFromId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dateEditEndDate = new DevExpress.XtraEditors.DateEdit();
			this.dateEditBeginDate = new DevExpress.XtraEditors.DateEdit();
			this.lookUpEditSchedule = new DevExpress.XtraEditors.LookUpEdit();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.groupControlMain.SuspendLayout();
			this.layoutControlMain.SuspendLayout();
			this.popupContainerControlDepartments.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupControlMain
			// 
			this.groupControlMain.Controls.Add(this.layoutControlMain);
			this.groupControlMain.Dock = DockStyle.Fill;
			this.groupControlMain.Name = "groupControlMain";
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.Controls.Add(this.gridControlFrom);
			this.layoutControlMain.Controls.Add(this.gridControlTo);
			this.layoutControlMain.Controls.Add(this.popupContainerEditDepartment);
			this.layoutControlMain.Controls.Add(this.lookUpEditSchedule);
			this.layoutControlMain.Controls.Add(this.dateEditBeginDate);
			this.layoutControlMain.Controls.Add(this.dateEditEndDate);
			this.layoutControlMain.Controls.Add(this.simpleButtonAdd);
			this.layoutControlMain.Controls.Add(this.simpleButtonAddAll);
			this.layoutControlMain.Controls.Add(this.simpleButtonRemove);
			this.layoutControlMain.Controls.Add(this.simpleButtonRemoveAll);
			this.layoutControlMain.Controls.Add(this.simpleButtonSync);
			this.layoutControlMain.Controls.Add(this.simpleButtonExit);
			this.layoutControlMain.Dock = DockStyle.Fill;
			this.layoutControlMain.Name = "layoutControlMain";
			this.layoutControlMain.Root = this.layoutControlGroup1;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
				this.layoutControlItem1,
				this.layoutControlItem5,
				this.layoutControlItem11,
				this.layoutControlItem12,
				this.emptySpaceItem4,
				this.layoutControlGroupFrom,
				this.layoutControlGroupTo,
				this.layoutControlItem4,
				this.layoutControlItem6,
				this.layoutControlItem7,
				this.layoutControlItem8,
				this.emptySpaceItem2,
				this.emptySpaceItem3,
				this.emptySpaceItem1,
				this.layoutControlItem9,
				this.layoutControlItem10,
				this.emptySpaceItem5});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroupFrom
			// 
			this.layoutControlGroupFrom.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem2 });
			this.layoutControlGroupFrom.Name = "layoutControlGroupFrom";
			// 
			// layoutControlGroupTo
			// 
			this.layoutControlGroupTo.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem3 });
			this.layoutControlGroupTo.Name = "layoutControlGroupTo";
			// 
			// layout items
			// 
			this.layoutControlItem1.Control = this.popupContainerEditDepartment;
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem2.Control = this.gridControlFrom;
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlItem3.Control = this.gridControlTo;
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.TextVisible = false;
			this.layoutControlItem4.Control = this.simpleButtonAdd;
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.TextVisible = false;
			this.layoutControlItem5.Control = this.lookUpEditSchedule;
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem6.Control = this.simpleButtonAddAll;
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.TextVisible = false;
			this.layoutControlItem7.Control = this.simpleButtonRemove;
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.TextVisible = false;
			this.layoutControlItem8.Control = this.simpleButtonRemoveAll;
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.TextVisible = false;
			this.layoutControlItem9.Control = this.simpleButtonSync;
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.TextVisible = false;
			this.layoutControlItem10.Control = this.simpleButtonExit;
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.TextVisible = false;
			this.layoutControlItem11.Control = this.dateEditBeginDate;
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem12.Control = this.dateEditEndDate;
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem4.Name = "emptySpaceItem4";
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			// 
			// gridControlFrom
			// 
			this.gridControlFrom.MainView = this.gridViewFrom;
			this.gridControlFrom.Name = "gridControlFrom";
			this.gridControlFrom.RepositoryItems.Add(this.repositoryItemImageComboBox1);
			this.gridControlFrom.ViewCollection.Add(this.gridViewFrom);
			// 
			// gridViewFrom
			// 
			this.gridViewFrom.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumnFromId,
				this.gridColumnFromIdEmployee,
				this.gridColumnFromNumber,
				this.gridColumnFromName});
			this.gridViewFrom.GridControl = this.gridControlFrom;
			this.gridViewFrom.Name = "gridViewFrom";
			this.gridViewFrom.OptionsSelection.MultiSelect = true;
			this.gridColumnFromIdEmployee.FieldName = "idEmployee";
			this.gridColumnFromIdEmployee.Name = "gridColumnFromIdEmployee";
			this.gridColumnFromNumber.FieldName = "number";
			this.gridColumnFromNumber.Caption = GeneralUtils.GetResourceByName("Number");
			this.gridColumnFromNumber.Name = "gridColumnFromNumber";
			this.gridColumnFromNumber.Visible = true;
			this.gridColumnFromNumber.VisibleIndex = 0;
			this.gridColumnFromName.FieldName = "name";
			this.gridColumnFromName.Name = "gridColumnFromName";
			this.gridColumnFromName.Visible = true;
			this.gridColumnFromName.VisibleIndex = 1;
			this.gridColumnFromId.Name = "gridColumnFromId";
			// 
			// gridControlTo
			// 
			this.gridControlTo.MainView = this.gridViewTo;
			this.gridControlTo.Name = "gridControlTo";
			this.gridControlTo.ViewCollection.Add(this.gridViewTo);
			// 
			// gridViewTo
			// 
			this.gridViewTo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumnId,
				this.gridColumnIdEmployee,
				this.gridColumnNumber,
				this.gridColumnName});
			this.gridViewTo.GridControl = this.gridControlTo;
			this.gridViewTo.Name = "gridViewTo";
			this.gridViewTo.OptionsSelection.MultiSelect = true;
			this.gridColumnId.FieldName = "id";
			this.gridColumnId.Name = "gridColumnId";
			this.gridColumnIdEmployee.FieldName = "idEmployee";
			this.gridColumnIdEmployee.Name = "gridColumnIdEmployee";
			this.gridColumnNumber.FieldName = "number";
			this.gridColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
			this.gridColumnNumber.Name = "gridColumnNumber";
			this.gridColumnNumber.Visible = true;
			this.gridColumnNumber.VisibleIndex = 0;
			this.gridColumnName.FieldName = "name";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.Visible = true;
			this.gridColumnName.VisibleIndex = 1;
			// 
			// popupContainerEditDepartment
			// 
			this.popupContainerEditDepartment.Name = "popupContainerEditDepartment";
			this.popupContainerEditDepartment.Properties.PopupControl = this.popupContainerControlDepartments;
			// 
			// popupContainerControlDepartments
			// 
			this.popupContainerControlDepartments.Controls.Add(this.treeListDepartment);
			this.popupContainerControlDepartments.Name = "popupContainerControlDepartments";
			// 
			// treeListDepartment
			// 
			this.treeListDepartment.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.treeListColumnId,
				this.treeListColumnType,
				this.treeListColumnName,
				this.treeListColumnNumber});
			this.treeListDepartment.Dock = DockStyle.Fill;
			this.treeListDepartment.Name = "treeListDepartment";
			this.treeListDepartment.StateImageList = this.imageCollection1;
			this.treeListDepartment.GetStateImage += new GetStateImageEventHandler(this.treeListDepartment_GetStateImage);
			this.treeListDepartment.KeyDown += new KeyEventHandler(this.treeListDepartment_KeyDown);
			this.treeListDepartment.MouseClick += new MouseEventHandler(this.treeListDepartment_MouseClick);
			this.treeListDepartment.FocusedNodeChanged += (s, e) => this.RefreshEmployees();
			this.treeListColumnId.Name = "treeListColumnId";
			this.treeListColumnId.FieldName = "id";
			this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
			this.treeListColumnType.Name = "treeListColumnType";
			this.treeListColumnType.FieldName = "type";
			this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
			this.treeListColumnName.Name = "treeListColumnName";
			this.treeListColumnName.FieldName = "name";
			this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
			this.treeListColumnName.Visible = true;
			this.treeListColumnName.VisibleIndex = 0;
			this.treeListColumnNumber.Name = "treeListColumnNumber";
			// 
			// repositoryItemImageComboBox1
			// 
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			// 
			// dates and schedule
			// 
			this.dateEditBeginDate.Name = "dateEditBeginDate";
			this.dateEditEndDate.Name = "dateEditEndDate";
			this.lookUpEditSchedule.Name = "lookUpEditSchedule";
			// 
			// buttons
			// 
			this.simpleButtonAdd.Name = "simpleButtonAdd";
			this.simpleButtonAdd.Click += new EventHandler(this.simpleButtonAdd_Click);
			this.simpleButtonAddAll.Name = "simpleButtonAddAll";
			this.simpleButtonAddAll.Click += new EventHandler(this.simpleButtonAddAll_Click);
			this.simpleButtonRemove.Name = "simpleButtonRemove";
			this.simpleButtonRemove.Click += new EventHandler(this.simpleButtonRemove_Click);
			this.simpleButtonRemoveAll.Name = "simpleButtonRemoveAll";
			this.simpleButtonRemoveAll.Click += new EventHandler(this.simpleButtonRemoveAll_Click);
			this.simpleButtonSync.Name = "simpleButtonSync";
			this.simpleButtonSync.Click += new EventHandler(this.simpleButtonSync_Click);
			this.simpleButtonExit.Name = "simpleButtonExit";
			this.simpleButtonExit.Click += new EventHandler(this.simpleButtonExit_Click);
			// 
			// EmployeesSchedules
			// 
			this.Controls.Add(this.popupContainerControlDepartments);
			this.Controls.Add(this.groupControlMain);
			this.Name = "EmployeesSchedules";
			this.popupContainerControlDepartments.ResumeLayout(false);
			this.layoutControlMain.ResumeLayout(false);
			this.groupControlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
