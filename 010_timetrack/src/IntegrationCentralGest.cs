using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using time.track.framework;
using DevExpress.XtraSplashScreen;
using time.track.logic;
using DevExpress.Skins;

namespace time.track
{
    [ToolboxItem(false)]
    public class IntegrationCentralGest : XtraUserControl
    {
        private ArrayList selectedDepartments;

        private ArrayList selectedEmployees;

        private DataTable result;

        private readonly LogicImportExport logicImportExport;

        private readonly FormMain main;

        private IContainer components = null;

        private LayoutControl layoutControl1;

        private LayoutControlGroup layoutControlGroup1;

        private SimpleButton simpleButtonExport;

        private GridControl gridControl1;

        private GridView gridView1;

        private LayoutControlItem layoutControlItem1;

        private EmptySpaceItem emptySpaceItem1;

        private LayoutControlItem layoutControlItem2;

        private SimpleButton simpleButtonRefresh;

        private DateEdit dateEditStop;

        private DateEdit dateEditStart;

        private PopupContainerEdit popupContainerEdit1;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlItem layoutControlItem6;

        private LayoutControlItem layoutControlItem7;

        private LayoutControlItem layoutControlItem8;

        private PopupContainerControl popupContainerControl1;

        private TreeList treeList1;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;

        private DevExpress.Utils.ImageCollection imageCollection1;

        private GridColumn gridColumnNumber;

        private GridColumn gridColumnName;

        private GridColumn gridColumntype;

        private GridColumn gridColumnCode;

        private GridColumn gridColumnDate;

        private RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private RepositoryItemCheckEdit repositoryItemCheckEdit2;

        private RepositoryItemCheckEdit repositoryItemCheckEdit3;

        private TextEdit textEditFilePath;

        private LayoutControlItem layoutControlItem9;

        private SimpleButton simpleButtonChooseLocation;

        private LayoutControlItem layoutControlItem10;

        private FolderBrowserDialog folderBrowserDialog1;

        private GridColumn gridColumnquantity;

        private GridColumn gridColumnCompany;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
