/*
 * Lets a user tick employees or whole departments in a check-box tree inside a popup, shows the
 * ticked names in the popup edit, and builds a report from the grid's rows and column summaries,
 * opened as a preview tab in the main form. treeList1_MouseDown and treeList1_KeyDown change CHECK
 * values up and down the hierarchy, then call UpdateSelectedEmployeesText, which rebuilds
 * selectedEmployees and the edit text. GetSelectedEmployeeInformation reads the edit text back
 * into idEmployeeslist, a SQL id list that is filtered through the database. setFormMainReference
 * must run before any tree click or report build, because both paths use main.
 */
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;

namespace time.track
{
	[ToolboxItem(false)]
	public partial class ReportExtraHoursNight : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Host form, null until setFormMainReference runs. UpdateSelectedEmployeesText reads its
		/// dataSet and bttGenerateReport_Click opens the preview through it.
		/// </summary>
		private FormMain main;
		/// <summary>
		/// Period bounds passed, with searchStop, to the report builder in bttGenerateReport_Click.
		/// </summary>
		private DateTime searchStart;
		private DateTime searchStop;
		/// <summary>
		/// Employee ids returned by the number-filter query in GetSelectedEmployeeInformation. Its
		/// rows are turned back into idEmployeeslist.
		/// </summary>
		private DataTable result;
		/// <summary>
		/// Ticked leaf rows (type 2) from the tree, or null when none are ticked. Rebuilt from
		/// scratch on each UpdateSelectedEmployeesText call.
		/// </summary>
		private DataTable selectedEmployees;
		/// <summary>
		/// Holds each selected row's Name plus a trailing space. It is cleared and refilled on
		/// every UpdateSelectedEmployeesText call.
		/// </summary>
		private readonly ArrayList selectedDepartmentsName = new ArrayList();
		private readonly ArrayList selectedEmployeesName = new ArrayList();

		private readonly ArrayList selectedIdEmployees = new ArrayList();
		/// <summary>
		/// SQL text that yields one employee id column, built as a UNION chain, e.g. "SELECT 12 AS
		/// EmployeeId UNION SELECT 34". It is empty when nothing could be parsed.
		/// </summary>
		private string idEmployeeslist;
		/// <summary>
		/// Report designer controller. ApplyDesignerSkins styles it and
		/// mdiController_DesignPanelLoaded registers a command handler on it.
		/// </summary>
		private XRDesignMdiController mdiController;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.DateEdit dateEditStop;
		private DevExpress.XtraEditors.DateEdit dateEditStart;
		private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraTreeList.TreeList treeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.SimpleButton bt_designerReport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnM1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnM2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnM3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnM4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnM5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnM6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBreak;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEffective;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMeal;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtra;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraStart;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraEnd;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraNight;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraNightStart;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraNightEnd;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnHolidayUntil8h;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnHolidayAfter8h;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnWeeklyComplementaryBreakUntil8h;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnWeeklyComplementaryBreakAfter8h;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompensatoryBreak;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnWeeklyRequiredBreakUntil8h;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnWeeklyRequiredBreakAfter8h;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPackageHoursPositive;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPackageHoursNegative;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReportExtraHoursNight()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setFormMainReference(FormMain fm)
		{
			main = fm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitializeLanguageResource()
		{
			// Looks up strings in the resources tied to this control's type. A missing key makes
			// GetString return null, which leaves that caption empty.
			var resources = new ResourceManager(typeof(ReportExtraHoursNight));

			layoutControlItem8.Text = resources.GetString("departments.Text");
			layoutControlItem2.Text = resources.GetString("from.Text");
			layoutControlItem4.Text = resources.GetString("to.Text");
			layoutControlGroup1.Text = resources.GetString("period.Text");

			layoutControlItem1.Text = resources.GetString("orderby.Text");
			// The combo box must already hold at least two items: index 0 is captioned as order by
			// department, index 1 as order by name.
			repositoryItemImageComboBox1.Items[0].Description = resources.GetString("orderbydepartment.Text");
			repositoryItemImageComboBox1.Items[1].Description = resources.GetString("orderbyname.Text");

			treeListColumnNumber.Caption = resources.GetString("personnelnumbercolumn.Caption");
			treeListColumnName.Caption = resources.GetString("namecolumn.Caption");

			// The same resource key labels both the layout item and the search button.
			layoutControlItem5.Text = resources.GetString("search.Text");
			simpleButtonSearch.Text = resources.GetString("search.Text");

			gridColumnDate.Caption = resources.GetString("date.Caption");

			layoutControlItem12.Text = resources.GetString("reports.Text");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearEmployeeSelection()
		{
			// selectAll is saved and written back so the Ctrl+A toggle state survives clearing the
			// tree's data source and the edit value.
			bool auxSelectAll = popupContainerControl1.selectAll;
			// Chained assignment: the tree's DataSource is set to null first, then the popup
			// edit's value.
			popupContainerEdit1.EditValue = treeList1.DataSource = null;
			popupContainerControl1.selectAll = auxSelectAll;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearEmployeeSelectionHandler(object sender, EventArgs e)
		{
			ClearEmployeeSelection();
		}

		/// <summary>
		/// Returns the parsed integer's own text, or the literal NULL when parsing fails. For
		/// example "07" gives "7", " 3" gives "3" (TryParse allows surrounding blanks), and "A1"
		/// gives "NULL". Only a number or NULL is ever placed in the query text.
		/// </summary>
		private static string ToSqlId(string value)
		{
			int id;
			return int.TryParse(value, out id) ? id.ToString() : "NULL";
		}

		/// <summary>
		/// Splits the popup edit text on Resources.Employees and reads an id from the start of each
		/// segment. If characters 2–4 are " - ", the first two characters are an employee id, e.g.
		/// "12 - Ana" gives 12. Otherwise the first character is a department id, e.g. "5Sales"
		/// gives department 5. Segment 1 opens the SELECT chain and later segments append UNION
		/// terms. The chain is then narrowed by a query on employee numbers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GetSelectedEmployeeInformation()
		{
			// Any exception ends the method without a message. For example, a null EditValue fails
			// at ToString. idEmployeeslist then keeps whatever was built so far, which is "" if
			// the failure came before the loop.
			try
			{
				idEmployeeslist = "";
				var pickerText = popupContainerEdit1.EditValue.ToString();
				var segments = pickerText.Split(new string[]
							{
									Resources.Employees
							},
							StringSplitOptions.None);

				bool euAdministrador = false;

				// The profile id is bit-ANDed with the admin write flag. Any shared bit marks the
				// user as an administrator, and each parsed id is then also passed to the cache
				// logic.
				if(((ulong)ApplicationUser.IdProfile & AdminLogic.ADMIN_WRITE_FUNCTION) > 0)
				{
					euAdministrador = true;
				}

				for(int z = 0; z < segments.Length; z++)
				{
					// The Length >= 6 guard keeps Substring(2, 3) in range. Shorter segments fall
					// to the department branch, which reads only their first character.
					if(segments[z].Length >= 6 && segments[z].Substring(2, 3) == " - ")
					{
						if(z == 1)
						{
							// Only this first term carries the EmployeeId alias; UNION takes its
							// column names from the first SELECT.
							idEmployeeslist = "SELECT " + ToSqlId(segments[z].Substring(0, 2)) + " AS EmployeeId";

							if(euAdministrador)
							{
								CacheReportRelationshipHierarchyLogic.AddEmployeesCache(segments[z].Substring(0, 2));
							}
						}
						else
						{
							// With two employees the text becomes "SELECT 12 AS EmployeeId UNION
							// SELECT 34".
							idEmployeeslist = idEmployeeslist + " UNION SELECT " + ToSqlId(segments[z].Substring(0, 2));
							if(euAdministrador)
							{
								CacheReportRelationshipHierarchyLogic.AddEmployeesCache(segments[z].Substring(0, 2));
							}
						}
					}
					else
					{
						if(z == 1)
						{
							// A department term stands for every employee whose departmentid
							// equals the parsed digit.
							idEmployeeslist = "SELECT EMPLOYEEID AS EmployeeId from employees WHERE departmentid in (" + ToSqlId(segments[z].Substring(0, 1)) + ")";
							if(euAdministrador)
							{
								CacheReportRelationshipHierarchyLogic.AddDepartmentCache(segments[z].Substring(0, 1));
							}
						}
						else
						{
							// UNION removes duplicates, so an employee picked directly and through
							// a department appears once.
							idEmployeeslist = idEmployeeslist + " UNION SELECT EMPLOYEEID from employees WHERE departmentid in (" + ToSqlId(segments[z].Substring(0, 1)) + ")";
							if(euAdministrador)
							{
								CacheReportRelationshipHierarchyLogic.AddDepartmentCache(segments[z].Substring(0, 1));
							}
						}
					}
				}

				//melhoro a pesquisa da lista..
				string query = "SELECT rr.EmployeeId FROM( SELECT e.EmployeeId, LEFT(e.Number, LEN(e.Number) - 2) AS Number, e.Name, e.DepartmentId\r\n\t\t\t\t\t\t\t\t\t FROM (" +
										idEmployeeslist +
										") AS ct1 INNER JOIN Employees AS e ON e.EmployeeId = ct1.EmployeeId WHERE ISNUMERIC(e.Number) = 0 " +
										 "UNION SELECT e.EmployeeId, e.Number, e.Name, e.DepartmentId\r\n\t\t\t\t\t\t\t\t\t FROM (" + idEmployeeslist +
										") AS ct1 INNER JOIN Employees AS e ON e.EmployeeId = ct1.EmployeeId WHERE ISNUMERIC(e.Number) = 1 AND LEN(e.Number) = 6 ) AS rr";
				// The query uses the chain twice. It keeps ids whose Number is not numeric, plus
				// ids whose Number is numeric and six characters long, and returns only
				// EmployeeId. Employees with other numeric Numbers drop out, and UNION removes
				// repeated ids.
				result = ConnDB.getInstance().GetSqlDataTable(query);

				// When the filter returns no rows, idEmployeeslist keeps the unfiltered chain
				// built in the loop.
				if(result.Rows.Count > 0)
				{
					idEmployeeslist = "";
					// The list is rewritten as plain literals without the alias, e.g. rows 12 and
					// 34 give "SELECT 12 UNION SELECT 34".
					idEmployeeslist = "SELECT " + result.Rows[0][0].ToString();

					for(int i = 1; i < result.Rows.Count; i++)
					{
						idEmployeeslist = idEmployeeslist + " UNION SELECT " + result.Rows[i][0].ToString();
					}
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GetSelectedEmployeeInformationHandler(object sender, EventArgs e)
		{
			GetSelectedEmployeeInformation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSelectedEmployeesText()
		{
			// Starts from null so that a missing tree leaves no stale selection.
			selectedEmployees = null;

			if(treeList1 != null)
			{
				// The table "selectedEmployeesNew" must exist in main.dataSet, because its Rows
				// are read right away. A prepared table with rows takes priority over the tree's
				// own ticks.
				selectedEmployees = main.dataSet.Tables["selectedEmployeesNew"];
				if(selectedEmployees.Rows.Count <= 0)
				{
					// No row ticked gives no table (CopyToDataTable refuses an empty source).
					var checkedRows = ((DataView)treeList1.DataSource).ToTable().AsEnumerable().Where(p => p.Field<bool?>("CHECK") == true);
					selectedEmployees = checkedRows.Any() ? checkedRows.CopyToDataTable<DataRow>() : null;
				}
			}

			//---------- FILTER EMPLOYEES

			if(selectedEmployees != null)
			{
				// Keeps only rows whose "type" is 2, the value SetLeafNodesType writes on leaves.
				// The column must hold non-null integers for Field<Int32> to read it.
				var leafRows = selectedEmployees.AsEnumerable().Where(r => r.Field<Int32>("type") == 2);
				selectedEmployees = leafRows.Any() ? leafRows.CopyToDataTable() : null;
			}

			//---------
			popupContainerEdit1.EditValue = "";
			// Emptied before the refill below, so repeated calls don't accumulate names.
			selectedDepartmentsName.Clear();

			if(selectedEmployees != null && selectedEmployees.Rows.Count > 0)
            {
				for (int i = 0; i < selectedEmployees.Rows.Count; i++)
				{
					// Two rows named Ana and Rui give the edit text "Ana Rui ", with a space after
					// each name.
					selectedDepartmentsName.Add(selectedEmployees.Rows[i]["Name"] + " ");
				}


				for (int i = 0; i < selectedDepartmentsName.Count; i++)
				{
					// EditValue was set to "" above, so ToString has a value to append to on the
					// first pass.
					popupContainerEdit1.EditValue = popupContainerEdit1.EditValue.ToString() +
						selectedDepartmentsName[i];
				}
			}
		}

		/// <summary>
		/// Enables search, designer and report generation together only when both date edits show
		/// text. Clearing either date disables all three buttons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateButtonsState(BaseEdit startEdit, BaseEdit stopEdit)
		{
			if(dateEditStart.Text != "" && dateEditStop.Text != "")
			{
				simpleButtonSearch.Enabled = true;
				bt_designerReport.Enabled = true;
				bttGenerateReport.Enabled = true;
			}
			else
			{
				simpleButtonSearch.Enabled = false;
				bt_designerReport.Enabled = false;
				bttGenerateReport.Enabled = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dateEditStart_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on each date edit's Validating event, so the button state follows the latest
			// dates.
			UpdateButtonsState(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dateEditStop_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UpdateButtonsState(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshLayout()
		{
		}

		/// <summary>
		/// Recursively writes type 2 on every leaf and leaves inner nodes untouched. That marker is
		/// what SetLeafNodesChecked and the type filter in UpdateSelectedEmployeesText look for.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLeafNodesType(TreeListNode node)
		{
			if(node.HasChildren)
			{
				for(int i = 0; i < node.Nodes.Count; i++)
				{
					SetLeafNodesType(node.Nodes[i]);
				}
			}
			else
			{
				node.SetValue(treeListColumnType, 2);
			}
		}

		/// <summary>
		/// Sets CHECK on leaves only, and only where the type is 2. Convert.ToInt32 turns a null
		/// type into 0, so such leaves are skipped. Inner nodes keep their CHECK; their state image
		/// comes from their children in treeList1_GetStateImage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLeafNodesChecked(TreeListNode node, bool isChecked)
		{
			if(node.HasChildren)
			{
				foreach(TreeListNode n in node.Nodes)
				{
					SetLeafNodesChecked(n, isChecked);
				}
			}
			else if(Convert.ToInt32(node.GetValue(treeListColumnType)) == 2)
			{
				node.SetValue("CHECK", isChecked);
			}
		}

		/// <summary>
		/// Children are handled before the node itself. Nodes that have children are set when
		/// checking, and cleared when unchecking only when none of their children is still checked.
		/// Leaves take isChecked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetChildNodesChecked(TreeListNode node, bool isChecked)
		{
			if(node.HasChildren)
			{
				foreach(TreeListNode n in node.Nodes)
				{
					SetChildNodesChecked(n, isChecked);
				}

				if(isChecked)
				{
					node.SetValue("CHECK", isChecked);
				}
				else
				{
					// This is counted after the recursion above, so it sees the children's new
					// states.
					var t = node.Nodes.CheckedNodesCount;

					if(t == 0)
					{
						node.SetValue("CHECK", false);
					}
				}
			}
			else
			{
				node.SetValue("CHECK", isChecked);
			}
		}

		/// <summary>
		/// Chooses the state image from a node's direct children: 1 when all are checked, 2 when
		/// some are, -1 (no image) when none are. Leaves get -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			if((e.Node.HasChildren) && (e.Node.Nodes.Count > 0))
			{
				if(e.Node.Nodes.AllChecked())
				{
					e.NodeImageIndex = 1;
				}
				else if(e.Node.Nodes.HasChecked())
				{
					e.NodeImageIndex = 2;
				}
				else
				{
					e.NodeImageIndex = -1;
				}
			}
			else
			{
				e.NodeImageIndex = -1;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void treeList1_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A flips selectAll and applies it only to leaves under the first top-level node,
			// then refreshes the edit text.
			if(e.Control && e.KeyCode == Keys.A)
			{
				popupContainerControl1.selectAll = popupContainerControl1.selectAll ? false : true;
				if(this.treeList1.Nodes.Count > 0)
					SetLeafNodesChecked(this.treeList1.Nodes[0], popupContainerControl1.selectAll);
				UpdateSelectedEmployeesText();
			}

			if(e.KeyCode == Keys.Enter)
			{
				// Enter reuses the click logic. treeList1_MouseDown reads neither sender nor
				// arguments, so passing null is enough.
				treeList1_MouseDown(null, null);
			}
		}

		/// <summary>
		/// Toggles CHECK on the focused node, not on the node under the cursor. It then pushes the
		/// new value down to the children and adjusts the ancestors before refreshing the edit
		/// text. Any exception inside is caught and the click is dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void treeList1_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				TreeListNode t = treeList1.FocusedNode;
				TreeListNode root;

				if(t == null)
				{
					return;
				}

				// The new CHECK value is the inverse of the node's Checked state as read at this
				// point.
				if(t.Checked)
				{
					t.SetValue("CHECK", false);
				}
				else
				{
					t.SetValue("CHECK", true);
				}

				if(t.HasChildren)
				{
					// The children take the CHECK just written.
					SetChildNodesChecked(t, Convert.ToBoolean(t.GetValue("CHECK")));

					if(t.Checked)
					{
						// Checking marks every ancestor up to and including the top-level node.
						root = t.ParentNode;
						while(root != null)
						{
							root.SetValue("CHECK", true);
							root = root.ParentNode;
						}
					}
					else
					{
						root = t.ParentNode;
						// When unchecking an inner node, the loop stops before the top-level node,
						// so that node's CHECK is not cleared here. Each ancestor is cleared only
						// if none of its children is still checked.
						while(root != null && root.ParentNode != null)
						{
							if(root.Nodes.CheckedNodesCount == 0)
							{
								root.SetValue("CHECK", false);
							}
							root = root.ParentNode;
						}
					}
				}
				else
				{
					// Leaf branch: unlike the inner-node branch, this loop also reaches the
					// top-level node, clearing it when it has no checked children.
					root = t.ParentNode;
					while(root != null)
					{
						if(t.Checked)
						{
							root.SetValue("CHECK", true);
						}
						else
						{
							if(root.Nodes.CheckedNodesCount == 0)
							{
								root.SetValue("CHECK", false);
							}
						}
						root = root.ParentNode;
					}
				}

				UpdateSelectedEmployeesText();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Walks a subtree and compares each node with the focused node. For a node whose CHECK is
		/// true, the focused node is checked via CheckNode. A type-3 node sets the focused node's
		/// parent to checked; any other type has its own CHECK cleared. The focused node's
		/// ancestors are then marked, stopping below the top-level node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncNodeCheckState(TreeListNode node)
		{
			TreeListNode t = treeList1.FocusedNode;
			TreeListNode root;

			if(t == null)
			{
				return;
			}

			// Returning here also skips the focused node's children, since the recursion below is
			// never reached for it.
			if(node.Id == t.Id)
			{
				return;
			}

			var v = Convert.ToInt32(node.GetValue(treeListColumnType));

			var keyValue = node.GetValue("CHECK");

			// A node with no CHECK value is neither read nor changed, but its children are still
			// visited.
			if(keyValue != null)
			{
				var nodeChecked = Convert.ToBoolean(keyValue.ToString());

				if(nodeChecked)
				{
					treeList1.CheckNode(t);

					if(v == 3)
					{
						t.ParentNode.SetValue("CHECK", true);
					}
					else
					{
						node.SetValue("CHECK", false);
					}

					root = t.ParentNode;
					while(root != null && root.ParentNode != null)
					{
						root.SetValue("CHECK", true);
						root = root.ParentNode;
					}
				}
			}

			if(node.HasChildren)
			{
				for(int i = 0; i < node.Nodes.Count; i++)
				{
					SyncNodeCheckState(node.Nodes[i]);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExitHandler(object sender, EventArgs e)
		{
			simpleButtonExit_Click(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
		{
		}

		/// <summary>
		/// SkinLogic.SetDesignerSkins works on mdiController. The four look-and-feel helpers it
		/// returns through out parameters are not used here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyDesignerSkins()
		{
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper simplis;
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper dark;
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper springDark;
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper minimal;

			SkinLogic.SetDesignerSkins(mdiController, out simplis, out dark, out springDark, out minimal);
		}

		/// <summary>
		/// Skins are applied again on skin changes and when the designer is shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDesignerSkinChanged(object sender, EventArgs e)
		{
			ApplyDesignerSkins();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDesignerShown(object sender, EventArgs e)
		{
			ApplyDesignerSkins();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
		{
			// Each loaded design panel registers a new SaveCommandHandler. The sender is cast with
			// as, so a non-panel sender gives the handler a null panel.
			mdiController.AddCommandHandler(new SaveCommandHandler(sender as XRDesignPanel));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void bttGenerateReport_Click(object sender, EventArgs e)
		{
			try
			{
				// The finally block restores the default cursor on every path, including the early
				// return below.
				Cursor = Cursors.WaitCursor;

				// The report needs the grid bound to an ArrayList with rows. Otherwise a message is
				// shown and nothing is built.
				var rows = this.gridControl1.DataSource as ArrayList;

				if(rows == null || rows.Count == 0)
				{
					XtraMessageBox.Show(Resources.PleaseGenerateTheReport, Resources.Report, MessageBoxButtons.OK, MessageBoxIcon.Error);

					Cursor = Cursors.Default;

					return;
				}

				// This local shares the control's class name; inside this method the name means
				// the list of row models.
				var ReportExtraHoursNight = new List<ReportExtraHoursNightModel>();
				var footerReportExtraHoursNight = new ReportExtraHoursNightModel();

				// Rows are read through the view, so the report follows the grid's current sorting
				// and filtering. EmpId (the employee's key) is read from the display text.
				for(int i = 0; i < gridView1.RowCount; i++)
				{
					// Grid column names map to these properties; three differ: "Effective" feeds
					// EffectivePerform, "Meal" feeds UsedMeal and "BreakPeriod" feeds BreakPeriod.
					// A null numeric cell becomes 0 and a null Date becomes DateTime.MinValue,
					// while a null text cell throws at ToString.
					ReportExtraHoursNight.Add(new ReportExtraHoursNightModel
					{
						EmpId = gridView1.GetRowCellDisplayText(i, "EmpId"),
						EmpNumber = gridView1.GetRowCellValue(i, "EmpNumber").ToString(),
						EmpName = gridView1.GetRowCellValue(i, "EmpName").ToString(),
						EmpDep = gridView1.GetRowCellValue(i, "EmpDep").ToString(),
						Date = Convert.ToDateTime(gridView1.GetRowCellValue(i, "Date")),
						M1 = gridView1.GetRowCellValue(i, "M1").ToString(),
						M2 = gridView1.GetRowCellValue(i, "M2").ToString(),
						M3 = gridView1.GetRowCellValue(i, "M3").ToString(),
						M4 = gridView1.GetRowCellValue(i, "M4").ToString(),
						M5 = gridView1.GetRowCellValue(i, "M5").ToString(),
						M6 = gridView1.GetRowCellValue(i, "M6").ToString(),
						BreakPeriod = Convert.ToDouble(gridView1.GetRowCellValue(i, "BreakPeriod")),
						EffectivePerform = Convert.ToDouble(gridView1.GetRowCellValue(i, "Effective")),
						UsedMeal = Convert.ToDouble(gridView1.GetRowCellValue(i, "Meal")),
						Extra = Convert.ToDouble(gridView1.GetRowCellValue(i, "Extra")),
						ExtraStart = gridView1.GetRowCellValue(i, "ExtraStart").ToString(),
						ExtraEnd = gridView1.GetRowCellValue(i, "ExtraEnd").ToString(),
						ExtraNight = Convert.ToDouble(gridView1.GetRowCellValue(i, "ExtraNight")),
						ExtraNightStart = gridView1.GetRowCellValue(i, "ExtraNightStart").ToString(),
						ExtraNightEnd = gridView1.GetRowCellValue(i, "ExtraNightEnd").ToString(),

						// Horas em feriado
						HolidayUntil8h = Convert.ToDouble(gridView1.GetRowCellValue(i, "HolidayUntil8h")),
						HolidayAfter8h = Convert.ToDouble(gridView1.GetRowCellValue(i, "HolidayAfter8h")),

						// Descanso complementar
						WeeklyComplementaryBreakUntil8h = Convert.ToDouble(gridView1.GetRowCellValue(i, "WeeklyComplementaryBreakUntil8h")),
						WeeklyComplementaryBreakAfter8h = Convert.ToDouble(gridView1.GetRowCellValue(i, "WeeklyComplementaryBreakAfter8h")),

						// Horas de descanso compensatório não gozado
						CompensatoryBreak = Convert.ToDouble(gridView1.GetRowCellValue(i, "CompensatoryBreak")),

						// Horas de descanso obrigátório não gozado
						// Até as 8 horas e depois das 8 horas
						WeeklyRequiredBreakUntil8h = Convert.ToDouble(gridView1.GetRowCellValue(i, "WeeklyRequiredBreakUntil8h")),
						WeeklyRequiredBreakAfter8h = Convert.ToDouble(gridView1.GetRowCellValue(i, "WeeklyRequiredBreakAfter8h")),

						// Saldo em pacote
						PackageHoursPositive = Convert.ToDouble(gridView1.GetRowCellValue(i, "PackageHoursPositive")),
						PackageHoursNegative = Convert.ToDouble(gridView1.GetRowCellValue(i, "PackageHoursNegative"))
					});
				}

				// Runs once and builds the footer from each column's summary value, so every
				// column listed must have a summary item with a value. Numbers are written with
				// ToString and read back with double.Parse under the current culture, so a summary
				// of 12.5 returns as 12.5. Text columns take the summary text unchanged.
				for(int i = 0; i < 1; i++)
				{
					footerReportExtraHoursNight = new ReportExtraHoursNightModel
					{
						BreakPeriod = double.Parse(gridView1.Columns["BreakPeriod"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						EffectivePerform = double.Parse(gridView1.Columns["Effective"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						UsedMeal = double.Parse(gridView1.Columns["Meal"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						Extra = double.Parse(gridView1.Columns["Extra"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						ExtraStart = gridView1.Columns["ExtraStart"].SummaryItem.SummaryValue.ToString(),
						ExtraEnd = gridView1.Columns["ExtraEnd"].SummaryItem.SummaryValue.ToString(),
						ExtraNight = double.Parse(gridView1.Columns["ExtraNight"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						ExtraNightStart = gridView1.Columns["ExtraNightStart"].SummaryItem.SummaryValue.ToString(),
						ExtraNightEnd = gridView1.Columns["ExtraNightEnd"].SummaryItem.SummaryValue.ToString(),

						// Horas em feriado
						HolidayUntil8h = double.Parse(gridView1.Columns["HolidayUntil8h"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						HolidayAfter8h = double.Parse(gridView1.Columns["HolidayAfter8h"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),

						// Descanso complementar
						WeeklyComplementaryBreakUntil8h = double.Parse(gridView1.Columns["WeeklyComplementaryBreakUntil8h"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						WeeklyComplementaryBreakAfter8h = double.Parse(gridView1.Columns["WeeklyComplementaryBreakAfter8h"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),

						// Descanso compensatório
						CompensatoryBreak = double.Parse(gridView1.Columns["CompensatoryBreak"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),

						// Descanso obrigátório
						WeeklyRequiredBreakUntil8h = double.Parse(gridView1.Columns["WeeklyRequiredBreakUntil8h"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						WeeklyRequiredBreakAfter8h = double.Parse(gridView1.Columns["WeeklyRequiredBreakAfter8h"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),

						// Saldo em pacote
						PackageHoursPositive = double.Parse(gridView1.Columns["PackageHoursPositive"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float),
						PackageHoursNegative = double.Parse(gridView1.Columns["PackageHoursNegative"].SummaryItem.SummaryValue.ToString(), System.Globalization.NumberStyles.Float)
					};
				}

				// The row list goes in wrapped in ReportDataSourceReportExtraHoursNightLogic, with
				// the footer and the search period beside it; the two flags are passed as false
				// and true.
				XtraReport report = this.gridControl1.DataSource == null ? null :
													AddIncomePassesComparative(
													searchStart,
													searchStop,
													false,
													new ReportDataSourceReportExtraHoursNightLogic(ReportExtraHoursNight),
													footerReportExtraHoursNight,
													true);

				if(report != null)
				{
					var tool = new DevExpress.XtraReports.UI.ReportPrintTool(report);

					// The report's DisplayName becomes the tab title in the main form.
					main.OpenReport(tool.PreviewForm, report.DisplayName, XtraMdiTabPageLogic.Style.Paint);
				}
			}
			catch(Exception)
			{
				// The exception is rethrown to the caller after finally has restored the cursor.
				throw;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created components and is disposed only on an explicit
			// Dispose, not during finalization.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// CanHandleCommand returns false, passing every designer command on, and HandleCommand
		/// performs no action.
		/// </summary>
		public class SaveCommandHandler : ICommandHandler
		{
			private readonly XRDesignPanel panel;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SaveCommandHandler(XRDesignPanel panel)
			{
				this.panel = panel;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void HandleCommand(ReportCommand command, object[] args)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
			{
				// Setting useNextHandler to true lets the controller offer the command to the next
				// handler.
				useNextHandler = true;
				return false;
			}
		}
	}
}
