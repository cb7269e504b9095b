using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace time.track
{
    /// <summary>
    /// Hidden from the Visual Studio toolbox, so this control is created and hosted from code
    /// rather than dropped onto a form in the designer.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowEmployeeWorkResumeExtraHours : XtraUserControl
    {
        private string idEmployeesList;
        private DataTable result;
        private bool isAction;
        private XRDesignMdiController mdiController;
        private DataTable selectedEmployees;
        /// <summary>
        /// Readonly fixes only the list reference; items can still be added and cleared, so the
        /// same list instance lasts for the control's lifetime.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName;
        /// <summary>
        /// Same rule as the department list: the reference never changes, but the contents do.
        /// </summary>
        private readonly ArrayList selectedEmployeesName;
        private bool selectAll;
        private FormMain main;
        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DateEdit dateEditEnd;
        private SimpleButton simpleButtonRefresh;
        private DateEdit dateEditStart;
        private PopupContainerEdit popupContainerEdit1;
        private SimpleButton simpleButtonSair;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private GridControl gridControl1;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem7;
        private ImageCollection imageCollection1;
        private PopupContainerControl popupContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private GridColumn gridColumn1;
        private GridColumn gridColumnDate;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridColumn gridColumnExtraHours;
        private GridColumn gridColumnEmplName;
        private EmptySpaceItem emptySpaceItem4;
        private GridColumn gridColumnExtraHoursAprroved;
        private SimpleButton simpleButtonSelectAll;
        private SimpleButton simpleButtonCloseData;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private GridColumn gridColumnMov1;
        private GridColumn gridColumnCompensation;
        private GridColumn gridColumnFundament;
        private GridColumn gridColumnMov2;
        private GridColumn gridColumnObservations;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnDepartment;
        private GridColumn gridColumnIdEmployees;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton simpleButtonWorkResumeExtraHoursDetails;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton simpleButtonGenerateReport;
        private LayoutControlItem layoutControlItem8;
        private SimpleButton bt_designerReport;
        private LayoutControlItem layoutControlItem9;
        private GridColumn gridColumnExtraHoursManual;
        private GridColumn gridColumnExtraHoursToDisplay;

        public ShowEmployeeWorkResumeExtraHours()
        {
        }

        public void InitializeLanguageResource()
        {
        }

        /// <summary>
        /// Overrides Control.Refresh, so any caller that asks the control to refresh, including
        /// framework code, reaches this method instead of the base repaint.
        /// </summary>
        public override void Refresh()
        {
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        public void PrintGrid()
        {
        }

        /// <summary>
        /// Standard dispose pattern: disposing is true on an explicit Dispose call and false from a
        /// finalizer, when managed fields must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Report designer command handler bound to one design panel, which is kept readonly for
        /// the handler's lifetime.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            private readonly XRDesignPanel panel;

            public SaveCommandHandler(XRDesignPanel panel)
            {
            }

            public void HandleCommand(ReportCommand command, object[] args)
            {
            }

            /// <summary>
            /// Always returns true, so this handler claims every report command it is offered.
            /// useNextHandler is never assigned here, so whether later handlers also run depends on
            /// the value passed in.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                return true;
            }
        }
    }
}
