/*
 * Shows a grid of employees with their superiors' numbers and names, queried through the main form
 * for whatever is picked in a department tree. setFormMainReference stores the main form and fills
 * the tree, and it must run before any query, since every query and the exit go through main.
 * Clicking a tree node clears the shared selection state with LoadTheDepartment, lets GetChildren
 * collect the employee ids and department entries under that node, and passes them with the
 * checkbox state to main.EmployeesSuperior_GetEmployees, binding the returned table to the grid.
 * The Search button and Enter also clear that state but then query with no ids and no departments,
 * so they do not depend on the focused node. Export writes the grid to Xls, PrintGrid shows the
 * layout as an image, and Exit removes the control from the main form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace time.track
{
	/// <summary>
	/// XtraUserControl to Employees Superiors 
	/// </summary>
	[ToolboxItem(false)]
	public class EmployeesSuperior : DevExpress.XtraEditors.XtraUserControl
	{
        #region ' Declarations '

		/// <summary>
		/// Reference for Form_Main
		/// </summary>
		private FormMain main = null;
        /// <summary>
        /// The table last returned by main.EmployeesSuperior_GetEmployees. It is rebound to
        /// gridControl1 after every query, so it holds only the latest result.
        /// </summary>
        private DataTable _dtSuperior = null;
		/// <summary>
		/// Flat list in which each department node appends three strings in sequence, so the i-th
		/// department starts at entry i*3. This differs from the nested lists used by
		/// EmployeesSchedules.
		/// </summary>
		private readonly ArrayList selectedDepartments = new ArrayList();
		/// <summary>
		/// Holds element 1 of each employee node's Tag.
		/// </summary>
		private readonly ArrayList selectedEmployees = new ArrayList();
        /// <summary>
        /// The ids of the employees below the node clicked (comma separated); LoadTheDepartment sets
        /// it to null, so Search lists all the user's employees.
        /// </summary>
        private string idsEmployeesQuery = "";
        private bool isAction = false;
        /// <summary>
        /// Owns imageCollection1 and dxErrorProvider1, which are both created with this container,
        /// so Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        /// <summary>
        /// Its five visible columns bind the result columns number, name, department,
        /// numberSuperior and nameSuperior, so any table shown here needs those column names.
        /// </summary>
        private GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Its HasErrors blocks both the tree-click query and Search. While it holds errors, clicks
        /// and searches leave the grid as it was.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// Empty until setFormMainReference fills it. Each node's Tag is an ArrayList that
        /// GetChildren and the state-image handler index into.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        private DevExpress.XtraEditors.SimpleButton buttonExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private GridColumn gridColumnSupNumber;
        private GridColumn gridColumnSupName;
        /// <summary>
        /// No change handler is wired to this box, so a new value takes effect only at the next
        /// click or search, when Checked is passed to the query.
        /// </summary>
        private CheckEdit checkEditShowEmployeesWithoutSuperior;
        private LayoutControlItem layoutControlItem4;
		#endregion ' Declarations '

		#region ' Public Methods '

		#region ' Contructor '

		public EmployeesSuperior()
		{
			// Creates every control that InitializeLanguageResource writes captions onto, so it
			// must run first. The tree stays empty here until setFormMainReference is called.
			InitializeComponent();
			InitializeLanguageResource();
		}

		#endregion ' Contructor '

        public void InitializeLanguageResource()
        {
            layoutControlGroup1.Text = Traducao.Departamento;
            // Strips the " :" label suffix from the resource text so the column header shows the
            // bare caption. Departamento is used as is.
            gridColumnSupNumber.Caption = Traducao.ChapaSuperior.Replace(" :", "");
            gridColumnEmpNumber.Caption = Traducao.Chapa.Replace(" :", "");
            gridColumnEmpName.Caption = Traducao.NomeFuncionario.Replace(" :", "");
            simpleButtonSearch.Text = Traducao.Pesquisar;
            buttonExport.Text = Traducao.BotaoExportar;
            gridColumnSupName.Caption = Traducao.NomeSuperior.Replace(" :", "");
            gridColumnEmpDep.Caption = Traducao.Departamento;
            checkEditShowEmployeesWithoutSuperior.Text = Traducao.MostrarFuncionariosSemSuperior;
            simpleButtonExit.Text = Traducao.Fechar;
        }

        /// <summary>
        /// Method to set FormMain reference.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            // Tree nodes and their Tags come from this call, and GetChildren and the state-image
            // handler depend on them.
            FormUtils.fillTreeListDepartments(fm, treeList1);
        }

        #endregion ' Public Methods '

        #region ' Internal Methods '

        /// <summary>
        /// Renders layoutControl1 as an image in a modal, fixed-size window. main and a focused
        /// node in main.treeViewMenu are both read without checks, so they must be set.
        /// </summary>
        public void PrintGrid()
        {
            XtraForm form = new XtraForm();
            ControlImage image = new ControlImage();

            image.ImageControl = this.layoutControl1;
            // The export format from the main form's print settings also picks the window size
            // below.
            image.ImageFormat = main.PrintReportSettings.ExportFormat;

            form.BackColor = Color.DarkGray;
            form.Text = main.treeViewMenu.SelectedNode.Text;
            // Bmp gets a 470x275 window, and every other export format gets 500x320.
            if (image.ImageFormat == ImageFormat.Bmp)
            {
                form.Size = new Size(470, 275);
            }
            else
            {
                form.Size = new Size(500, 320);
            }
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.MaximizeBox = false;
            form.MinimizeBox = false;

            image.Dock = DockStyle.Fill;
            form.Controls.Add(image);
            // Blocks until the user closes the window. A form shown with ShowDialog is not
            // disposed on close, so it is disposed on the next line.
            form.ShowDialog();
            form.Dispose();
        }

        #endregion ' Internal Methods '

        #region ' Treeview '

        /// <summary>
        /// This method clears the selected departments and employees
        /// before a new search.
        /// </summary>
        private void LoadTheDepartment()
        {
            // GetChildren only appends, so the lists are emptied here to keep a new search from
            // including the previous one.
            this.selectedDepartments.Clear();
            this.selectedEmployees.Clear();
            this.idsEmployeesQuery = null;
        }

        /// <summary>
        /// This method get all children from de node.
        /// </summary>
        /// <param name="node">Node to find the children.</param>
        private void GetChildren(TreeListNode node)
        {
            // A node with a null Tag is skipped together with its whole subtree.
            if (node.Tag != null)
            {
                ArrayList arrayList = (ArrayList)node.Tag;

                // Element 0 of Tag must parse as an int and is compared with
                // FormMain.Employee.Type. Any other type adds elements 0, 1 and 2 to
                // selectedDepartments, while an employee node adds only element 1 to
                // selectedEmployees.
                if ((node.Tag != null)
                    && (int.Parse(((ArrayList)node.Tag)[0].ToString()) != FormMain.Employee.Type))
                {
                    // Example: clicking a department node with employee children 7 and 12 leaves
                    // selectedDepartments with that department's three Tag strings and
                    // selectedEmployees with "7" and "12".
                    this.selectedDepartments.Add(((ArrayList)node.Tag)[0].ToString());
                    this.selectedDepartments.Add(((ArrayList)node.Tag)[1].ToString());
                    this.selectedDepartments.Add(((ArrayList)node.Tag)[2].ToString());
                }
                else if (int.Parse(((ArrayList)node.Tag)[0].ToString()) == FormMain.Employee.Type)
                {
                    this.selectedEmployees.Add(((ArrayList)node.Tag)[1].ToString());
                }

                // Children are visited for every node with a Tag, so a department and everything
                // below it are collected.
                if (node.HasChildren)
                {
                    // The recursion goes one level per tree level, so every descendant with a Tag
                    // is collected, however deep it sits.
                    foreach (TreeListNode item in node.Nodes)
                    {
                        this.GetChildren(item);
                    }
                }
            }
        }

        /// <summary>
        /// The tree raises this for nodes whose state image it needs. Each such node must carry an
        /// ArrayList Tag whose element 0 parses as an int, or the cast or int.Parse throws.
        /// </summary>
        private void treeListDepartment_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Element 0 of Tag is the type code. Checked nodes use indices 0 to 3 and unchecked
            // ones 4 to 6. Unchecked types 0 and 2 share index 5, and codes outside 0 to 3 keep
            // the default image.
            if (e.Node.Checked)
            {
                switch (int.Parse(((ArrayList)e.Node.Tag)[0].ToString()))
                {
                    case 0: e.NodeImageIndex = 1; break;
                    case 1: e.NodeImageIndex = 3; break;
                    case 2: e.NodeImageIndex = 0; break;
                    case 3: e.NodeImageIndex = 2; break;
                    default: break;
                }
            }
            else
            {
                switch (int.Parse(((ArrayList)e.Node.Tag)[0].ToString()))
                {
                    case 0: e.NodeImageIndex = 5; break;
                    case 1: e.NodeImageIndex = 4; break;
                    case 2: e.NodeImageIndex = 5; break;
                    case 3: e.NodeImageIndex = 6; break;
                    default: break;
                }
            }
        }

        private void treeListDepartment_KeyDown(object sender, KeyEventArgs e)
        {
            // The Enter path goes through Search, which clears the selection, so the focused node
            // has no effect on what is listed.
            switch (e.KeyCode)
            {
                // Enter runs the same search as the Search button.
                case Keys.Enter: Search(); break;
                default: break;
            }
        }
        #endregion

        private void treeListDepartment_MouseClick(object sender, MouseEventArgs e)
        {
            // The department (or employee) clicked is the one whose employees are listed, as
            // EmployeesSchedules lists the employees of the department clicked.
            if (treeList1.FocusedNode == null || dxErrorProvider1.HasErrors)
                return;
            // Clears the lists and sets idsEmployeesQuery to null before GetChildren appends. The
            // null is replaced two lines below.
            LoadTheDepartment();
            GetChildren(treeList1.FocusedNode);
            // Example: collected ids "7" and "12" give "7,12". A node with no employee nodes
            // beneath it gives an empty string, which differs from the null that Search sends.
            this.idsEmployeesQuery = string.Join(",", this.selectedEmployees.ToArray());
            // selectedDepartments goes in as the flat list of triples, so the department at
            // position i starts at entry i*3.
            _dtSuperior = this.main.EmployeesSuperior_GetEmployees(this.idsEmployeesQuery, this.selectedDepartments, checkEditShowEmployeesWithoutSuperior.Checked);
            gridControl1.DataSource = _dtSuperior;
        }

		#region ' Buttons '

        #region ' Button Search '

        private void simpleButtonSearch_Click(object sender, EventArgs e)
		{
            Search();
		}

        private void Search()
        {
            // While the error provider holds errors nothing is queried, and the grid keeps its
            // previous data.
            if (!dxErrorProvider1.HasErrors)
            {
                // Leaves idsEmployeesQuery null and both lists empty, so this query ignores the
                // tree and passes only the checkbox state.
                LoadTheDepartment();

                _dtSuperior = this.main.EmployeesSuperior_GetEmployees(this.idsEmployeesQuery, this.selectedDepartments, checkEditShowEmployeesWithoutSuperior.Checked);

                // The grid is rebound to the new table on every search, replacing the earlier
                // rows.
                gridControl1.DataSource = _dtSuperior;
            }
        }
        #endregion

        #region ' Button Exit '

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
			// main is read without a check, so setFormMainReference must have run before the user
			// closes the screen.
			this.main.removeXtraUserControl(this);
        }

        #endregion

        #region ' Button Export '

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Passed by ref, so Export.Xls is able to reassign the gridControl1 field itself.
            Export.Xls(ref this.gridControl1);
        }

        #endregion

        #endregion ' Buttons '

        #region ' Form '

        protected override void Dispose(bool disposing)
		{
            // components is null only if InitializeComponent never ran. In that case only the base
            // class is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
			base.Dispose(disposing);
        }

        /// <summary>
        /// Places the department dropdown, checkbox, Search, grid, Export and Exit buttons in
        /// layoutControl1. It hosts treeList1 inside popupContainerControl1 as the dropdown of
        /// popupContainerEdit1 and wires the tree's state-image, key and click events and the three
        /// buttons' clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonExport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnSupNumber = new GridColumn();
            this.gridColumnSupName = new GridColumn();
            this.checkEditShowEmployeesWithoutSuperior = new CheckEdit();
            this.layoutControlItem4 = new LayoutControlItem();
            this.groupControl1.SuspendLayout();
            this.layoutControl1.SuspendLayout();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.checkEditShowEmployeesWithoutSuperior);
            this.layoutControl1.Controls.Add(this.simpleButtonSearch);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.buttonExport);
            this.layoutControl1.Controls.Add(this.simpleButtonExit);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem8,
                this.layoutControlItem4,
                this.layoutControlItem6,
                this.layoutControlItem1,
                this.emptySpaceItem1,
                this.layoutControlItem3,
                this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            // 
            // layout items
            // 
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem4.Control = this.checkEditShowEmployeesWithoutSuperior;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem3.Control = this.buttonExport;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonExit;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemTimeEdit1,
                this.repositoryItemTimeEdit2,
                this.repositoryItemDateEdit1,
                this.repositoryItemImageComboBox1});
            this.gridControl1.ViewCollection.Add(this.gridView1);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
                this.gridColumnEmpNumber,
                this.gridColumnEmpName,
                this.gridColumnEmpDep,
                this.gridColumnSupNumber,
                this.gridColumnSupName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridColumnEmpNumber.Name = "gridColumnEmpNumber";
            this.gridColumnEmpNumber.FieldName = "number";
            this.gridColumnEmpNumber.Visible = true;
            this.gridColumnEmpNumber.VisibleIndex = 0;
            this.gridColumnEmpName.Name = "gridColumnEmpName";
            this.gridColumnEmpName.FieldName = "name";
            this.gridColumnEmpName.Visible = true;
            this.gridColumnEmpName.VisibleIndex = 1;
            this.gridColumnEmpDep.Name = "gridColumnEmpDep";
            this.gridColumnEmpDep.FieldName = "department";
            this.gridColumnEmpDep.Visible = true;
            this.gridColumnEmpDep.VisibleIndex = 2;
            this.gridColumnSupNumber.Name = "gridColumnSupNumber";
            this.gridColumnSupNumber.FieldName = "numberSuperior";
            this.gridColumnSupNumber.Visible = true;
            this.gridColumnSupNumber.VisibleIndex = 3;
            this.gridColumnSupName.Name = "gridColumnSupName";
            this.gridColumnSupName.FieldName = "nameSuperior";
            this.gridColumnSupName.Visible = true;
            this.gridColumnSupName.VisibleIndex = 4;
            // 
            // repository items
            // 
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit2";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.treeListColumnId,
                this.treeListColumnType,
                this.treeListColumnName,
                this.treeListColumnNumber});
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new GetStateImageEventHandler(this.treeListDepartment_GetStateImage);
            this.treeList1.KeyDown += new KeyEventHandler(this.treeListDepartment_KeyDown);
            this.treeList1.MouseClick += new MouseEventHandler(this.treeListDepartment_MouseClick);
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            // 
            // buttons
            // 
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Click += new EventHandler(this.simpleButtonExit_Click);
            // 
            // checkEditShowEmployeesWithoutSuperior
            // 
            this.checkEditShowEmployeesWithoutSuperior.Name = "checkEditShowEmployeesWithoutSuperior";
            // 
            // EmployeesSuperior
            // 
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "EmployeesSuperior";
            this.popupContainerControl1.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion ' Form '
    }
}
