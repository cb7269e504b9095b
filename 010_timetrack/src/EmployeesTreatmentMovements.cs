using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    /// <summary>
    /// Hidden from the designer toolbox because it needs an employee and a period in its
    /// constructor.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesTreatmentMovements : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until setFormMainReference supplies the host form.
        /// </summary>
        private FormMain main;

        private System.Data.DataTable moviments;
        /// <summary>
        /// Created once and never reassigned. Only its contents change.
        /// </summary>
        private readonly System.Collections.ArrayList removedMovs = new System.Collections.ArrayList();

        /// <summary>
        /// These lists are readonly references created once, so they are never null. Only their
        /// contents change.
        /// </summary>
        private readonly System.Collections.ArrayList selectedDepartmentsName = new System.Collections.ArrayList();
        private readonly System.Collections.ArrayList selectedEmployeesName = new System.Collections.ArrayList();
        private readonly System.Collections.ArrayList selectedEmployeesID = new System.Collections.ArrayList();
        /// <summary>
        /// Defaults to false until something sets it.
        /// </summary>
        private bool first;

        /// <summary>
        /// Set only in the constructor, so the employee and the period cannot change after
        /// construction.
        /// </summary>
        private readonly string idEmployees;
        private readonly DateTime startWork, stopWork;

        #region Construtor
        /// <summary>
        /// InitializeComponent must run before the right-to-left conversion and the language setup,
        /// because both act on the controls it creates.
        /// </summary>
        public EmployeesTreatmentMovements(string idEmployee, DateTime start, DateTime end)
        {
            InitializeComponent();
            RightToLeftConverter.ConvertRightToLeft(this);
            //Language
            InitializeLanguageResource();
            idEmployees = idEmployee;
            startWork = start;
            stopWork = end;
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }
        #endregion

        #region Methods

        private void LoadData() { }

        public void InitializeLanguageResource() { }
        //Recursive add employees into the treelist
        private void AddEmployeesRecursive(TreeListNode node, string parentId) { }


        private void LoadEmployees() { }

        //Update gui data
        private void UpdateGuiData(string idEmployee, DateTime start, DateTime end) { }

        private void OnControlLoad(object sender, EventArgs e) { }

        /// <summary>
        /// Returns null, so a caller that uses the result must handle a null table.
        /// </summary>
        private System.Data.DataTable FilterMovements(System.Data.DataTable table) { return null; }

        private void AddMovementClick(object sender, EventArgs e) { }

        private void DeleteMovementClick(object sender, EventArgs e) { }

        private void AccessMovementsCheckedChanged(object sender, EventArgs e) { }

        private void SaveClick(object sender, EventArgs e) { }

        private void CancelClick(object sender, EventArgs e) { }
        #endregion

        #region Component Designer generated code 

        protected override void Dispose(bool disposing) { }

        private void InitializeComponent() { }

        private System.ComponentModel.IContainer components;


        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMoviments;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraGrid.GridControl gridControlMoviments;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMoviments;
        private GridColumn gridColumnIdMoviments;
        private GridColumn gridColumnMovimentDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumnMovimentTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private GridColumn gridColumnMovimentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private GridColumn gridColumnDevice;
        private GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddMoviment;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelMoviment;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        #region InitializeComponent
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnEmployeeName;
        private GridColumn gridColumnIdEmployees;
        private GridColumn gridColumnManual;
        private GridColumn gridColumnTimeMoviment;
        private GridColumn gridColumnAccessMoviment;
        private DevExpress.XtraEditors.CheckEdit checkEditAccessMoviments;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private GridColumn gridColumnIgnoreToBreakTime;

        #endregion
        #endregion

    }
}
