/*
 * Lists the scale profile assignments of a department's employees in a grid and exports them
 * through logic.SAP.createFile with the CHANGE_SCALES kind. The constructor fills the popup tree
 * with departments. Enter on a leaf, or RefreshData, passes an id string to
 * FillEmployeesByDepartment, which rebuilds the shared result table through GetChangeScaleInfo,
 * hangs an employee node per row under the focused node and binds the grid. There is no date
 * range; every assignment returned for each employee is listed. Export writes the same result
 * table, and Close clears the state and calls ResetPage on the Integration_SAP form set by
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
	public partial class SAPChangeScale : XtraUserControl {
		// Values
		private Integration_SAP patternForm;
		/// <summary>
		/// Department ids from the popup. Null until Enter picks a node and null again after Close.
		/// RefreshData joins the entries with commas.
		/// </summary>
		private ArrayList selectedDepartments;
		private ArrayList selectedEmployees;
		/// <summary>
		/// Table built by the last load: bound to the grid when it has rows, handed to createFile
		/// by Export, null after Close.
		/// </summary>
		private DataTable result;

		/// <summary>
		/// One SAP logic object per control, built from the shared application logic; it supplies
		/// the scale rows and writes the export file.
		/// </summary>
		private readonly logic.SAP sap = new logic.SAP(Parametro.appLogic.Logic);
		/// <summary>
		/// Required: InitializeLanguageResource and every warning read text through
		/// main.GetLanguageMessage, not only through main?. calls.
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
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraTreeList.TreeList treeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnProfileName;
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
		/// InitializeComponent comes first because captions and LoadTree use the designer-built
		/// tree and grid columns.
		/// </summary>
		public SAPChangeScale(FormMain main) {
			this.main = main;
			InitializeComponent();
			InitializeLanguageResource();
			LoadTree();
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// Must run before Close is clicked, since simpleButtonClose_Click calls ResetPage on this
		/// reference.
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
			// This caption comes from main's language messages, not from Resx like the other
			// columns.
			gridColumnProfileName.Caption = main.GetLanguageMessage("ScaleProfile");

			// gridControl1
			main?.Localize(gridControl1);
		}
		#endregion

		#region treeList1 - NodeChecked, FillEmployeesByDepartment, FillDepartmentsByTree, LoadEmployeesFromDepartment, KeyDown, MouseMove, SelectedNode, ClosePopUp

		private void treeList1_NodeChecked(TreeListNode node) {
		}

		/// <summary>
		/// Rebuilds result for the id string and, only if rows come back, replaces the employee
		/// children of the focused node and binds the grid. An empty result leaves the grid unbound
		/// and the tree as it was; any exception becomes a DataLoadError message.
		/// </summary>
		private void FillEmployeesByDepartment(string ids) {
			try {
				gridControl1.DataSource = null;
				result = new DataTable();
				GetChangeScaleInfo(ids, result);
				if (result.Rows.Count > 0) {
					// Results attach under the currently focused node, whichever path led here.
					TreeListNode parentNode = treeList1.FocusedNode;
					// Reverse order keeps the indexes of unvisited children valid while type "1"
					// nodes are deleted.
					for (int i = parentNode.Nodes.Count - 1; i >= 0; i--) {
						if (parentNode.Nodes[i].GetValue(treeListColumnType).ToString().Equals("1")) {
							treeList1.DeleteNode(parentNode.Nodes[i]);
						}
					}
					// An employee with several assignments gets one node per assignment.
					foreach (DataRow row in result.Rows) {
						TreeListNode node = treeList1.AppendNode(new object[] { row["Id"].ToString(), 1, row["Name"], row["Number"] }, parentNode);
						node.StateImageIndex = 3;
					}
					// verify state on node
					if (parentNode.StateImageIndex != 3) {
						// Image 6 marks a node with loaded employees unless it already shows 3,
						// the employee image.
						parentNode.StateImageIndex = 6;
					}
					gridControl1.BeginUpdate();
					gridControl1.DataSource = result;
					gridControl1.EndUpdate();
					// Export is enabled only after a load with rows.
					simpleButtonExport.Enabled = true;
				}
			} catch (Exception e1) {
				XtraMessageBox.Show(String.Format(main.GetLanguageMessage("DataLoadError"), Environment.NewLine, e1.Message), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Fills table with the scale (profile) assignments (SAP.getChangeScale) of the employees of
		/// the departments whose ids are joined by ';' or ',': each row the employee (Id, Name,
		/// Number, Id_Department), the columns of the grid and those SAP.createFile writes.
		/// </summary>
		private void GetChangeScaleInfo(string ids, DataTable table) {
			// Columns added by name are typed string, so every value is stored as text; the
			// Id_Department comparison in LoadEmployeesFromDepartment depends on that.
			foreach (string column in new[] { "Id", "Name", "Number", "Id_Department", "id", "number", "name", "startDate", "profileName", "endDate", "rhEmployeeNumber", "dataInit", "dataEnd", "code" }) {
				table.Columns.Add(column);
			}
			// Example: "3;7" queries departments 3 and 7; "5,9" from RefreshData queries 5 and 9;
			// empty pieces are dropped.
			foreach (string id in ids.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)) {
				DataTable employees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(id);
				if (employees == null) {
					continue;
				}
				foreach (DataRow employee in employees.Rows) {
					// Employees without a scale table are skipped, just as departments without an
					// employee table are.
					DataTable scales = sap.getChangeScale(employee["idEmployees"].ToString());
					if (scales == null) {
						continue;
					}
					foreach (DataRow scale in scales.Rows) {
						// id holds idEmployeeProfile; startDate and dataInit both hold dataInit,
						// endDate and dataEnd both hold dataEnd; profileName takes the scale's
						// name while name repeats the employee's name.
						table.Rows.Add(employee["idEmployees"], employee["name"], employee["number"], id, scale["idEmployeeProfile"], scale["rhEmployeeNumber"], employee["name"],
							scale["dataInit"], scale["name"], scale["dataEnd"], scale["rhEmployeeNumber"], scale["dataInit"], scale["dataEnd"], scale["code"]);
					}
				}
			}
		}

		/// <summary>
		/// Fills the popup tree with the departments (type "0"); Enter on one lists its employees'
		/// scale changes and puts them under it.
		/// </summary>
		private void LoadTree() {
			// A null department table leaves the tree empty; each department otherwise becomes a
			// root node with type 0 and no number.
			DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
			if (departments == null) {
				return;
			}
			foreach (DataRow department in departments.Rows) {
				treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), 0, department["name"].ToString(), "" }, null);
			}
		}

		/// <summary>
		/// Prefixes each ancestor's id with ';': focused node 7 under root 3 gives "3;7", and both
		/// are then queried as departments. A focused node is required.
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
		/// True reloads from the focused node. False, only for a Selected focused node, deletes the
		/// second-level node with the same id and the grid rows whose Id_Department equals that id.
		/// </summary>
		private void LoadEmployeesFromDepartment(TreeListNode node, bool state) {

			if (state) { // if chekcmark - fill employees
				FillDepartmentsByTree();
			} else { // else clear all child and parent nodes
				// Null while the grid is unbound; then only the tree is changed.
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
											// removes it from the table at once. Later passes for
											// other type 0 nodes find nothing left to delete.
											for (int i = data.Rows.Count - 1; i >= 0; i--) {
												DataRow dr = data.Rows[i];
												if (dr["Id_Department"].Equals(treeList1.FocusedNode.GetValue(treeListColumnId).ToString())) {
													dr.Delete();
												}
											}
											gridControl1.DataSource = data;
										}
									});

									// Breaking right after the delete stops enumerating
									// parentNode.Nodes once it has changed.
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
		/// Node image, not state image: 1 expanded with children, 0 collapsed with children, 2 for
		/// a leaf.
		/// </summary>
		private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e) {
			if (e.Node.HasChildren) {
				e.NodeImageIndex = e.Node.Expanded ? 1 : 0;
			} else {
				e.NodeImageIndex = 2;
			}
		}

		/// <summary>
		/// Exceptions are swallowed, so a null focused node on Right or Space ends the keystroke
		/// silently.
		/// </summary>
		private void treeList1_KeyDown(object sender, KeyEventArgs e) {
			try {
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
						// Only leaves react to Enter. A department leaf is loaded by its id path
						// and gains employee children, so Enter on it again does nothing.
						if (!treeList1.FocusedNode.HasChildren && treeList1.FocusedNode.GetValue(treeListColumnType).ToString().Equals("0")) {
							selectedDepartments = new ArrayList();
							selectedDepartments.Add(treeList1.FocusedNode.GetValue(treeListColumnId));
							FillDepartmentsByTree();
							ClosePopUpContainer();
						} else if (!treeList1.FocusedNode.HasChildren) {
							// Any other leaf becomes the selection and its own id is passed on as
							// a department id.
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
		/// Moving over a cell focuses that node, so keys act on the row under the pointer; the
		/// cursor is set only when it changes.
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
		/// Null or false becomes true; true becomes false.
		/// </summary>
		private void SelectedNode(TreeListNode c) {
			bool state = c.GetValue("Selected") == null || !Convert.ToBoolean(c.GetValue("Selected")) ? true : false;
			c.SetValue("Selected", state);
		}

		/// <summary>
		/// selectedDepartments must be non-null; Enter stores one id, so the editor shows "1 " plus
		/// the SelectedDepartment message.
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
		/// No dates are checked here because the scale query takes none; only a selection and a
		/// non-empty id list are required.
		/// </summary>
		private void RefreshData() {
			if (selectedDepartments == null) {
				XtraMessageBox.Show(main.GetLanguageMessage("SelectedDeparmentsEmployeesEmpty"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// [5] becomes "5" and [5, 9] becomes "5,9".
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
			// Loading catches its own errors, so the cursor reset below is reached after a failure
			// too.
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
					// Sends result from the last load, or null after Close.
					error = sap.createFile(result, textEditFilePath.Text, time.track.ConstSAP.CHANGE_SCALES);
					Cursor.Current = Cursors.Default;
					// Negative values are error codes shown through LABEL_ERROR_ plus the number,
					// e.g. LABEL_ERROR_-3; other values mean success.
					if (error < 0) {
						XtraMessageBox.Show(string.Format(main.GetLanguageMessage("SAPExportError"),
						  Environment.NewLine, Resx.ResourceManager.GetString("LABEL_ERROR_" + error)),
						  Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					} else {
						XtraMessageBox.Show(main.GetLanguageMessage("SAPExportSuccess"), Resx.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				} catch (Exception ex) {
					// Clears the wait cursor that the exception kept from being reset above.
					Cursor.Current = Cursors.Default;
					XtraMessageBox.Show(string.Format(main.GetLanguageMessage("SAPExportError"),
					 Environment.NewLine, ex.Message), Resx.Warning,
					 MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// The tree is emptied and not refilled, since LoadTree runs only in the constructor.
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
		/// Browsing is limited to the Documents folder and its subfolders.
		/// </summary>
		private void sCImportFromFileBox1_Load(object sender, EventArgs e) {
			this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyDocuments;
		}

		/// <summary>
		/// After a folder is confirmed the data reloads immediately, so a missing selection shows
		/// its warning here.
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
		/// Cleanup happens only when components is non-null; base.Dispose always runs.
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
