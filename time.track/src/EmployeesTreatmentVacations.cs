/*
 * A user control that shows one employee's vacations over a period in a read-only grid, with an
 * add, a remove and a close action. The host builds it with the employee, period and a number,
 * then must call setFormMainReference before the Load event, because LoadVacations reads
 * main.database. Adding opens the OutsPopUpData vacation dialog with this control as caller.
 * Removing deletes the selected rows after a confirmation, recalculates the period, refreshes the
 * host's search and reloads the grid.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace time.track
{
    /// <summary>
    /// Kept out of the toolbox because it is built in code with an employee, a period and a number.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesTreatmentVacations : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until the host calls setFormMainReference.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Replaced by each LoadVacations and bound straight to the grid, so the grid always shows
        /// what the database returned.
        /// </summary>
        private System.Data.DataTable dtVacations;

        private readonly string idEmployees;
        /// <summary>
        /// Used both for the vacation query and for the recalculation after a removal.
        /// </summary>
        private readonly DateTime startWork, stopWork;
        /// <summary>
        /// Stored as given in the constructor and read-only after that.
        /// </summary>
        private readonly int number;

        #region Construtor
        /// <summary>
        /// Controls are created first, then converted to right-to-left and labelled. The arguments
        /// are stored only after that.
        /// </summary>
        public EmployeesTreatmentVacations(string idEmployee, DateTime start, DateTime end, int number)
        {
            InitializeComponent();
            RightToLeftConverter.ConvertRightToLeft(this);
            //Language
            InitializeLanguageResource();

            // Nothing is loaded here; data is read only from the Load event onward.
            idEmployees = idEmployee;
            this.number = number;
            startWork = start;
            stopWork = end;
        }

        /// <summary>
        /// Internal, so code in the same assembly can reload the grid as well as the Load event.
        /// </summary>
        internal void LoadData()
        {
            LoadVacations();
        }

        public void InitializeLanguageResource()
        {
            // Uses the static FormMain.resources, so it works before main is set.
            this.groupControl1.Text = FormMain.resources.GetString("VacationData.Text");
            this.simpleButtonAdd.Text = FormMain.resources.GetString("SimpleButtonAdd");
            this.simpleButtonChange.Text = FormMain.resources.GetString("SimpleButtonChange");
            this.simpleButtonDel.Text = FormMain.resources.GetString("SimpleButtonRemove");
            this.simpleButtonCancel.Text = FormMain.resources.GetString("sbClose");
            this.gridColumnStartDate.Caption = FormMain.resources.GetString("gridColumnDate");
            this.gridColumnEndDate.Caption = FormMain.resources.GetString("gridColumnLeaveWorkDate");
        }

        /// <summary>
        /// main is used by LoadVacations, AddClick, DeleteClick and CancelClick.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Public so that other code can add a vacation through a TreeList. The insert flag is
        /// passed through to AddVacationRecursive.
        /// </summary>
        public void AddVacation(TreeList tree, string idVacation, string idEmp, string empNumber, DateTime startDate, DateTime endDate, string comm, bool insert, string idTypeVac) { }

        //Recursive add employees into the treelist
        private void AddVacationRecursive(TreeListNode node, string idEmployee, DateTime startDate, DateTime endDate, string comments, bool insert, string idTypeVacation) { }

        private void OnControlLoad(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The employee's vacations in the period.
        /// </summary>
        private void LoadVacations()
        {
            // Queries by this control's employee and period only.
            dtVacations = main.database.getEmployeeVacationsByPeriod(idEmployees, startWork, stopWork);
            gridControlVacations.DataSource = dtVacations;
        }

        /// <summary>
        /// The vacation dialog, to add a vacation to the employees it chooses.
        /// </summary>
        private void AddClick(object sender, EventArgs e)
        {
            // The dialog gets main and, through setCallerForm, this control as caller with a null
            // second argument. AddClick does not reload the grid itself.
            OutsPopUpData popUp = new OutsPopUpData(OutsPopUpData.OperationType.ADD_VACATION, main);
            popUp.setCallerForm(this, null);
            popUp.StartFormAction(OutsPopUpData.OperationType.ADD_VACATION);
        }

        private void ChangeClick(object sender, EventArgs e) { }

        /// <summary>
        /// Removes the vacations selected once the user confirms; the period is calculated again
        /// and the treatment's search refreshed.
        /// </summary>
        private void DeleteClick(object sender, EventArgs e)
        {
            // With no selection an error message is shown and nothing else happens, not even the
            // confirmation.
            if (gridView1.SelectedRowsCount == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(FormMain.resources.GetString("msgErrorRemove"), FormMain.resources.GetString("msgAvis"), MessageBoxButtons.OK, main.ErrorIcon);
                return;
            }
            // Any answer but Yes leaves every vacation in place.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(FormMain.resources.GetString("msgConfirmRemove"), FormMain.resources.GetString("msgConfirmRemove"), MessageBoxButtons.YesNo, main.QuestionIcon) != DialogResult.Yes) return;
            foreach (int handle in gridView1.GetSelectedRows())
            {
                System.Data.DataRow row = gridView1.GetDataRow(handle);
                // Each row is deleted by its own idEmployees and idVacations columns, not by this
                // control's employee.
                main.database.delEmployeeVacations(row["idEmployees"].ToString(), row["idVacations"].ToString());
            }
            // One recalculation after all deletions, for this control's employee over the period's
            // dates.
            main.logicLayer.Core.RecalcData(null, idEmployees, startWork.Date, stopWork.Date, false, true, null);
            main.LoadSearch();
            // Reloads the grid so the removed vacations disappear.
            LoadVacations();
        }

        private void UpdateVacations(DateTime startDate, DateTime endDate) { }

        private void CancelClick(object sender, EventArgs e)
        {
            // Closes the control through the host.
            main.removeXtraUserControl(this);
        }

        /// <summary>
        /// Returns null, so callers must check for null before they read rows.
        /// </summary>
        public System.Data.DataTable GetVacationType(string idVacations)
        {
            return null;
        }


        private void VacationsRowClick(object sender, EventArgs e) { }


        private void VacationsDoubleClick(object sender, EventArgs e) { }

        #endregion

        #region Component Designer generated code 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Eight grid columns come from parallel arrays, so columns, names and fields must keep the
        /// same order; the two id columns are bound but hidden. The grid allows multi-selection but
        /// no editing. The change button is hidden, and its layout item, layoutControlItem5 at
        /// index 2 paired with placed[2], is set to Never so it takes no space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControlVacations = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonChange = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            GridColumn[] columns =
            {
                this.gridColumnID = new GridColumn(), this.gridColumnStartDate = new GridColumn(), this.gridColumnEndDate = new GridColumn(), this.gridColumnNumberDays = new GridColumn(),
                this.gridColumnFuncNumber = new GridColumn(), this.gridColumnFuncName = new GridColumn(), this.gridColumnFuncId = new GridColumn(), this.gridColumnComments = new GridColumn()
            };
            string[] names = { "gridColumnID", "gridColumnStartDate", "gridColumnEndDate", "gridColumnNumberDays", "gridColumnFuncNumber", "gridColumnFuncName", "gridColumnFuncId", "gridColumnComments" };
            string[] fields = { "idVacations", "startDate", "endDate", "numberDays", "number", "emplName", "idEmployees", "comments" };
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            // The vacations: the ids stay hidden.
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Name = names[i];
                columns[i].FieldName = fields[i];
                columns[i].Visible = columns[i] != this.gridColumnID && columns[i] != this.gridColumnFuncId;
                columns[i].VisibleIndex = columns[i].Visible ? i : -1;
            }
            this.gridView1.Columns.AddRange(columns);
            this.gridControlVacations.MainView = this.gridView1;
            this.gridControlVacations.Name = "gridControlVacations";
            this.gridView1.GridControl = this.gridControlVacations;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsBehavior.Editable = false;

            // Adding a vacation is the vacation dialog's (OutsPopUpData); changing one stays
            // hidden.
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Click += new EventHandler(this.AddClick);
            this.simpleButtonChange.Name = "simpleButtonChange";
            this.simpleButtonChange.Visible = false;
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonDel.Click += new EventHandler(this.DeleteClick);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new EventHandler(this.CancelClick);

            this.layoutControl1.Controls.AddRange(new Control[] { this.gridControlVacations, this.simpleButtonAdd, this.simpleButtonChange, this.simpleButtonDel, this.simpleButtonCancel });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            DevExpress.XtraLayout.LayoutControlItem[] items = { this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem() };
            Control[] placed = { this.gridControlVacations, this.simpleButtonAdd, this.simpleButtonChange, this.simpleButtonDel, this.simpleButtonCancel };
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Control = placed[i];
                items[i].Name = "layoutControlItemVacations" + i;
                items[i].TextVisible = false;
            }
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(items);
            this.layoutControlGroup1.Items.Add(this.emptySpaceItem3);

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "EmployeesTreatmentVacations";
            this.Size = new System.Drawing.Size(700, 400);
            this.Load += new EventHandler(this.OnControlLoad);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControlVacations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChange;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private GridColumn gridColumnID;
        private GridColumn gridColumnStartDate;
        private GridColumn gridColumnEndDate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        #region InitializeComponent
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private GridColumn gridColumnFuncNumber;
        private GridColumn gridColumnFuncName;
        private GridColumn gridColumnFuncId;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private GridColumn gridColumnComments;
        private GridColumn gridColumnNumberDays;


        #endregion
        #endregion

    }
}
