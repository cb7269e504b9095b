using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using time.track.logic;

namespace time.track.Construction
{
    /// <summary>
    /// Kept out of the designer toolbox. Hosting the control from code is unaffected.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowAlerts : XtraUserControl
    {
        private FormMain main;
        private DataTable DtAllAlerts;
        /// <summary>
        /// Disposing this container also disposes every component added to it. Other components
        /// need their own disposal.
        /// </summary>
        private IContainer components;
        private GroupControl groupControlSearch;
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonCancel;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private GridControl gridControlAlerts;
        private GridView gridViewAlerts;
        private GridColumn gridColumnidAlerts;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn gridColumnName;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private LayoutControlItem layoutControlItem5;
        private GridColumn gridColumnActive;
        private SimpleButton simpleButtonNew;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton simpleButtonEdit;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton simpleButtonDelete;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem3;
    }
}
