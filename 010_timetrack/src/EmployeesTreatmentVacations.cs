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
        private System.Data.DataTable dtVacations;

        private readonly string idEmployees;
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

            idEmployees = idEmployee;
            this.number = number;
            startWork = start;
            stopWork = end;
        }

        private void LoadData() { }

        public void InitializeLanguageResource() { }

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

        private void OnControlLoad(object sender, EventArgs e) { }

        private void LoadVacations() { }

        private void AddClick(object sender, EventArgs e) { }

        private void ChangeClick(object sender, EventArgs e) { }

        private void DeleteClick(object sender, EventArgs e) { }

        private void UpdateVacations(DateTime startDate, DateTime endDate) { }

        private void CancelClick(object sender, EventArgs e) { }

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

        protected override void Dispose(bool disposing) { }

        private void InitializeComponent() { }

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
