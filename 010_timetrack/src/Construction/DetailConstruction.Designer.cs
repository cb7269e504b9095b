namespace time.track.Construction
{
    partial class DetailConstruction
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditConstructionName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructionName;
        private DevExpress.XtraEditors.TextEdit textEditConstructionPlace;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructionPlace;
        private DevExpress.XtraEditors.DateEdit dateEditConstructionEndDate;
        private DevExpress.XtraEditors.DateEdit dateEditConstructionBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstructionBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConstrctionEndDate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEditNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumber;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraTreeList.TreeList treeListCostCenter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditCostCenter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraTreeList.TreeList treeListDeps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepsNumber;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
    }
}
