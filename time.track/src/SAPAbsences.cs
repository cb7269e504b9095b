/*
 * Lets the user pick a department from a popup tree, lists the absences of its employees between
 * two dates in a grid, and exports them through logic.SAP.createFile with the ABSENCES kind. The
 * FormMain constructor fills the tree with departments. Enter on a leaf, or RefreshData, passes an
 * id string to FillEmployeesByDepartment. That method rebuilds the shared result table through
 * GetAbsencesInfo, hangs one employee node per row under the focused node, and binds the grid.
 * Export writes that same result table to the path in textEditFilePath. Close clears the grid,
 * tree, result and selection, then calls ResetPage on the Integration_SAP form given to
 * SetPatternFormReference.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track {
	[ToolboxItem(false)]
	public partial class SAPAbsences : XtraUserControl {
		// Values
		private Integration_SAP patternForm;
		/// <summary>
		/// Department ids picked in the popup. Null until Enter picks a node and set back to null
		/// by Close. RefreshData joins the entries with commas.
		/// </summary>
		private ArrayList selectedDepartments;
		private ArrayList selectedEmployees;
		/// <summary>
		/// Table built by the last FillEmployeesByDepartment call. It is bound to the grid when it
		/// has rows, passed unchanged to createFile by Export, and set to null by Close.
		/// </summary>
		private DataTable result;

		/// <summary>
		/// One SAP logic object per control, built from the shared application logic; it supplies
		/// the absence rows and writes the export file.
		/// </summary>
		private readonly logic.SAP sap = new logic.SAP(Parametro.appLogic.Logic);
		/// <summary>
		/// Stays null when the string constructor is used, so every main?. call then does nothing;
		/// warnings and errors read their text through main.GetLanguageMessage and need it set.
		/// </summary>
		private readonly FormMain main;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
		private DevExpress.XtraEditors.DateEdit dateEditStop;
		private DevExpress.XtraEditors.DateEdit dateEditStart;
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraTreeList.TreeList treeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnReasonName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
		private DevExpress.XtraEditors.TextEdit textEditFilePath;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

		#region Constructors
		/// <summary>
		/// InitializeComponent must run first, because the caption and tree code that follows uses
		/// the designer-built columns and tree.
		/// </summary>
		public SAPAbsences(FormMain main) {
			this.main = main;
			InitializeComponent();
			InitializeLanguageResource();
			LoadTree();
		}

		/// <summary>
		/// Builds the control without a main form: main stays null, the main?.Localize calls do
		/// nothing and LoadTree is not called, so the tree is empty. The three ConstSAP cases take
		/// the same path; any other value only runs InitializeComponent.
		/// </summary>
		public SAPAbsences(string SAP) {
			InitializeComponent();

			switch (SAP) {
				case ConstSAP.ABSENCES:
					main?.Localize(this);
					InitializeLanguageResource();
					break;

				case ConstSAP.CHANGE_PLAN:
					main?.Localize(this);
					InitializeLanguageResource();
					break;

				case ConstSAP.CHANGE_SCALES:
					main?.Localize(this);
					InitializeLanguageResource();
					break;
			}
		}
		#endregion

		#region EventHandlers

		/// <summary>
		/// Must be called before the Close button is used, since simpleButtonClose_Click calls
		/// ResetPage on this reference.
		/// </summary>
		public void SetPatternFormReference(Integration_SAP control) {
			this.patternForm = control;
		}
		#endregion

		#region InitializeLanguageResource

		public void InitializeLanguageResource() {

			// this part is used to load column titles dynamically

			// treeList1 columns
			treeListColumnNumber.Caption = Resx.Number;
			treeListColumnName.Caption = Resx.Name;

			// treeList1
			main?.Localize(treeList1);

			// gridControl1 columns
			gridColumnNumber.Caption = Resx.Number;
			gridColumnName.Caption = Resx.Name;
			gridColumnStartDate.Caption = Resx.StartDate;
			gridColumnEndDate.Caption = Resx.EndDate;
			gridColumnReasonName.Caption = Resx.Reason;

			// gridControl1
			main?.Localize(gridControl1);
		}
		#endregion

		#region treeList1 - NodeChecked, FillEmployeesByDepartment, FillDepartmentsByTree, LoadEmployeesFromDepartment, KeyDown, MouseMove, SelectedNode, ClosePopUp

		private void treeList1_NodeChecked(TreeListNode node) {
		}

		/// <summary>
		/// Rebuilds result for the id string. Only when it has rows does it rewrite the employee
		/// children of the focused node and bind the grid; with no rows the grid stays unbound and
		/// the tree is untouched. Exceptions, including query failures, become a DataLoadError
		/// message instead of propagating.
		/// </summary>
		private void FillEmployeesByDepartment(string ids) {
			try {
				// Unbinding first means an empty or failed load leaves the grid empty rather than
				// showing the previous table.
				gridControl1.DataSource = null;
				result = new DataTable();
				GetAbsencesInfo(dateEditStart.DateTime, dateEditStop.DateTime, ids, result);
				if (result.Rows.Count > 0) {
					// New employee nodes go under whichever node has focus, whether the call came
					// from Enter or from RefreshData.
					TreeListNode parentNode = treeList1.FocusedNode;
					// Walks backwards so deleting a type "1" child does not shift the indexes
					// still to be visited; other children are kept.
					for (int i = parentNode.Nodes.Count - 1; i >= 0; i--) {
						if (parentNode.Nodes[i].GetValue(treeListColumnType).ToString().Equals("1")) {
							treeList1.DeleteNode(parentNode.Nodes[i]);
						}
					}
					// One node per result row, so an employee with three absences in the range
					// gets three nodes.
					foreach (DataRow row in result.Rows) {
						TreeListNode node = treeList1.AppendNode(new object[] { row["Id"].ToString(), 1, row["Name"], row["Number"] }, parentNode);
						node.StateImageIndex = 3;
					}
					// verify state on node
					if (parentNode.StateImageIndex != 3) {
						// 6 marks a node that has loaded employees, unless it already shows 3, the
						// image given to employee nodes.
						parentNode.StateImageIndex = 6;
					}

					// Export becomes enabled only after a load that produced rows.
					gridControl1.BeginUpdate();
					gridControl1.DataSource = result;
					gridControl1.EndUpdate();
					simpleButtonExport.Enabled = true;
				}
			} catch (Exception e1) {
				XtraMessageBox.Show(String.Format(main.GetLanguageMessage("DataLoadError"), Environment.NewLine, e1.Message), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Fills table with the absences and vacations (SAP.getAbsences) of the employees of the
		/// departments whose ids are joined by ';' or ',', between the dates: each row the employee
		/// (Id, Name, Number, Id_Department), the columns of the grid and those SAP.createFile writes.
		/// </summary>
		private void GetAbsencesInfo(DateTime start, DateTime stop, string ids, DataTable table) {
			// Columns are added by name only, so each is typed string and every value below is
			// stored as its string form; LoadEmployeesFromDepartment relies on this when it
			// compares Id_Department with a string id.
			foreach (string column in new[] { "Id", "Name", "Number", "Id_Department", "number", "name", "startDate", "endDate", "reasonName", "rhEmployeeNumber", "codereason" }) {
				table.Columns.Add(column);
			}
			// Example: "3;7" from FillDepartmentsByTree queries department 3 then 7, "5,9" from
			// RefreshData queries 5 and 9, and empty pieces as in "3;;7" are dropped.
			foreach (string id in ids.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)) {
				DataTable employees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(id);
				if (employees == null) {
					continue;
				}
				foreach (DataRow employee in employees.Rows) {
					// Each absence of the employee between start and stop becomes one row, with
					// the employee fields repeated on every row.
					foreach (DataRow absence in sap.getAbsences(employee["idEmployees"].ToString(), start, stop).Rows) {
						// rhEmployeeNumber fills both number and rhEmployeeNumber; name takes
						// emplName from the absence while Name keeps the department list's name;
						// Id_Department stores the split id text.
						table.Rows.Add(employee["idEmployees"], employee["name"], employee["number"], id, absence["rhEmployeeNumber"], absence["emplName"],
							absence["startDate"], absence["endDate"], absence["reasonName"], absence["rhEmployeeNumber"], absence["codereason"]);
					}
				}
			}
		}

		/// <summary>
		/// Fills the popup tree with the departments (type "0"); Enter on one lists its employees'
		/// absences and puts them under it.
		/// </summary>
		private void LoadTree() {
			// With no department table the tree stays empty; otherwise each department becomes a
			// root node with type 0 and an empty number.
			DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
			if (departments == null) {
				return;
			}
			foreach (DataRow department in departments.Rows) {
				treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), 0, department["name"].ToString(), "" }, null);
			}
		}

		/// <summary>
		/// Joins the ids from the root down to the focused node with ';'. Example: focused node 7
		/// under root 3 gives "3;7", so each ancestor id is queried as a department too. A focused
		/// node is required.
		/// </summary>
		private void FillDepartmentsByTree() {
			TreeListNode node = treeList1.FocusedNode;

			string ids = treeList1.FocusedNode.GetValue(treeListColumnId).ToString();
			while (node.ParentNode != null) {
				ids = node.ParentNode.GetValue(treeListColumnId) + ";" + ids;
				node = node.ParentNode;
			}

			FillEmployeesByDepartment(ids);
		}

		/// <summary>
		/// A true state reloads from the focused node. False, and only when the focused node is
		/// Selected, removes the second-level node whose id matches the focused node, along with
		/// its rows in the grid table.
		/// </summary>
		private void LoadEmployeesFromDepartment(TreeListNode node, bool state) {

			if (state) { // if chekcmark - fill employees
				FillDepartmentsByTree();
			} else { // else clear all child and parent nodes
				// Null when the grid is unbound, in which case only the tree changes.
				DataTable data = (DataTable)gridControl1.DataSource;
				if (treeList1.FocusedNode.Selected) {
					// filtering DataTable where Id_Department is already added to treeList1
					foreach (TreeListNode parentNode in treeList1.Nodes) {
						if (parentNode.HasChildren) {
							foreach (TreeListNode currentNode in parentNode.Nodes) {
								if (currentNode.GetValue(treeListColumnId).ToString() == treeList1.FocusedNode.GetValue(treeListColumnId).ToString()) {
									TreeListNode removeNode = treeList1.FocusedNode;
									while (removeNode.ParentNode != null) {
										removeNode.ParentNode.StateImageIndex = 0;
										removeNode = removeNode.ParentNode;
									}

									treeList1.GetNodeList().ForEach(delegate (TreeListNode childNode) {
										if (data != null && childNode.GetValue(treeListColumnType).ToString().Equals("0")) {
											// Backwards because deleting a row added with Rows.Add
											// removes it from the collection at once, which a
											// forward loop would step past. The filter repeats for
											// each type 0 node, so the rows are gone after the
											// first pass.
											for (int i = data.Rows.Count - 1; i >= 0; i--) {
												DataRow dr = data.Rows[i];
												if (dr["Id_Department"].Equals(treeList1.FocusedNode.GetValue(treeListColumnId).ToString())) {
													dr.Delete();
												}
											}
											gridControl1.DataSource = data;
										}
									});
									// break ends the loop over parentNode.Nodes right after one of
									// its nodes is deleted, so the changed collection is not
									// enumerated further.
									treeList1.DeleteNode(currentNode);
									break;
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Sets the node image, not the state image: 1 for an expanded node with children, 0 for a
		/// collapsed one, 2 for a leaf.
		/// </summary>
		private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e) {
			if (e.Node.HasChildren) {
				e.NodeImageIndex = e.Node.Expanded ? 1 : 0;
			} else {
				e.NodeImageIndex = 2;
			}
		}

		/// <summary>
		/// Every exception here is dropped without a message, so a null focused node on Right or
		/// Space simply ends the keystroke.
		/// </summary>
		private void treeList1_KeyDown(object sender, KeyEventArgs e) {
			try {
				// Left collapses an expanded node, otherwise moves focus to the parent, which is
				// null for a root node.
				if (Keys.Left == e.KeyCode) {
					if (treeList1.FocusedNode != null && treeList1.FocusedNode.Expanded) {
						treeList1.FocusedNode.Expanded = false;
					} else if (treeList1.FocusedNode != null) {
						treeList1.FocusedNode = treeList1.FocusedNode.ParentNode;
					}
				} else if (Keys.Right == e.KeyCode) {
					treeList1.FocusedNode.Expanded = true;
				} else if (Keys.Space == e.KeyCode) {
					LoadEmployeesFromDepartment(treeList1.FocusedNode, treeList1.FocusedNode.Checked);

				} else if (Keys.Enter == e.KeyCode) {
					if (treeList1.FocusedNode != null) {
						// Enter acts only on leaves. A department leaf is loaded through its id
						// path; once the load adds employee children it is no longer a leaf, so a
						// second Enter on it does nothing.
						if (!treeList1.FocusedNode.HasChildren && treeList1.FocusedNode.GetValue(treeListColumnType).ToString().Equals("0")) {
							selectedDepartments = new ArrayList();
							selectedDepartments.Add(treeList1.FocusedNode.GetValue(treeListColumnId));
							FillDepartmentsByTree();
							ClosePopUpContainer();
						} else if (!treeList1.FocusedNode.HasChildren) {
							// Any other leaf, such as an employee node, becomes the selection, and
							// its own id is then queried as a department id.
							selectedDepartments = new ArrayList();
							selectedDepartments.Add(treeList1.FocusedNode.GetValue(treeListColumnId));
							FillEmployeesByDepartment(treeList1.FocusedNode.GetValue(treeListColumnId).ToString());
							ClosePopUpContainer();
						}
					}
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Hovering a cell also moves focus to that node, so Enter and Space act on the node under
		/// the pointer. The cursor is assigned only when it changes.
		/// </summary>
		private void treeList1_MouseMove(object sender, MouseEventArgs e) {
			TreeListHitInfo hi = treeList1.CalcHitInfo(new Point(e.X, e.Y));
			if (hi.HitInfoType == HitInfoType.StateImage) {
				if (this.Cursor != Cursors.Hand) {
					this.Cursor = Cursors.Hand;
				}
			} else if (hi.HitInfoType == HitInfoType.Cell) {
				if (this.Cursor != Cursors.Hand) {
					this.Cursor = Cursors.Hand;
				}
				if (hi.Node != null) {
					treeList1.FocusedNode = hi.Node;
				}
			} else {
				if (this.Cursor != Cursors.Default) {
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Toggles the node's Selected value: null or false becomes true, true becomes false.
		/// </summary>
		private void SelectedNode(TreeListNode c) {
			bool state = c.GetValue("Selected") == null || !Convert.ToBoolean(c.GetValue("Selected")) ? true : false;
			c.SetValue("Selected", state);
		}

		/// <summary>
		/// Needs selectedDepartments non-null. Enter stores exactly one id, so the text reads "1 "
		/// plus the SelectedDepartment message.
		/// </summary>
		private void ClosePopUpContainer() {
			if (selectedDepartments.Count == 0) {
				popupContainerEdit1.EditValue = main.GetLanguageMessage("AllDepartmentsEmployeesEmpty");
			} else {
				StringBuilder s = new StringBuilder();
				s.Append(selectedDepartments.Count.ToString() + " " + main.GetLanguageMessage("SelectedDepartment"));
				popupContainerEdit1.EditValue = s.ToString();
			}

			popupContainerEdit1.ClosePopup();
		}

		#endregion

		#region Buttons - Refresh, Export, Close

		/// <summary>
		/// Checks run in order and the first failure shows its warning and returns: start date set,
		/// stop date set, selection made, start not after stop (equal dates pass), non-empty id
		/// list.
		/// </summary>
		private void RefreshData() {
			if (dateEditStart.EditValue == null) {
				XtraMessageBox.Show(main.GetLanguageMessage("EmptyStartDate"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (dateEditStop.EditValue == null) {
				XtraMessageBox.Show(main.GetLanguageMessage("EmptyLastDate"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (selectedDepartments == null) {
				XtraMessageBox.Show(main.GetLanguageMessage("SelectedDeparmentsEmployeesEmpty"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DateTime stopDate = (DateTime)dateEditStop.EditValue;
			DateTime startDate = (DateTime)dateEditStart.EditValue;
			if (startDate > stopDate) {

				XtraMessageBox.Show(main.GetLanguageMessage("DatesIncorrect"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Example: [5] gives "5" and [5, 9] gives "5,9"; GetAbsencesInfo splits on ',' as well
			// as ';'.
			string depSQL = "";
			foreach (object item in selectedDepartments) {
				if (!depSQL.Equals("")) {
					depSQL = depSQL + ",";
				}
				depSQL = depSQL + item.ToString();
			}
			if (depSQL.Equals("")) {
				XtraMessageBox.Show(main.GetLanguageMessage("DepartmentEmpty"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// FillEmployeesByDepartment handles its own exceptions, so a failed load still reaches
			// the cursor reset below.
			Cursor.Current = Cursors.WaitCursor;

			FillEmployeesByDepartment(depSQL);

			Cursor.Current = Cursors.Default;
		}

		private void simpleButtonRefresh_Click(object sender, EventArgs e) {
			RefreshData();
		}


		private void simpleButtonExport_Click(object sender, EventArgs e) {
			if (textEditFilePath.Text == "") {
				XtraMessageBox.Show(main.GetLanguageMessage("NoFilePath"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

			} else {
				try {
					int error;

					Cursor.Current = Cursors.WaitCursor;
					// Passes result as left by the last load; after Close it is null.
					error = sap.createFile(result, textEditFilePath.Text, time.track.ConstSAP.ABSENCES);
					Cursor.Current = Cursors.Default;
					// A negative return is an error code whose text is looked up as LABEL_ERROR_
					// plus the number, e.g. -2 gives LABEL_ERROR_-2; zero and above count as
					// success.
					if (error < 0) {
						XtraMessageBox.Show(string.Format(main.GetLanguageMessage("SAPExportError"),
						  Environment.NewLine, Resx.ResourceManager.GetString("LABEL_ERROR_" + error)),
						  Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					} else {
						XtraMessageBox.Show(main.GetLanguageMessage("SAPExportSuccess"), Resx.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				} catch (Exception ex) {
					// The exception skipped the reset above, so the wait cursor is cleared here.
					Cursor.Current = Cursors.Default;
					XtraMessageBox.Show(string.Format(main.GetLanguageMessage("SAPExportError"),
					 Environment.NewLine, ex.Message), Resx.Warning,
					 MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// LoadTree runs only from the FormMain constructor, so clearing the nodes leaves the
		/// department list empty afterwards.
		/// </summary>
		private void simpleButtonClose_Click(object sender, EventArgs e) {
			gridControl1.DataSource = null;

			treeList1.ClearNodes();

			result = null;
			selectedDepartments = null;
			textEditFilePath.Text = "";
			patternForm.ResetPage();

			main?.Localize(treeList1);
			main?.Localize(gridControl1);
		}
		#endregion

		#region chooseLocation

		/// <summary>
		/// RootFolder also limits browsing to the Documents folder and its subfolders.
		/// </summary>
		private void sCImportFromFileBox1_Load(object sender, EventArgs e) {
			this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyDocuments;
		}

		/// <summary>
		/// A confirmed folder becomes the export path and the data reloads at once, so missing
		/// dates or selection show their warnings here.
		/// </summary>
		private void simpleButtonChooseLocation_Click(object sender, EventArgs e) {
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {

				textEditFilePath.Text = folderBrowserDialog1.SelectedPath.ToString();

				RefreshData();
			}
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Unsubscribing and clearing references happen only when components is non-null;
		/// base.Dispose runs in every case.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (components != null) {
				{
					#region Unsubscribe
					treeList1.GetStateImage -= treeList1_GetStateImage;
					treeList1.KeyDown -= treeList1_KeyDown;
					treeList1.MouseMove -= treeList1_MouseMove;
					popupContainerEdit1.PopupControl = null;

					simpleButtonClose.Click -= simpleButtonClose_Click;
					simpleButtonExport.Click -= simpleButtonExport_Click;
					simpleButtonChooseLocation.Click -= simpleButtonChooseLocation_Click;
					#endregion

					selectedDepartments = null;
					selectedEmployees = null;
					if (main != null) {
						main.mPopupContainerControl = null;
					}
				}
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion
	}
}
