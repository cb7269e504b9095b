/*
 * Provides a report screen with a date range, a popup tree for choosing departments and employees,
 * a result grid, and buttons for search, report designer and report output. Clicks or Enter on the
 * tree toggle the focused node's CHECK column, spread that value down to children and up through
 * ancestors, and then UpdateSelectedEmployeesText rebuilds the popup text from the selection.
 * Those names come from the shared "selectedEmployeesNew" table in main.dataSet when it has rows,
 * otherwise from the tree's checked rows, keeping only type 2 leaves. setFormMainReference has to
 * run before any tree toggle, because the text rebuild reads main. Designer events reapply skins
 * and register a pass-through command handler for each loaded design panel.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;
using Resources = time.track.Properties.Resources;

namespace time.track
{
	[ToolboxItem(false)]
	public partial class ReportExtraHoursSpecial : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Set only by setFormMainReference. UpdateSelectedEmployeesText reads main.dataSet, so a
		/// toggle made before this is set throws inside the tree handlers' empty catch.
		/// </summary>
		private FormMain main;
		private DateTime searchStart;
		private DateTime searchStop;
		private DataTable result;
		/// <summary>
		/// Rebuilt by each UpdateSelectedEmployeesText call. It is null when no source row has type
		/// 2, and otherwise holds only type 2 rows.
		/// </summary>
		private DataTable selectedEmployees;
		/// <summary>
		/// Holds each selected row's Name plus one trailing space, and is cleared at the start of
		/// every rebuild.
		/// </summary>
		private readonly ArrayList selectedDepartmentsName = new ArrayList();
		private readonly ArrayList selectedEmployeesName = new ArrayList();

		private bool isAction = true;
		/// <summary>
		/// Receives the skin setup from ApplyDesignerSkins and one SaveCommandHandler for each
		/// design panel that loads.
		/// </summary>
		private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
		private bool dayBeforeSchedulePassToThisDay = false;
		private DateTime startExitHourBeforeSchedule = DateTime.Now;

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
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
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
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraInfo;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.SimpleButton bt_designerReport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReportExtraHoursSpecial()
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
			// Looks up strings in this control's own resources under the current UI culture, so
			// each label changes only when this method runs.
			var resources = new ResourceManager(typeof(ReportExtraHoursSpecial));

			layoutControlItem8.Text = resources.GetString("departments.Text");
			layoutControlItem2.Text = resources.GetString("from.Text");
			layoutControlItem4.Text = resources.GetString("to.Text");
			layoutControlGroup1.Text = resources.GetString("period.Text");

			layoutControlItem1.Text = resources.GetString("orderby.Text");
			// Items 0 and 1 are indexed directly, so the combo box must already hold at least two
			// items.
			repositoryItemImageComboBox1.Items[0].Description = resources.GetString("orderbydepartment.Text");
			repositoryItemImageComboBox1.Items[1].Description = resources.GetString("orderbyname.Text");

			treeListColumnNumber.Caption = resources.GetString("personnelnumbercolumn.Caption");
			treeListColumnName.Caption = resources.GetString("namecolumn.Caption");

			// The layout item and the search button both take the same "search.Text" string.
			layoutControlItem5.Text = resources.GetString("search.Text");
			simpleButtonSearch.Text = resources.GetString("search.Text");

			gridColumnDate.Caption = resources.GetString("date.Caption");

			layoutControlItem12.Text = resources.GetString("reports.Text");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearEmployeeSelection()
		{
			// selectAll survives the clear, so the next Ctrl+A toggles from its earlier state.
			bool auxSelectAll = popupContainerControl1.selectAll;
			// The assignment is chained, so the tree loses its DataSource and the popup's
			// EditValue becomes null in a single statement.
			popupContainerEdit1.EditValue = treeList1.DataSource = null;
			popupContainerControl1.selectAll = auxSelectAll;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearEmployeeSelectionHandler(object sender, EventArgs e)
		{
			ClearEmployeeSelection();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GetSelectedEmployeeInformationHandler(object sender, EventArgs e)
		{
			// Forwards the event and ignores both of its arguments.
			GetSelectedEmployeeInformation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSelectedEmployeesText()
		{
			// Rows in main.dataSet "selectedEmployeesNew" win. The tree's checked rows are used
			// only when that table is empty. Only type 2 rows, the leaf value, are kept
			// afterwards.
			selectedEmployees = null;

			if(treeList1 != null)
			{
				// The dataset must contain this table. The collection indexer yields null for an
				// unknown name, and .Rows would then throw.
				selectedEmployees = main.dataSet.Tables["selectedEmployeesNew"];
				if(selectedEmployees.Rows.Count <= 0)
				{
					// The tree's DataSource must be a DataView for this cast to work. Field<bool?>
					// turns a DBNull CHECK into null, and the == true test drops those rows along
					// with false ones.
					var checkedRows = ((DataView)treeList1.DataSource).ToTable().AsEnumerable().Where(p => p.Field<bool?>("CHECK") == true);
					selectedEmployees = checkedRows.Any() ? checkedRows.CopyToDataTable<DataRow>() : null;
				}
			}

			//---------- FILTER EMPLOYEES

			if(selectedEmployees != null)
			{
				// Field<Int32> throws when "type" holds DBNull, so every candidate row needs a
				// type value.
				var leafRows = selectedEmployees.AsEnumerable().Where(r => r.Field<Int32>("type") == 2);
				selectedEmployees = leafRows.Any() ? leafRows.CopyToDataTable() : null;
			}

			//---------
			popupContainerEdit1.EditValue = "";
			// Names are joined with a trailing space each, so A and B give "A B ".
			selectedDepartmentsName.Clear();
			if(selectedEmployees != null && selectedEmployees.Rows.Count > 0)
			{
				for(int i = 0; i < selectedEmployees.Rows.Count; i++)
				{
					selectedDepartmentsName.Add(selectedEmployees.Rows[i]["Name"] + " ");
				}

				for(int i = 0; i < selectedDepartmentsName.Count; i++)
				{
					// EditValue was set to "" just above, so ToString on it cannot meet a null
					// during this loop.
					popupContainerEdit1.EditValue = popupContainerEdit1.EditValue.ToString() + selectedDepartmentsName[i];
				}
			}
		}

		/// <summary>
		/// The edit parameters are unused. All three buttons are enabled only while both date boxes
		/// have text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateButtonsState(BaseEdit startEdit, BaseEdit stopEdit)
		{
			// Only emptiness is tested. A start date later than the stop date still enables all
			// three buttons.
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
			// Validating fires when focus leaves the date box, so the buttons update then and not
			// on each keystroke.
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
		/// Gives every leaf type 2, which the check and selection filters require. Inner nodes are
		/// untouched.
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
				// Type 2 is written through the column object, and the same value is what
				// SetLeafNodesChecked and the selection filter test for.
				node.SetValue(treeListColumnType, 2);
			}
		}

		/// <summary>
		/// Writes CHECK on type 2 leaves only. Inner nodes keep their value.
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
		/// Recurses before touching the node. Nodes with children are checked when isChecked is
		/// true, and cleared only when no child stays checked. Leaves take isChecked.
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
					// The count is taken after the recursion, so it already reflects the children
					// that the recursive calls just cleared.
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
		/// Image 1 for all children checked, 2 for some, and -1 (no image) for none and for leaves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			// Both HasChildren and a positive Count are required before the children are read, and
			// any other node falls through to no image.
			if(e.Node.HasChildren && (e.Node.Nodes.Count > 0))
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
			// Ctrl+A flips selectAll and applies it only under the first root node.
			if(e.Control && e.KeyCode == Keys.A)
			{
				// Each Ctrl+A flips the stored flag, so a first press checks the leaves and a
				// second press unchecks them.
				popupContainerControl1.selectAll = popupContainerControl1.selectAll ? false : true;
				if(this.treeList1.Nodes.Count > 0)
					SetLeafNodesChecked(this.treeList1.Nodes[0], popupContainerControl1.selectAll);
				UpdateSelectedEmployeesText();
			}

			// Enter runs the click toggle. The handler ignores its arguments, so null is passed.
			if(e.KeyCode == Keys.Enter)
			{
				treeList1_MouseDown(null, null);
			}
		}

		/// <summary>
		/// Works on the focused node, not the node under the pointer.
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

				// The toggle reads t.Checked and writes the CHECK column, so the new value is the
				// opposite of the node's Checked state.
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
					// The children take the CHECK just written; t.Checked does not follow that column.
					SetChildNodesChecked(t, Convert.ToBoolean(t.GetValue("CHECK")));

					// A checked parent marks all ancestors, top-level node included.
					if(t.Checked)
					{
						root = t.ParentNode;

						while(root != null)
						{
							root.SetValue("CHECK", true);
							root = root.ParentNode;
						}
					}
					else
					{
						// An unchecked parent clears ancestors left without checked children. The
						// top-level node is never cleared here.
						root = t.ParentNode;

						// For a tree of top-level node R, department D and group G, unchecking G
						// visits only D. R has no parent, so the loop stops before reaching it.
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
					// A leaf's change walks every ancestor, top-level included.
					root = t.ParentNode;
					// For leaf L under D under R, checking L sets CHECK on both D and R.
					// Unchecking L clears each of them only when its checked-child count is 0.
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
				// The popup text is rebuilt after every toggle, including toggles made through
				// Enter.
				UpdateSelectedEmployeesText();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Recurses over node's subtree, skipping the focused node. A checked node checks the
		/// focused node. Type 3 also checks the focused node's parent and keeps its own mark, while
		/// other types lose theirs. Ancestors of the focused node, except the top-level one, are
		/// then checked.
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

			// Nodes are matched to the focused node by Id, so that node is skipped, but the
			// recursion still stops here and never visits its children.
			if(node.Id == t.Id)
			{
				return;
			}

			var v = Convert.ToInt32(node.GetValue(treeListColumnType));

			var keyValue = node.GetValue("CHECK");

			if(keyValue != null)
			{
				// Convert.ToBoolean accepts only "True" or "False" (in any case). Any other text,
				// including the empty string that DBNull gives, throws FormatException, and this
				// method does not catch it.
				var nodeChecked = Convert.ToBoolean(keyValue.ToString());

				if(nodeChecked)
				{
					treeList1.CheckNode(t);

					// Type 3 keeps this node checked and also checks the focused node's parent.
					// Every other type loses its own check mark once it has passed that mark on to
					// the focused node.
					if(v == 3)
					{
						t.ParentNode.SetValue("CHECK", true);
					}
					else
					{
						node.SetValue("CHECK", false);
					}

					root = t.ParentNode;
					// With focused node E under D under R, this walk checks D and stops at R, so
					// the top-level node keeps its state.
					while(root != null && root.ParentNode != null)
					{
						root.SetValue("CHECK", true);
						root = root.ParentNode;
					}
				}
			}

			// The recursion goes on into children even after this node's mark was cleared, so each
			// checked descendant repeats the same steps.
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
			// Both arguments are passed as null to the exit click handler.
			simpleButtonExit_Click(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyDesignerSkins()
		{
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper simplis;
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper dark;
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper springDark;
			DevExpress.XtraReports.UserDesigner.ILookAndFeelHelper minimal;

			// The four out values stay local, so only the call's effect on mdiController remains.
			SkinLogic.SetDesignerSkins(mdiController, out simplis, out dark, out springDark, out minimal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDesignerSkinChanged(object sender, EventArgs e)
		{
			ApplyDesignerSkins();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
		{
			// A new handler is added each time a design panel loads. The as-cast gives a null
			// panel when the sender is not an XRDesignPanel.
			mdiController.AddCommandHandler(new SaveCommandHandler(sender as XRDesignPanel));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDesignerShown(object sender, EventArgs e)
		{
			ApplyDesignerSkins();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is null when no container was created for this control, and in that case
			// only the base class disposes.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns false from CanHandleCommand, passing every command on, and HandleCommand does nothing.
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
				// Setting useNextHandler to true and returning false passes each command on to the
				// next handler in the chain.
				useNextHandler = true;
				return false;
			}
		}
	}
}
