/*
 * A report control that lists task management production records for a date range and, optionally,
 * for the task nodes checked in a popup tree. The grid can be exported to an xlsx file, or its
 * focused record can be deleted. The last results can also be opened in a report designer.
 * setFormMainReference must be called first: it binds the host form, sets both dates to now and
 * fills the tree. Closing the popup rebuilds the selected names and the ID string that the search
 * uses. Each search keeps a copy of its result for the designer.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using time.track.framework;
using time.track.utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Collections.Generic;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ReportTaskManagementProduction : DevExpress.XtraEditors.XtraUserControl {
        FormMain main;
        /// <summary>
        /// Table bound to the grid by the last search. Delete removes rows from it, and the grid
        /// configuration is rebuilt from it.
        /// </summary>
        DataTable result;

        /// <summary>
        /// Names of the checked Type 2 leaves, plus their IDs joined with a trailing ", ", for
        /// example "4, 7, ". Search passes the ID string only when at least one name is listed;
        /// otherwise it passes "", which covers all tasks.
        /// </summary>
        readonly ArrayList selectedTaskManagementName = new ArrayList();
        String idTaskManagementList = "";

        private XRDesignMdiController mdiController;

        /// <summary>
        /// Copy of the last search result, which the designer takes as its data. It stays null
        /// until the first search.
        /// </summary>
        DataTable dtTaskManagements;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTaskManagementProduction;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTaskManagement;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTaskManagementUnits;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployees;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskManagementName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskManagementUnitsName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberMinutes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAverage;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIndex;
        private DevExpress.XtraEditors.CheckEdit checkEditRecalcularIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWaste;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPackageHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnObservations;

        #region Start / Stop Functions

        public ReportTaskManagementProduction() {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Events
        #region Control Events
        #endregion


        #endregion
        #region Designer Events
        /// <summary>
        /// Claims only the save commands; other commands pass to the next handler. Any command
        /// routed here opens the save file dialog.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler {
            readonly XRDesignPanel panel;
            public SaveCommandHandler( XRDesignPanel panel ) {
                this.panel = panel;
            }
            public void HandleCommand( ReportCommand command , object[] args ) {
                panel.ShowSaveFileDialog();
            }
            public bool CanHandleCommand( ReportCommand command , ref bool useNextHandler ) {
                // Claims only SaveFile and SaveFileAs. For SaveFile, useNextHandler becomes false
                // and the method returns true. For any other command, useNextHandler is true and
                // it returns false, so the command goes to the next handler.
                useNextHandler = !( command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs );
                return !useNextHandler;
            }
        }


        #endregion
        #region Events Time_Track



        #endregion
        /// <summary>
        /// Binds the host form before the language setup and the tree fill, because both of them
        /// depend on main.
        /// </summary>
        public void setFormMainReference( FormMain fm ) {
            main = fm;
            InitializeLanguageResource();
            FillTaskManagementsTree();
        }
        #region Translate

        /// <summary>
        /// Applies the host form's font to the control and resets both date editors to now.
        /// </summary>
        public void InitializeLanguageResource() {
            FormMain.printControlFont( this );

            dateEditStart.EditValue = DateTime.Now;
            dateEditStop.EditValue = DateTime.Now;
        }
        #endregion


        #region Tasks_Function


        #endregion

        #region TreeView Functions

        #region TreeView Events

        /// <summary>
        /// Parents get image 1 when expanded and 0 when collapsed, and leaves get no state image.
        /// This matches the employee tree in the exception editor.
        /// </summary>
        private void treeList1_GetStateImage( object sender, GetStateImageEventArgs e ) {
            if( e.Node.HasChildren ) {
                e.NodeImageIndex = ( e.Node.Expanded ? 1 : 0 );
            }
            else {
                e.NodeImageIndex = -1;
            }
        }
        private void treeList1_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            switch( e.KeyCode ) {
                case Keys.Space:
                    toggleCheckStatus( treeList1.FocusedNode );
                    break;
            }
        }
        /// <summary>
        /// A click on a state image toggles that node and its subtree. A click on a cell toggles
        /// the node only when its Type is 2, and then closes the popup.
        /// </summary>
        private void treeList1_MouseDown( object sender, System.Windows.Forms.MouseEventArgs evt ) {
            TreeListHitInfo info = treeList1.CalcHitInfo( new System.Drawing.Point( evt.X , evt.Y ) );
            if( info.HitInfoType == HitInfoType.StateImage ) {
                toggleCheckStatus( info.Node );
            } else if( info.HitInfoType == HitInfoType.Cell && info.Node != null && info.Node.GetValue( "Type" ) != null && (Int32)info.Node.GetValue( "Type" ) == 2 ) {
                toggleCheckStatus( info.Node );
                popupContainerEdit1.ClosePopup();
            }
        }
        /// <summary>
        /// Anything other than Checked becomes Checked, and the new state is pushed down to every
        /// descendant.
        /// </summary>
        private void toggleCheckStatus( TreeListNode node ) {
            if( node != null ) {
                if( node.CheckState == CheckState.Checked ) {
                    setNodeCheckStatus( node , CheckState.Unchecked );
                } else {
                    setNodeCheckStatus( node , CheckState.Checked );
                }
                treeList1.Refresh();
            }
        }

        /// <summary>
        /// Collects only leaves that are checked and have Type 2; checked parents count only
        /// through their leaves. IDs are appended as "id, ", so two tasks 4 and 7 give "4, 7, ".
        /// </summary>
        private void returnSelectedNext( TreeListNode node ) {
            while( node != null ) {
                if( node.Nodes.Count > 0 ) {
                    returnSelectedNext( node.Nodes[0] );
                } else {
                    if( node.CheckState == CheckState.Checked ) {
                        if( (Int32)node.GetValue( "Type" ) == 2 ) {
                            selectedTaskManagementName.Add( node[2].ToString() );
                            idTaskManagementList += node[ 0 ].ToString() + ", ";
                        }
                    }
                }
                node = node.NextNode;
            }
        }

        #endregion

        #endregion
        #region Employees Working Time

        /// <summary>
        /// Starts from an empty list and string, so each time the popup closes the selection is
        /// rebuilt from the current check marks. The walk begins at the first Type 0 node and
        /// covers its siblings.
        /// </summary>
        private void popupContainerControl1_Leave( object sender, EventArgs e ) {
            selectedTaskManagementName.Clear();
            idTaskManagementList = "";

            TreeListNode item = treeList1.FindNodeByFieldValue( "Type" , 0 );
            returnSelectedNext( item );
        }

        #endregion

        #region Misc

        #region EnabledButton

        #endregion

        #endregion

        /// <summary>
        /// Opens the report in a maximized ribbon designer that is an MDI child of the parent form.
        /// The load handler is attached before the report is opened, so it runs on load. The search
        /// runs first, so dtTaskManagements holds current data.
        /// </summary>
        private void designToolStripMenuItem_Click( object sender , EventArgs e ) {
            XRDesignRibbonForm designForm = new XRDesignRibbonForm();
            mdiController = designForm.DesignMdiController;
            mdiController.DesignPanelLoaded += new DesignerLoadedEventHandler( DesignPanel_DesignerLoaded );
            simpleButtonSearch_Click( sender , new EventArgs() );

            XtraReport xr = new DesignReportTaskManagementProduction();
            designForm.OpenReport( xr );

            designForm.MdiParent = this.ParentForm;
            designForm.WindowState = FormWindowState.Maximized;
            designForm.Show();
        }

        /// <summary>
        /// Adds the save handler to every designer panel. When no search has produced data, the
        /// report gets no data source. Otherwise it receives a copy of the last results as table
        /// "TaskManagement" in a DataSet named "Data".
        /// </summary>
        private void DesignPanel_DesignerLoaded( object sender, DesignerLoadedEventArgs e ) {
            XRDesignPanel panel = (XRDesignPanel)sender;
            panel.AddCommandHandler( new SaveCommandHandler( panel ) );

            if( dtTaskManagements == null ) {
                return;
            }
            DataSet dataset = new DataSet();
            DataTable dataTable;

            dataTable = dtTaskManagements.Copy();
            dataTable.TableName = "TaskManagement";
            dataset.Tables.Add( dataTable );
            dataset.DataSetName = "Data";
            ( (XtraReport)e.DesignerHost.RootComponent ).DataSource = dataset;
        }
        /// <summary>
        /// If the popup is enabled but empty, an error text is set on it and nothing is searched.
        /// The search also needs the stop date editor's error text to be null, which this method
        /// never sets. The dates come from the editors' Text.
        /// </summary>
        private void simpleButtonSearch_Click( object sender , EventArgs e ) {

            if( popupContainerEdit1.Enabled && popupContainerEdit1.Text == "" ) {
                popupContainerEdit1.ErrorText = main.resourceManager.GetString( "selectTypeActivity" );
            } else {
                popupContainerEdit1.ErrorText = null;
            }

            if( popupContainerEdit1.ErrorText == null && dateEditStop.ErrorText == null ) {
                main.switchCursor( Cursors.WaitCursor );

                result = main.trackingDataAccess.getEmployeeTaskManagementProductionFiltered(
                    Convert.ToDateTime( dateEditStart.Text ) ,
                    Convert.ToDateTime( dateEditStop.Text ) ,
                    selectedTaskManagementName.Count > 0 ? idTaskManagementList : "" , checkEditRecalcularIndex.Checked );
                gridControl1.DataSource = result;
                // Lets the host form apply the grid layout built from this result, under the
                // "reportTaskManagementProduction" key. The copy that follows is kept for the
                // designer.
                main.configDataSource( gridView1 , main.trackingDataAccess.getEmployeeTaskManagementProductionGridConfig( result ) , "reportTaskManagementProduction" );

                dtTaskManagements = result.Copy();

                main.switchCursor( Cursors.Default );
            }
        }

        /// <summary>
        /// Reapplies the grid layout, but only once the grid has data and columns.
        /// </summary>
        private void checkEditRealDate_OnChecked( object sender , EventArgs e ) {
            if( gridControl1.DataSource != null && gridView1.Columns.Count > 0 ) {
                main.configDataSource( gridView1 , main.trackingDataAccess.getEmployeeTaskManagementProductionGridConfig( result ) , "reportTaskManagementProduction" );
            }
        }

        /// <summary>
        /// Hides the four ID columns so they stay out of the exported file, then restores each
        /// one's earlier visibility. The file is written to the default report path. Its name joins
        /// two localized texts with both dates, with every '/' in the dates changed to '_'.
        /// </summary>
        private void simpleButtonExport_Click( object sender , EventArgs e ) {
            if( gridControl1.DataSource == null ) {
                return;
            }

            Boolean taskVisible = gridColumnIdTaskManagement.Visible;
            Boolean productionVisible = gridColumnIdTaskManagementProduction.Visible;
            Boolean employeesVisible = gridColumnIdEmployees.Visible;
            Boolean unitsVisible = gridColumnIdTaskManagementUnits.Visible;
            gridColumnIdTaskManagement.Visible = gridColumnIdTaskManagementProduction.Visible = gridColumnIdEmployees.Visible = gridColumnIdTaskManagementUnits.Visible = false;
            gridView1.ExportToXlsx( main.DefaultReportPath + main.resourceManager.GetString("hdPropertyTypesTaskManagement") + "_" + 
                main.resourceManager.GetString( "reportTaskManagementProduction" ) +
                dateEditStart.Text.Replace( '/' , '_' ) + "_" + dateEditStop.Text.Replace( '/' , '_' ) + ".xlsx" );
            gridColumnIdTaskManagement.Visible = taskVisible;
            gridColumnIdTaskManagementProduction.Visible = productionVisible;
            gridColumnIdEmployees.Visible = employeesVisible;
            gridColumnIdTaskManagementUnits.Visible = unitsVisible;
        }

        /// <summary>
        /// Deletes the focused record from the database, then removes it from the bound table, with
        /// no confirmation. Nothing happens when the grid has no rows.
        /// </summary>
        private void simpleButtonDelete_Click( object sender , EventArgs e ) {
            if( gridView1.RowCount > 0 ) {
                main.switchCursor( Cursors.WaitCursor );

                main.trackingDataAccess.deleteEmployeeTaskManagementProduction( gridView1.GetRowCellValue( gridView1.FocusedRowHandle , gridColumnIdTaskManagementProduction ).ToString() );

                DataRow dr = gridView1.GetFocusedDataRow();
                if( dr != null ) {
                    result.Rows.Remove( dr );
                }
                gridView1.RefreshData();

                main.switchCursor( Cursors.Default );
            }
        }

    }
}
