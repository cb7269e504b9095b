namespace time.track
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Hidden from the designer toolbox, so the control is only created in code and hosted by the
    /// main form.
    /// </summary>
    [ToolboxItem(false)]
    public class VacationsConfiguration : XtraUserControl
    {
        /// <summary>
        /// Reference to the hosting main form.
        /// </summary>
        private FormMain main;
        private IContainer components;
        /// <summary>
        /// The fields below are designer-held controls. Renaming one here also requires renaming it
        /// wherever the designer code and event handlers refer to it.
        /// </summary>
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonClose;
        private GridControl gridControl2;
        private GridView gridView2;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Grid columns are bound to columns of dtVacationsConfiguration by field name. Changing a
        /// column name in the table without updating the column binding leaves that grid column
        /// empty.
        /// </summary>
        private GridColumn gridColumnId;
        private GridColumn gridColumnFirstYear;
        private GridColumn gridColumnLastYear;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private SimpleButton simpleButtonSave;
        private LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Shows validation messages next to the editors.
        /// </summary>
        private DXErrorProvider dxErrorProvider1;
        private LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Backing table for gridControl2. Rows shown in the grid come from this table.
        /// </summary>
        private DataTable dtVacationsConfiguration;
        private TextEdit textEditVacationsDays;
        private LayoutControlItem layoutControlItem4;
        private CheckEdit checkEditVacationsWithoutSchedule;
        private LayoutControlItem layoutControlItem5;
        private CheckEdit checkEditDiscountVacationsIfWork;
        private LayoutControlItem layoutControlItem9;
        private LayoutControl layoutControl9;
        private LayoutControlGroup layoutControlGroup18;
        private LayoutControlItem layoutControlItem3;
        private SpinEdit spinEditStartYear;
        private LayoutControlItem layoutControlItem10;
        private SpinEdit spinEditEndYear;
        private LayoutControlItem layoutControlItem11;
        private SimpleButton simpleButtonRefreshVacationsConfiguration;
        private SimpleButton simpleButtonAddVacationsConfiguration;
        private CheckEdit checkEditTwoDaysForEachMonthOfWork;
        private SpinEdit spinEditDaysToAdd;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private SimpleButton simpleButtonDeleteVacationsConfiguration;
        private LayoutControlItem layoutControlItem8;
        private GridColumn gridColumnNumberDaysToAdd;
        private GridColumn gridColumnTwoDay;
        private ColorEdit colorEditBackColor;
        private LayoutControlItem layoutControlItem6;
        private ColorEdit colorEditTextColor;
        private LayoutControlItem layoutControlItem16;
        /// <summary>
        /// The one-day and two-day per-month options each have their own check editor and their own
        /// grid column, gridColumnOneDay and gridColumnTwoDay.
        /// </summary>
        private CheckEdit checkEditOneDaysForEachMonthOfWork;
        private LayoutControlItem layoutControlItem17;
        private GridColumn gridColumnOneDay;
        private TextEdit textEditVacationsCode;
        private LayoutControlItem layoutControlItem18;
        private CheckEdit checkEditAllowEmployeesChangeBackVacations;
        private LayoutControlItem layoutControlItem19;
        private CheckEdit checkEditDifferentColorsWhenMovements;
        private LayoutControlItem layoutControlItem20;
        private CheckEdit checkEditAlertsWhenMovements;
        private LayoutControlItem layoutControlItem21;
        private ColorEdit colorEditTextColorWhenMovements;
        private ColorEdit colorEditBackColorWhenMovements;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem23;
        private CheckEdit checkEditDontAllowCancelApprovedVacations;
        private LayoutControlItem layoutControlItem24;

    }
}
