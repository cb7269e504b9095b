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
    /// Hidden from the designer toolbox. The class can still be created and hosted from code like
    /// any other control.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowAlarm : XtraUserControl
    {
        private FormMain main;
        private DataTable DtAlarms;
        /// <summary>
        /// Components added to this container are disposed together with it. Anything not added
        /// must be disposed on its own.
        /// </summary>
        private IContainer components;
        private GroupControl groupControlSearch;
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonCancel;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private GridControl gridControlSearchAlarms;
        private GridView gridViewAlarms;
        private GridColumn gridColumnidAlarm;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn gridColumnName;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private GridColumn gridColumnDate;
        private GridColumn gridColumnEnable;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private LayoutControlItem layoutControlItem5;
        private GridColumn gridColumnTime;
        private GridColumn gridColumnRepeat;
        private GridColumn gridColumnDaysToRepeat;
        private GridColumn gridColumnSecondsToPlay;
        private SimpleButton simpleButtonDelete;
        private SimpleButton simpleButtonNew;
        private SimpleButton simpleButtonEdit;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem3;
    }
}
