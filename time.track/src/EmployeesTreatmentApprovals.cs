/*
 * A DevExpress user control that lays out approval screens for one employee and a date range, with
 * tabbed grids for movements, absences, vacations, extra hours and package hours, each grid fed by
 * its own DataTable field. The constructor sets up the child components and their text first, and
 * only then stores the employee id, the reference date and the start and end of the range. The
 * owning FormMain is not a constructor argument and is attached later through
 * setFormMainReference, so callers construct first and then pass the form in.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox, which also fits its only
    /// constructor needing four arguments: the control can only be created in code, never dropped
    /// onto a form.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesTreatmentApprovals : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Not readonly because it is set after construction; it stays null until
        /// setFormMainReference runs, so code reaching main before that call sees null.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Holds the single id string passed in as idEmployee despite the plural name; readonly, so
        /// it is fixed for the life of the control.
        /// </summary>
        private readonly string idEmployees;
        /// <summary>
        /// The constructor takes these as (start, end, date) while the fields are declared as
        /// (date, startWork, stopWork), so arguments map by name, not position: start to startWork,
        /// end to stopWork, date to date.
        /// </summary>
        private readonly DateTime date, startWork, stopWork;

        /// <summary>
        /// One table per tab page; none has an initializer, so each is null until assigned and any
        /// reader must allow for that.
        /// </summary>
        private System.Data.DataTable dtMovements;
        private System.Data.DataTable dtAbsences;
        private System.Data.DataTable dtVacations;
        private System.Data.DataTable dtExtraHours;
        private System.Data.DataTable dtPackageHours;

        /// <summary>
        /// Starts false, so the control begins in the not-all-selected state.
        /// </summary>
        private bool selectAll = false;

        #region Construtor
        /// <summary>
        /// Example: new EmployeesTreatmentApprovals("42", new DateTime(2020, 1, 1), new
        /// DateTime(2020, 1, 31), new DateTime(2020, 1, 15)) gives startWork = Jan 1, stopWork =
        /// Jan 31 and date = Jan 15.
        /// </summary>
        public EmployeesTreatmentApprovals(string idEmployee, DateTime start, DateTime end, DateTime date)
        {
            // Components are set up before the right-to-left conversion and the language text, so
            // both later calls work on a control whose parts already exist.
            InitializeComponent();
            RightToLeftConverter.ConvertRightToLeft(this);
            //Language
            InitializeLanguageResource();
            // The four arguments are stored only after the three setup calls, so anything those
            // calls read from these fields still sees null or DateTime.MinValue.
            idEmployees = idEmployee;
            this.date = date;
            this.startWork = start;
            this.stopWork = end;
        }

        public void InitializeLanguageResource() { }

        /// <summary>
        /// Replaces any reference stored earlier; passing null puts main back to the unset state.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }
        #endregion

        #region Methods

        private void LoadData() { }

        private void AddEmployeesFromNode(TreeListNode node) { }

        /// <summary>
        /// The (object, EventArgs) signature matches the EventHandler delegate, so this and the
        /// other button handlers below can be attached directly to a SimpleButton's Click event.
        /// </summary>
        private void ApproveMovements(object sender, EventArgs e) { }

        private void DeleteMovements(object sender, EventArgs e) { }


        private void ApproveAbsences(object sender, EventArgs e)
        {
        }

        private void DeleteAbsences(object sender, EventArgs e) { }


        private void ApproveVacations(object sender, EventArgs e) { }

        private void DeleteVacations(object sender, EventArgs e) { }


        private void ApprovePackageHours(object sender, EventArgs e) { }

        private void DeletePackageHours(object sender, EventArgs e) { }


        private void SelectAllClick(object sender, EventArgs e) { }

        private void CloseDataClick(object sender, EventArgs e) { }

        private void ExitClick(object sender, EventArgs e) { }


        #endregion

        #region Component Designer generated code 

        /// <summary>
        /// Standard dispose pattern: disposing is true when called through Dispose() and false when
        /// called from a finalizer, where managed members must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing) { }

        private void InitializeComponent() { }

        /// <summary>
        /// Container for components that are not controls, such as image collections and error
        /// providers, so they can be disposed together with the control.
        /// </summary>
        private IContainer components;

        private DevExpress.XtraEditors.GroupControl groupControl1;

        #region InitializeComponent
        /// <summary>
        /// The layout control arranges its child controls through the LayoutControlItem entries
        /// below, and EmptySpaceItem entries take up the leftover space so buttons keep their place
        /// on resize.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// DXErrorProvider shows an error icon beside an editor when an error text is set for it.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.CheckEdit checkEditAdminApproval;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// The tab control holds one page per kind of request; the pages declared further down
        /// complete the set of five.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControlApprovals;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMovements;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteMovements;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApproveMovements;
        /// <summary>
        /// Each GridControl shows its rows through a paired GridView, and the GridColumn fields
        /// after it belong to that view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlMovements;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMovements;
        private GridColumn gridColumnIdEmployee;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnName;
        private GridColumn gridColumnDepartment;
        private GridColumn gridColumnIdMoviment;
        private GridColumn gridColumnDate;
        /// <summary>
        /// Repository items are in-place editors that grid columns use to show and edit cell
        /// values, here for dates, times and image-backed combo boxes.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private GridColumn gridColumnTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit3;
        private GridColumn gridColumnMovimentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private GridColumn gridColumnDescription;
        private GridColumn gridColumnJustification;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit4;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageVacations;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExtraHours;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePackageHours;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// Absences grid, with start and end date columns and a reason column backed by an image
        /// combo box.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlAbsences;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAbsences;
        private GridColumn gridColumnEmpId;
        private GridColumn gridColumnEmpNumber;
        private GridColumn gridColumnEmpName;
        private GridColumn gridColumnEmpDep;
        private GridColumn gridColumnIdAbsences;
        private GridColumn gridColumnStartDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumnEndDate;
        private GridColumn gridColumnReason;
        private GridColumn gridColumnAbsenceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxReasons;
        private GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteAbsences;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApproveAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        #endregion

        /// <summary>
        /// Vacations tab: an approve and a delete button above the grid, laid out by the layout
        /// items that follow.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteVacations;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApproveVacations;
        private DevExpress.XtraGrid.GridControl gridControlVacations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewVacations;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumnId;
        private GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// Extra hours grid, with columns for the extra hours themselves, the approved amount,
        /// compensation, the basis and observations.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlExtraHours;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewExtraHours;
        private GridColumn gridColumnIdEmployees;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumnEmplName;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private GridColumn gridColumnMov1;
        private GridColumn gridColumnMov2;
        private GridColumn gridColumnExtraHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit7;
        private GridColumn gridColumnExtraHoursAprroved;
        private GridColumn gridColumnCompensation;
        private GridColumn gridColumnFundament;
        private GridColumn gridColumnObservations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        /// <summary>
        /// Select-all and close buttons share the same layout control as the extra hours grid, with
        /// emptySpaceItem5 filling the gap between them.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCloseData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        /// <summary>
        /// Package hours grid, with total and total-hours columns and its own approve and delete
        /// buttons below.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlPackageHours;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPackageHours;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        private GridColumn gridColumnTotal;
        private GridColumn gridColumnTotalHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeletePackageHours;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApprovePackageHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        #endregion

    }
}
