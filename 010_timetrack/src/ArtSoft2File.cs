using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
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
    public class ArtSoft2File : XtraUserControl
    {
        private ArrayList _selectedDepartments;
        private ArrayList _selectedEmployees;
        private readonly DataTable _finalresult;
        private bool _isAction;

        private readonly FormMain main;

        private IContainer components = null;

        private GroupControl groupControlMain;

        private LayoutControl layoutControlMain;

        private LayoutControlGroup layoutControlGroup1;

        private LayoutControlGroup layoutControlGroup2;

        private LayoutControlItem layoutControlItem1;

        private SimpleButton simpleButton1;

        private LayoutControlItem layoutControlItem4;

        private TextEdit textEditFilePath;

        private LayoutControlItem layoutControlItem5;

        private SimpleButton simpleButtonGetFileMonthSchedules;

        private LayoutControlItem layoutControlItem3;

        private SimpleButton simpleButtonCreateFile;

        private LayoutControlItem layoutControlItem6;

        private GridControl gridControl1;

        private GridView gridView1;

        private LayoutControlItem layoutControlItem7;

        private PopupContainerEdit popupContainerEdit2;

        private PopupContainerControl popupContainerControl1;

        private LayoutControlItem layoutControlItem8;

        private TreeList treeList1;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;

        private DevExpress.Utils.ImageCollection imageCollection1;

        private DateEdit dateEditStart;

        private LayoutControlItem layoutControlItem2;

        private DateEdit dateEditStop;

        private LayoutControlItem layoutControlItem9;

        private FolderBrowserDialog folderBrowserDialog1;

        private EmptySpaceItem emptySpaceItem2;

        private DevExpress.XtraEditors.RadioGroup radioGroup1;

        private LayoutControlItem layoutControlItem10;

        private RepositoryItemSpinEdit repositoryItemSpinEditDuration;

        private RepositoryItemTextEdit repositoryItemTextEdit1;

        private LayoutControlGroup layoutControlGroup3;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrEmpr;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDataEf;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDataVal;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEvento;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHrMinIn;

        private EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTipoUnid;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrUni;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValor;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCategDesc;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventID;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHrMinFim;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrUniDec;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventDesc;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNrUnidFmt;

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
