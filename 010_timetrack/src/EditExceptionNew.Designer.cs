using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

#pragma warning disable RCS1090

namespace time.track
{
    public partial class EditExceptionNew
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private GroupControl groupControl1;
        private ImageCollection imageCollection1;
        private ImageCollection imageCollection3;
        private LayoutControl layoutControl1;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private DateEdit dateEditEndDate;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPageMoviments;
        private LayoutControl layoutControl2;
        private GridControl gridControlMoviments;
        private GridView gridViewMoviments;
        private GridColumn gridColumnIdMoviments;
        private GridColumn gridColumnMovimentDate;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumnMovimentTime;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private GridColumn gridColumnMovimentType;
        private RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private GridColumn gridColumnDevice;
        private GridColumn gridColumn1;
        private RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private CheckEdit checkEditRemoveBreakHour;
        private SimpleButton simpleButtonAddMoviment;
        private SimpleButton simpleButtonDelMoviment;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem17;
        private XtraTabPage xtraTabPageData;
        private LayoutControl layoutControl3;
        private TextEdit textEditEmployeeNumber;
        private LookUpEdit lookUpEditDepartment;
        private TimeEdit timeEditWorkHours;
        private TimeEdit timeEditExtraHours;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem8;
        private XtraTabPage xtraTabPageExceptionAndMoviments;
        private LayoutControl layoutControl4;
        private GroupControl groupControl3;
        private LayoutControl layoutControl6;
        private GridControl gridControlSuggestedMovs;
        private GridView gridViewSuggestedMovs;
        private GridColumn gridColumnMovSugId;
        private GridColumn gridColumnMovSugHour;
        private RepositoryItemTimeEdit repositoryItemTimeEdit3;
        private GridColumn gridColumnMovSugType;
        private GridColumn gridColumnMovSugTypeId;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem16;
        private GroupControl groupControl2;
        private LayoutControl layoutControl5;
        private GridControl gridControlExceptions;
        private GridView gridViewExceptions;
        private GridColumn gridColumnIdDException;
        private GridColumn gridColumnExceptionTime;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridColumn gridColumnAssociatedMoviment;
        private GridColumn gridColumnExceptionType;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumnPriority;
        private RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private GridColumn gridColumnComments;
        private GridColumn gridColumnIgnored;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem18;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonSave;
        private DateEdit dateEditBeginDate;
        private LayoutControlGroup layoutControlGroup1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem19;
        private GridView gridView1;
        private GridView gridView2;
        private GridView gridView3;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnEmployeeName;
        private GridColumn gridColumnIdEmployeeMov;
        private GridColumn gridColumnIdEmployees;
        private GridColumn gridColumnManual;
        private GridColumn gridColumnTimeMoviment;
        private GridColumn gridColumnAccessMoviment;
        private CheckEdit checkEditAccessMoviments;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem2;
        private GridColumn gridColumnIgnoreToBreakTime;
    }
}
