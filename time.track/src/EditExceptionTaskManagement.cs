/*
 * A user control for picking employees or departments from a checkable tree in a popup, listing
 * their task movements for a date range in an editable grid, and writing the edits back through
 * the host form's data access. setFormMainReference must run first, because almost every handler
 * reads resources, settings or data access through main. On Load, setData is called with "0" and
 * today unless it has already run; it builds the tree, makes the first selection and loads the
 * grid. Closing the popup rebuilds the selection from the checked leaves and reloads the grid, and
 * a changed, valid period also reloads it. Add and Delete only change the bound table, with
 * deleted rows kept aside. Save replays every grid row and every deleted row for each day of the
 * range, refreshes other tabs of the host form, and closes the page.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using time.track.utils;
using time.track.framework;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class EditExceptionTaskManagement : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Host form, set by setFormMainReference. Load, the language setup, the tree builders and
        /// Save all dereference it, so it has to be set before the control is shown.
        /// </summary>
        FormMain main;

        /// <summary>
        /// Table bound to the movements grid. loadMoviments replaces it, and Save reads it back
        /// from the grid's DataSource before walking its rows.
        /// </summary>
        DataTable moviments;

        /// <summary>
        /// Detached copies of grid rows the user deleted. Save replays each one for every day of
        /// the range, then clears the list.
        /// </summary>
        readonly ArrayList removedMovs = new ArrayList();

        /// <summary>
        /// Names of the checked department entries. returnSelectedEmpDep clears and refills this
        /// list, while setData appends to it. It feeds both the popup text and the visibility of
        /// the remove-break check box.
        /// </summary>
        readonly ArrayList selectedDepartmentsName = new ArrayList();
        /// <summary>
        /// Employee names and IDs are always added as a pair, so these two lists stay
        /// index-aligned. The ID list is what loadMoviments passes to the data access.
        /// </summary>
        readonly ArrayList selectedEmployeesName = new ArrayList();
        readonly ArrayList selectedEmployeesID = new ArrayList();

        /// <summary>
        /// Stays false until setData first runs. It gates the one-time preselection in setData and
        /// the default setData call made by Load.
        /// </summary>
        bool first = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.DateEdit dateEditEndDate;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMoviments;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraGrid.GridControl gridControlMoviments;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMoviments;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdMoviments;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovimentDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovimentTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovimentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDevice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnJustification;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEditRemoveBreakHour;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddMoviment;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelMoviment;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.DateEdit dateEditBeginDate;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmployeeName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployees;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWorkCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskName;

        #region Start / Stop Functions

        /// <summary>
        /// moviments is still unassigned here, so the grid shows nothing until loadMoviments binds
        /// a real table.
        /// </summary>
        public EditExceptionTaskManagement() {
            InitializeComponent();
            gridControlMoviments.DataSource = moviments;
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs when the popup closes. If no employee leaf is checked, it shows an error and leaves
        /// the grid and the text as they were. Otherwise it resets part of the tree, rewrites the
        /// popup text and reloads the movements.
        /// </summary>
        private void popupContainerControl1_Leave( object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e ) {
            returnSelectedEmpDep();
            if( selectedEmployeesID.Count == 0 ) {
                XtraMessageBox.Show( main.resourceManager.GetString( "errorSelectEmployees" ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            else {
                // The first selected tree node. When that node is a department (Type 0), the walk
                // below follows first children down to the first leaf level. It then unchecks that
                // leaf and each following sibling, and stops when the sibling chain runs out. The
                // selection lists were already captured by returnSelectedEmpDep, so this reset
                // does not change them.
                TreeListNode selection = treeList1.Selection[0];
                TreeListNode node;
                popupContainerEdit1.EditValue = "";

                if( (Int32)selection[treeListColumnType] == 0 ) {
                    node = selection;
                    while( node != null ) {
                        if( node.HasChildren ) {
                            node = node.FirstNode;
                        }
                        else {
                            node.ImageIndex = 0;
                            node.CheckState = CheckState.Unchecked;
                            node = node.NextNode;
                        }
                    }
                }
                // The text lists departments first, then employees, all separated by "; ". For
                // departments A and B and employee X it reads "A; B; X". With only departments it
                // ends in a trailing "; ".
                if( selectedDepartmentsName.Count > 0 ) {
                    popupContainerEdit1.EditValue = selectedDepartmentsName[0];
                    for( Int32 i = 1; i < selectedDepartmentsName.Count; i++ ) {
                        popupContainerEdit1.EditValue += "; " + selectedDepartmentsName[i].ToString();
                    }
                    popupContainerEdit1.EditValue += "; ";
                }
                if( selectedEmployeesName.Count > 0 ) {
                    popupContainerEdit1.EditValue += selectedEmployeesName[0].ToString();
                    for( Int32 i = 1; i < selectedEmployeesName.Count; i++ ) {
                        popupContainerEdit1.EditValue += "; " + selectedEmployeesName[i].ToString();
                    }
                }
                loadMoviments();
            }
        }

        #endregion

        /// <summary>
        /// Binds the host form. It then fills the Type combo so that the stored values "1" and "0"
        /// display as the localized input and output texts. The device column is shown when either
        /// device option on the host form is checked.
        /// </summary>
        public void setFormMainReference( FormMain fm ) {
            main = fm;
            repositoryItemImageComboBox3.Items.Clear();
            repositoryItemImageComboBox3.Items.Add( new DevExpress.XtraEditors.Controls.ImageComboBoxItem( main.resourceManager.GetString( "input" ), "1", 0 ) );
            repositoryItemImageComboBox3.Items.Add( new DevExpress.XtraEditors.Controls.ImageComboBoxItem( main.resourceManager.GetString( "output" ), "0", 0 ) );
            gridColumnDevice.Visible = main.cbGeralParametrosMostrarDispE.Checked || main.cbGeralParametrosMostrarDispS.Checked;
        }
        /// <summary>
        /// Repeats the device column rule, because the host form's options may have changed since
        /// setFormMainReference.
        /// </summary>
        void EditExceptionTaskManagement_Load( object sender, EventArgs e ) {
            gridColumnDevice.Visible = main.cbGeralParametrosMostrarDispE.Checked || main.cbGeralParametrosMostrarDispS.Checked;
            // Opened from the menu, nobody has called setData yet: every employee, today.
            if( !first ) {
                setData( "0", DateTime.Today );
            }
        }

        #region Translate

        /// <summary>
        /// Applies the host form's font to the control and sets the localized title. It needs main,
        /// so it can only run after setFormMainReference.
        /// </summary>
        public void InitializeLanguageResource() {
            FormMain.printControlFont( this );
            this.Text = main.resourceManager.GetString( "menuEditExceptionTaskManagement" );
        }

        #endregion

        #region TreeView Functions

        /// <summary>
        /// Sets both dates to the given day, rebuilds the tree and restores the popup text from the
        /// current lists. On its first run only, it preselects: "0" selects every employee, and any
        /// other value selects the employee whose ID matches. It then appends the department names
        /// and loads the movements.
        /// </summary>
        public void setData( string idEmp, DateTime date ) {
            dateEditBeginDate.EditValue = date.ToShortDateString();
            dateEditEndDate.EditValue = date.ToShortDateString();

            treeList1.BeginUpdate();
            treeList1.Nodes.Clear();
            // Picks one of four tree builders. The hierarchy option chooses the Ext builders.
            // Within each pair, the program code in the first row of Main_tab_prog chooses between
            // the plain builder and the Selected builder. For codes not listed, a Shown_main value
            // above 0 chooses the Selected builder.
            if( main.cbGeralSegurancaVerHierarquia.Checked ) {
                switch( main.Main_tab_prog.Rows[0]["cod_id"].ToString() ) {
                    case "DALBEVIA":
                        main.createDepartmentsTreeViewExt( treeList1, "Departments", "AdminCompanies" );
                        break;
                    case "DALBEVIAADMIN":
                        main.createDepartmentsTreeViewSelectedExt( treeList1, "Departments", "AdminCompanies" );
                        break;
                    default:
                        if( main.GlobalVariables.Shown_main > 0 ) {
                            main.createDepartmentsTreeViewSelectedExt( treeList1, "Departments", "AdminCompanies" );
                        }
                        else {
                            main.createDepartmentsTreeViewExt( treeList1, "Departments", "AdminCompanies" );
                        }
                        break;
                }
            }
            else {
                switch( main.Main_tab_prog.Rows[0]["cod_id"].ToString() ) {
                    case "DALBEVIA":
                        main.createDepartmentsTreeView( treeList1, "Departments", "AdminCompanies" );
                        break;
                    case "DALBEVIAADMIN":
                        main.createDepartmentsTreeViewSelected( treeList1, "Departments", "AdminCompanies" );
                        break;
                    default:
                        if( main.GlobalVariables.Shown_main > 0 ) {
                            main.createDepartmentsTreeViewSelected( treeList1, "Departments", "AdminCompanies" );
                        }
                        else {
                            main.createDepartmentsTreeView( treeList1, "Departments", "AdminCompanies" );
                        }
                        break;
                }
            }

            // Uses the lists left over from an earlier selection, in the same "; " format as the
            // popup close handler.
            if( selectedDepartmentsName.Count > 0 || selectedEmployeesName.Count > 0 ) {
                popupContainerEdit1.EditValue = "";
                if( selectedDepartmentsName.Count > 0 ) {
                    popupContainerEdit1.EditValue = selectedDepartmentsName[0];
                    for( Int32 i = 1; i < selectedDepartmentsName.Count; i++ ) {
                        popupContainerEdit1.EditValue += "; " + selectedDepartmentsName[i].ToString();
                    }
                    popupContainerEdit1.EditValue += "; ";
                }
                if( selectedEmployeesName.Count > 0 ) {
                    popupContainerEdit1.EditValue += selectedEmployeesName[0].ToString();
                    for( Int32 i = 1; i < selectedEmployeesName.Count; i++ ) {
                        popupContainerEdit1.EditValue += "; " + selectedEmployeesName[i].ToString();
                    }
                }
            }

            treeList1.OptionsBehavior.AutoPopulateColumns = false;
            treeList1.OptionsBehavior.Editable = false;
            treeList1.OptionsView.AutoWidth = false;
            treeList1.Refresh();
            treeList1.EndUpdate();
            treeList1.Visible = false;
            treeList1.Visible = true;

            if( !first ) {
                // First node whose Type is 0. Preselection starts there and walks that node and
                // its siblings.
                TreeListNode item = treeList1.FindNodeByFieldValue( "Type" , 0 );
                if( item != null ) {
                    // "0" means everyone. selectAll records and checks every leaf under this node
                    // and under each of its following siblings.
                    if( idEmp == "0" ) {
                        selectAll( item );
                    }
                    else {
                        // Records whether the first department's name is already in the list. When
                        // it is, no employee leaf is matched in the walk below.
                        Boolean _contains = false;
                        if( selectedDepartmentsName.Contains( item[2].ToString() ) ) {
                            _contains = true;
                        }
                        // Each department sibling has its name added and all of its leaves
                        // selected. A non-department sibling whose column 0 equals idEmp is
                        // checked, and its column 2 text is added to the department name list.
                        while( item != null ) {
                            if( (Int32)item[1] == 0 ) {
                                selectedDepartmentsName.Add( item[2].ToString() );
                                selectAll( item );
                            }
                            else if( item[0].Equals( idEmp ) && !_contains ) {
                                selectedDepartmentsName.Add( item[2].ToString() );
                                item.CheckState = CheckState.Checked;
                            }
                            item = item.NextNode;
                        }
                    }
                }
                first = true;
            }
            // Appends the department names after a "; " separator whenever the text is not empty.
            // This runs on every call, not only on the first one.
            if( Convert.ToString( popupContainerEdit1.EditValue ) != "" ) {
                popupContainerEdit1.EditValue += "; ";
            }
            if( selectedDepartmentsName.Count > 0 ) {
                popupContainerEdit1.EditValue += selectedDepartmentsName[0].ToString();
                for( Int32 i = 1; i < selectedDepartmentsName.Count; i++ ) {
                    popupContainerEdit1.EditValue += "; " + selectedDepartmentsName[i].ToString();
                }
            }
            loadMoviments();
        }
        /// <summary>
        /// Walks a node and its following siblings. Nodes with children recurse into their first
        /// child, so each subtree is covered. Only leaves are recorded, by name and ID, checked and
        /// given image 0. For a department with employees E1 and E2, both lists grow by two entries
        /// and the department node itself stays unchecked.
        /// </summary>
        private void selectAll( TreeListNode node ) {
            while( node != null ) {
                if( node.Nodes.Count > 0 ) {
                    selectAll( node.Nodes[0] );
                }
                else {
                    selectedEmployeesName.Add( node[2].ToString() );
                    selectedEmployeesID.Add( node[0].ToString() );
                    node.CheckState = CheckState.Checked;
                    node.ImageIndex = 0;
                }
                node = node.NextNode;
            }
        }
        /// <summary>
        /// Rebuilds all three lists from scratch, starting at the first Type 0 node and walking its
        /// siblings and their subtrees. It then sets the remove-break check box from the result.
        /// </summary>
        void returnSelectedEmpDep() {
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();
            selectedEmployeesID.Clear();

            TreeListNode item = treeList1.FindNodeByFieldValue( "Type" , 0 );
            treeListColumnId.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            returnSelectedNext( item );
            treeListColumnId.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            // The check box is shown when a department entry was checked or no employee was. With
            // no employee it returns here, so Enabled keeps its previous value.
            checkEditRemoveBreakHour.Visible = selectedDepartmentsName.Count > 0 || selectedEmployeesName.Count == 0;

            if( selectedEmployeesID.Count == 0 ) {
                return;
            }
            // With two or more employees, the option is forced off and disabled. With exactly one
            // employee, it becomes available again.
            if( selectedEmployeesID.Count > 1 ) {
                checkEditRemoveBreakHour.Checked = false;
                checkEditRemoveBreakHour.Enabled = false;
            }
            else {
                checkEditRemoveBreakHour.Enabled = true;
            }
        }
        /// <summary>
        /// Only leaves are looked at, so a parent's own check state is ignored. A checked leaf of
        /// Type 0 counts as a department; any other checked leaf is recorded as an employee, by
        /// name and ID.
        /// </summary>
        private void returnSelectedNext( TreeListNode node ) {
            while( node != null ) {
                if( node.Nodes.Count > 0 ) {
                    returnSelectedNext( node.Nodes[0] );
                }
                else {
                    if( node.CheckState == CheckState.Checked ) {
                        if( (Int32)node.GetValue( "Type" ) == 0 ) {
                            selectedDepartmentsName.Add( node[2].ToString() );
                        }
                        else {
                            selectedEmployeesName.Add( node[2].ToString() );
                            selectedEmployeesID.Add( node[0].ToString() );
                        }
                    }
                }
                node = node.NextNode;
            }
        }

        #region TreeView Events

        /// <summary>
        /// Parents get image 1 when expanded and 0 when collapsed. Leaves get -1, which means no
        /// state image, so a click on a state image can only hit a parent.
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
        /// A click on a state image toggles that node and its whole subtree. A click on a cell
        /// toggles the node only when its Type is set and not 0, and then closes the popup. The
        /// null check keeps the Int32 cast away from nodes that have no Type value.
        /// </summary>
        private void treeList1_MouseDown( object sender, System.Windows.Forms.MouseEventArgs evt ) {
            TreeListHitInfo info = treeList1.CalcHitInfo( new System.Drawing.Point( evt.X , evt.Y ) );
            if( info.HitInfoType == HitInfoType.StateImage ) {
                toggleCheckStatus( info.Node );
            }
            else if( info.HitInfoType == HitInfoType.Cell && info.Node != null && info.Node.GetValue( "Type" ) != null && (Int32)info.Node.GetValue( "Type" ) != 0 ) {
                toggleCheckStatus( info.Node );
                popupContainerEdit1.ClosePopup();
            }
        }
        /// <summary>
        /// Checks or unchecks a node and everything under it.
        /// </summary>
        private void setNodeCheckStatus( TreeListNode node , CheckState state ) {
            node.CheckState = state;
            foreach( TreeListNode child in node.Nodes ) {
                setNodeCheckStatus( child , state );
            }
        }
        /// <summary>
        /// Any state other than Checked, including an indeterminate one, becomes Checked. The new
        /// state is pushed down to every descendant.
        /// </summary>
        private void toggleCheckStatus( TreeListNode node ) {
            if( node != null ) {
                if( node.CheckState == CheckState.Checked ) {
                    setNodeCheckStatus( node , CheckState.Unchecked );
                }
                else {
                    setNodeCheckStatus( node , CheckState.Checked );
                }
                treeList1.Refresh();
            }
        }


        #endregion

        #endregion

        #region Control Functions

        /// <summary>
        /// Leaves without saving. It hides the page on the host form, then closes the selected
        /// preview tab, or clears all tabs when none is selected. removedMovs is not cleared here.
        /// </summary>
        private void simpleButtonAbsenceExit_Click( object sender, EventArgs e ) {
            main.XtraTabPageExceptionTaskManagement.PageVisible = false;
            if( main.TabControlPreviewEmployee.SelectedTabPage != null ) {
                main.TabControlPreviewEmployee.TabPages.Remove( main.TabControlPreviewEmployee.SelectedTabPage );
            }
            else {
                main.TabControlPreviewEmployee.TabPages.Clear();
            }
        }
        /// <summary>
        /// Validates the period, then processes each day of the range from first to last. For each
        /// day, it writes every grid row and then replays every deleted row. Afterwards it clears
        /// the deletions, rebinds the grid, resets the recalculation arrays and closes the page.
        /// </summary>
        private void simpleButtonAbsenceSave_Click( object sender, EventArgs e ) {
            main.switchCursor( Cursors.WaitCursor );

            // Reads back whatever table the grid is currently bound to.
            moviments = (DataTable)gridControlMoviments.DataSource;
            DataTable dt_copy;
            // Both bounds start at Now. i is declared outside the loops because the deleted-row
            // replay after the row loop uses the same day offset.
            DateTime _xb = DateTime.Now, _xe = DateTime.Now;
            Int32 i;
            // An unparseable date is refused like a begin after the end, before anything is
            // written. With an empty end date both bounds stay at Now and the loop runs once.
            if( dateEditEndDate.Text != "" ) {
                try {
                    _xb = Convert.ToDateTime( dateEditBeginDate.Text );
                    _xe = Convert.ToDateTime( dateEditEndDate.Text );
                    if( DateTime.Compare( _xb , _xe ) > 0 ) {
                        XtraMessageBox.Show( main.resourceManager.GetString( "invalidDates" ) , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                        main.switchCursor( Cursors.Default );
                        return;
                    }
                }
                catch {
                    XtraMessageBox.Show( main.resourceManager.GetString( "invalidDates" ) , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                    main.switchCursor( Cursors.Default );
                    return;
                }
            }

            // Runs TotalDays + 1 times, with a day offset of i - 1. For example, a begin on the
            // 1st and an end on the 3rd give TotalDays 2, so i runs from 1 to 3 and the offsets
            // are 0, 1 and 2.
            for( i = 1; i <= (_xe - _xb).TotalDays + 1; i++ ) {

                // Every row is processed again for each day, so new rows are written once per day
                // of the range.
                foreach( DataRow dr in moviments.Rows ) {
                    // The base date is re-parsed from the begin date text for each row. A parse
                    // failure (only possible with an empty end date) is refused on the first row,
                    // before anything is written.
                    DateTime dt = DateTime.Now;
                    if( dateEditBeginDate.Text != "" ) {
                        try {
                            dt = Convert.ToDateTime( dateEditBeginDate.Text );
                        }
                        catch {
                            XtraMessageBox.Show( main.resourceManager.GetString( "invalidDates" ) , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                            main.switchCursor( Cursors.Default );
                            return;
                        }
                    }
                    // Reads the employee, type and stored time track IDs from the row. A stored
                    // time track ID above 0 marks a row loaded from the database.
                    Int32 xEmpId = Int32.Parse( dr["ID_EMPLOYEES"].ToString() );
                    Int32 xTType = Int32.Parse( dr["TYPE"].ToString() );
                    Int32 xTId = Int32.Parse( dr["ID_TIMETRACK"].ToString() );
                    // A stored movement (listed on its day) is written on its own day only.
                    if( xTId > 0 && Convert.ToDateTime( dr["DATE"] ).Date != dt.AddDays( i - 1 ).Date ) {
                        continue;
                    }
                    // Current stored data for this employee and day. When xTId > 0 and the day has
                    // a stored row it is compared column by column for the change log, which needs
                    // every column of dt_copy present in dr; a movement moved to a day with none
                    // has nothing to compare.
                    dt_copy = main.trackingDataAccess.getEmployeeMovimentByDate( xEmpId ,
                        dt.AddDays( i - 1 ) , main.cbGeralParametrosMostrarDispE.Checked && main.cbGeralParametrosMostrarDispS.Checked );

                    // For a stored row, it logs one "edited" entry, then one entry per column
                    // whose grid value differs from the stored value. Each entry carries the ID,
                    // the column name, the grid value and the stored value.
                    if( xTId > 0 ) {
                        main.languageCodeName = "dalbevia.XtraTabPageTimeTrackNew";
                        main.addLogData( "1" , "Edited time track" );
                        for( Int32 ii = 0; dt_copy.Rows.Count > 0 && ii < dt_copy.Columns.Count; ii++ ) {
                            if( dr[dt_copy.Columns[ii].ColumnName].ToString()
                                     != dt_copy.Rows[0][ii].ToString() ) {
                                main.addLogData( xTId.ToString() ,
                                                    dt_copy.Columns[ii].ColumnName ,
                                                    dr[dt_copy.Columns[ii].ColumnName].ToString() ,
                                                    dt_copy.Rows[0][ii].ToString() );
                            }
                        }
                    }

                    // Rows with a zero time, in any of these spellings, are skipped before
                    // anything is written. The TimeSpan set on a new row prints as "00:00:00", so
                    // added rows are saved only after a time is entered.
                    if( dr["TIME"].ToString() == "00:00:00"
                        || dr["TIME"].ToString() == "00:00"
                        || dr["TIME"].ToString() == "0:00"
                        || dr["TIME"].ToString() == "00: 00"
                        || dr["TIME"].ToString() == "0: 00"
                        || dr["TIME"].ToString() == "00: 00:00" ) {

                        continue;
                    }
                    // Input is 1 when Type equals the localized input text or "1". Anything else,
                    // including the "-1" given to added rows, is saved as output (0).
                    Int32 xIO = dr["TYPE"].ToString() == main.resourceManager.GetString( "input" ) || dr["TYPE"].ToString() == "1" ? 1 : 0;
                    Int32 xTC = dr["ID_TIME_COUNTER"].ToString() == "" ? 0 : Int32.Parse( dr["ID_TIME_COUNTER"].ToString() );
                    // Before the write, every movement of this employee on this day that has IO =
                    // 1 is set to 0. The day is matched through SQL style 103 against the day's
                    // short date string.
                    main.trackingDataAccess.runSQL( "UPDATE EMPLOYEES_MOVIMENTS SET IO = '0' WHERE ID_EMPLOYEES = " + xEmpId + " AND IO = 1 AND CONVERT(DATETIME, DATE, 103) = CONVERT(DATETIME, '" +
                                            dt.AddDays( i - 1 ).ToShortDateString() + "',103)" );

                    // An empty unit becomes -1. A unit above 0 inserts a new time track that
                    // carries the unit. Otherwise, a time track ID of 0 or more updates that
                    // record. A negative ID with no unit writes nothing.
                    int xUm = dr["ID_TASK_MANAGEMENT_UNITS"].ToString() == "" ? -1 : Int32.Parse( dr["ID_TASK_MANAGEMENT_UNITS"].ToString() );
                    if( xUm > 0 ) {
                        main.trackingDataAccess.insertEmployeeTimeTrack( xEmpId , dt.AddDays( i - 1 ) ,
                                                        TimeSpan.Parse( Convert.ToDateTime( dr["TIME"] )
                                                            .ToLongTimeString() ) , xIO , xTC , xTType ,
                                                            int.Parse( dr["ID_JUSTIFICATION"].ToString() ) , dr["OBSERVATIONS"].ToString() ,
                                                            int.Parse( dr["ID_TASK_MANAGEMENT_UNITS"].ToString() ) );
                    }
                    else if( xTId >= 0 ) {
                        main.trackingDataAccess.updateEmployeeTimeTrack( xEmpId , xTType , dt.AddDays( i - 1 ) ,
                                TimeSpan.Parse( Convert.ToDateTime( dr["TIME"] ).ToLongTimeString() ) ,
                                    xIO , xTId , xTC , int.Parse( dr["ID_JUSTIFICATION"].ToString() ) , dr["OBSERVATIONS"].ToString() );
                    }

                    // A stored row with a task type is copied into every grid on the host form's
                    // time track page whose main view is a GridView. Any other row refreshes the
                    // host form's terminal report at the day, or at the current minute when the
                    // day is today.
                    if( xTType > 0 && xTId > 0 ) {
                        for( Int32 j = 0; j < main.XtraTabPageTimeTrackNew.Controls.Count; j++ ) {
                            if( main.XtraTabPageTimeTrackNew.Controls[j] is GridControl ) {
                                GridControl gc = (GridControl)main.XtraTabPageTimeTrackNew.Controls[j];

                                if( gc.MainView is GridView ) {
                                    DataRow drNew = ( (DataTable)gc.DataSource ).NewRow();

                                    // Normalizes the time text before adding it to the day. "0930"
                                    // becomes "09:30:00", and "08:15" becomes "08:15:00". If
                                    // parsing fails, the catch leaves dtH at the start of the day.
                                    DateTime dtH = dt.AddDays( i - 1 );
                                    Double dH;
                                    try {
                                        String timeText = dr["TIME"].ToString();
                                        if( !timeText.Contains( ":" ) ) {
                                            if( timeText.Length < 3 ) {
                                                timeText = "0" + timeText;
                                            }
                                            timeText = timeText.Insert( 2 , ":" );
                                        }
                                        if( timeText.Split( ':' ).Length == 2 ) {
                                            timeText += ":00";
                                        }
                                        TimeSpan ts = TimeSpan.Parse( timeText );
                                        dtH = dtH.Add( ts );

                                    }
                                    catch {
                                    }

                                    drNew["Date"] = dtH;

                                    // Copies each target column from index 1 onward, by name, out
                                    // of the grid row, so every one of those names has to exist in
                                    // dr. Doubles that fail to parse become 0. TimeSpan columns
                                    // take the time of day of a DateTime parse, which is zero when
                                    // the parse fails. Other columns are copied as text.
                                    for( Int32 h = 1; h < drNew.Table.Columns.Count; h++ ) {
                                        if( drNew.Table.Columns[h].DataType == typeof( Double ) ) {
                                            dH = 0;
                                            Double.TryParse( dr[drNew.Table.Columns[h].ColumnName].ToString() , out dH );
                                            drNew[drNew.Table.Columns[h].ColumnName] = dH;
                                        }
                                        else if( drNew.Table.Columns[h].DataType == typeof( TimeSpan ) ) {
                                            DateTime parsed = DateTime.Now;
                                            DateTime.TryParse( dr[drNew.Table.Columns[h].ColumnName].ToString() , out parsed );
                                            drNew[drNew.Table.Columns[h].ColumnName] = parsed.TimeOfDay;
                                        }
                                        else {
                                            drNew[drNew.Table.Columns[h].ColumnName] = dr[drNew.Table.Columns[h].ColumnName].ToString();
                                        }
                                    }

                                    // Justification and Type are set after the loop, replacing the
                                    // copied text with the stored description and the localized
                                    // input or output label. Type 1 is input; anything else is
                                    // output.
                                    drNew["Justification"] = main.trackingDataAccess.getEmployeeJustificationDescriptionById( int.Parse( dr["ID_JUSTIFICATION"].ToString() ) );


                                    drNew["Type"] = main.resourceManager.GetString( int.Parse( dr["TYPE"].ToString() ) == 1 ? "input" : "output" );

                                    ( (DataTable)gc.DataSource ).Rows.Add( drNew );
                                }
                            }
                        }
                    }

                    else {
                        DateTime dtH = dt.AddDays( i - 1 );
                        // For today, the time is the current moment with its seconds removed.
                        if( DateTime.Now.Date.CompareTo( dtH ) == 0 ) {
                            DateTime timeH = DateTime.Now.AddSeconds( -DateTime.Now.Second );
                            dtH = timeH;
                        }
                        main.immediatlyUpdateTrackingTerminals( (DataTable)main.gridControlTrackerEmployeeReport.DataSource , dtH );
                        if( xEmpId > 0 ) {
                            main.refreshYears();
                        }
                        main.switchCursor( Cursors.Default );
                    }

                    // Runs for every row that was not skipped. It updates the undefined movements
                    // for the day, recalculates terminals for this employee on this single day,
                    // and rebuilds the host form's employee combo when the employee ID is above 0.
                    main.trackingDataAccess.updateEmployeesUndefinedMovimentsByDate( xEmpId , Convert.ToDateTime( dt.AddDays( i - 1 ) ) );
                    main.updateTrackingTerminalsBySpecificEmployee( xEmpId , dt.AddDays( i - 1 ) ,
                                dt.AddDays( i - 1 ) , 0 );
                    if( xEmpId > 0 ) {
                        main.repositoryItemComboBox1.BeginUpdate();
                        main.buildEmployeeRepository();
                        main.repositoryItemComboBox1.EndUpdate();
                    }


                }
                // Deleted rows are replayed inside the day loop, so each one is handled once for
                // every day of the range. Each replay resets IO for that employee and day and
                // updates the undefined movements. A stored row (ID above 0) is also deleted
                // through data access.
                if( removedMovs.Count > 0 ) {
                    foreach( DataRow dr_m in removedMovs ) {
                        DateTime dt = DateTime.Now;
                        if( dateEditBeginDate.Text != "" ) {
                            dt = Convert.ToDateTime( dateEditBeginDate.Text );
                        }
                        main.trackingDataAccess.runSQL( "UPDATE EMPLOYEES_MOVIMENTS SET IO = '0' WHERE ID_EMPLOYEES = " + Int32.Parse( dr_m["ID_EMPLOYEES"].ToString() ) + " AND IO = 1 AND CONVERT(DATETIME, DATE, 103) = CONVERT(DATETIME, '" +
                            dt.AddDays( i - 1 ).ToShortDateString() + "',103)" );

                        if( Int32.Parse( dr_m["ID_TIMETRACK"].ToString() ) > 0 ) {
                            main.trackingDataAccess.deleteEmployeeMovimentTimetracking( Int32.Parse( dr_m["ID_TIMETRACK"].ToString() ) );
                            for( Int32 j = 0; j < main.XtraTabPageTimeTrackNew.Controls.Count; j++ ) {
                                if( main.XtraTabPageTimeTrackNew.Controls[j] is GridControl ) {
                                    GridControl gc = (GridControl)main.XtraTabPageTimeTrackNew.Controls[j];
                                    if( gc.MainView is GridView ) {
                                        // On the time track page, a row is removed only if it is
                                        // the focused row and its ID_TIMETRACK matches the deleted
                                        // one.
                                        if( Int32.Parse( ( (GridView)gc.MainView ).GetRowCellValue( ( (GridView)gc.MainView ).FocusedRowHandle ,
                                        ( (GridView)gc.MainView ).Columns["ID_TIMETRACK"] ).ToString() ) ==
                                                   Int32.Parse( dr_m["ID_TIMETRACK"].ToString() ) ) {
                                            ( (GridView)gc.MainView ).DeleteRow( ( (GridView)gc.MainView ).FocusedRowHandle );
                                        }
                                    }
                                }
                            }
                        }

                        main.trackingDataAccess.updateEmployeesUndefinedMovimentsByDate( Int32.Parse( dr_m["ID_EMPLOYEES"].ToString() ) ,
                            Convert.ToDateTime( dt.AddDays( i - 1 ) ) );
                    }
                }
            }
            // Clears the deletions so they are not replayed again. Setting the data source to null
            // and then back to the table rebinds the grid.
            removedMovs.Clear();
            gridControlMoviments.DataSource = null;
            gridControlMoviments.DataSource = moviments;

            main.trackingDataAccess.resetEmployeesToBeRecalculatedByArraysDates();
            XtraMessageBox.Show( main.resourceManager.GetString( "recordSaved" ) , "Info" , MessageBoxButtons.OK , MessageBoxIcon.Information );
            main.XtraTabPageExceptionTaskManagement.PageVisible = false;
            if( main.TabControlPreviewEmployee.SelectedTabPage != null ) {
                main.TabControlPreviewEmployee.TabPages.Remove( main.TabControlPreviewEmployee.SelectedTabPage );
            }
            else {
                main.TabControlPreviewEmployee.TabPages.Clear();
            }
            main.switchCursor( Cursors.Default );
        }

        #endregion

        #region Moviments Functions

        DataTable returnMovimentTable( DataTable dt ) {
            dt.RowChanged += new System.Data.DataRowChangeEventHandler( DataTable_ColumnChanged );
            dt.RowDeleted += new System.Data.DataRowChangeEventHandler( DataTable_ColumnChanged );
            dt.ColumnChanged += new System.Data.DataColumnChangeEventHandler( DataTable_ColumnChanged );

            return dt;
        }

        void DataTable_ColumnChanged( object sender , EventArgs e ) {
        }

        /// <summary>
        /// Lists the task movements of the employees selected in the period.
        /// </summary>
        void loadMoviments() {
            // Stores the period it loads, so the date handler can skip a reload when the period
            // has not changed. Before any selection, the ID list is empty.
            period( out listedBegin , out listedEnd );
            moviments = returnMovimentTable( main.trackingDataAccess.getEmployeesTaskMoviments( selectedEmployeesID , listedBegin , listedEnd ) );
            gridControlMoviments.DataSource = moviments;
        }

        /// <summary>
        /// The period of the dates: today when the begin is empty, the begin day when the end is.
        /// </summary>
        void period( out DateTime begin , out DateTime end ) {
            begin = dateEditBeginDate.Text != "" ? Convert.ToDateTime( dateEditBeginDate.EditValue ) : DateTime.Today;
            end = dateEditEndDate.Text != "" ? Convert.ToDateTime( dateEditEndDate.EditValue ) : begin;
        }

        /// <summary>
        /// The period most recently passed to the data access by loadMoviments.
        /// </summary>
        private DateTime listedBegin, listedEnd;

        /// <summary>
        /// Another period (a valid one) lists its task movements.
        /// </summary>
        private void dateEditDate_EditValueChanged( object sender , EventArgs e ) {
            // Reloads only after setFormMainReference has set main, only for a valid period, and
            // only when that period differs from the one already listed. Moving the begin date
            // past the end date loads nothing until the dates are valid again.
            DateTime begin, end;
            period( out begin , out end );
            if( main != null && begin <= end && ( begin != listedBegin || end != listedEnd ) ) {
                loadMoviments();
            }
        }

        #endregion

        #region GridView Functions

        /// <summary>
        /// Changing the device resets the time of the first selected row to zero, and Save skips a
        /// row with a zero time until a new time is entered. Changing a date hides the remove-break
        /// check box.
        /// </summary>
        private void gridViewMoviments_CellValueChanged( object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e ) {
            if( e.Column == gridColumnDevice ) {
                gridViewMoviments.SetRowCellValue( gridViewMoviments.GetSelectedRows()[0] , "Time" , new TimeSpan() );
            }
            if( e.Column == gridColumnMovimentDate ) {
                checkEditRemoveBreakHour.Visible = false;
            }
        }

        #endregion

        #region Misc Functions


        /// <summary>
        /// The buttons are enabled only when exactly one tree node is selected and its column 1
        /// holds 1. The first assignment applies the count test, and the second turns both buttons
        /// off when the node test fails. For example, a single selected node with 0 in column 1
        /// leaves both buttons disabled.
        /// </summary>
        void changeButtonState() {
            Boolean enabled = ( treeList1.Selection.Count == 1 );

            simpleButtonAddMoviment.Enabled = simpleButtonDelMoviment.Enabled = enabled;

            if( enabled ) {
                TreeListNode row = treeList1.Selection[0];
                if( row == null ) {
                    enabled = false;
                }
                else {
                    if( (Int32)row[1] != 1 ) {
                        enabled = false;
                    }
                }
            }
            if( !enabled ) {
                simpleButtonAddMoviment.Enabled = simpleButtonDelMoviment.Enabled = enabled;
            }
        }

        #endregion

        #region Add New Moviment

        /// <summary>
        /// Walks only the root-level nodes, starting at the first one. Each checked node gets a new
        /// row with its column 0 as the employee, the begin date text as its date, a zero time, the
        /// not-justified text, and "-1" for both Device and Type.
        /// </summary>
        private void simpleButtonAddMoviment_Click( object sender, EventArgs e ) {
            TreeListNode item = treeList1.Nodes[0];

            while( item != null ) {
                if( item.CheckState == CheckState.Checked ) {
                    DataRow newRow = moviments.NewRow();
                    newRow["ID_EMPLOYEES"] = item[0];
                    newRow["Date"] = dateEditBeginDate.Text;
                    newRow["Time"] = new TimeSpan();
                    newRow["Justification"] = main.resourceManager.GetString( "exceptionsNotJustified" );
                    newRow["Device"] = "-1";
                    newRow["Type"] = "-1";
                    moviments.Rows.Add( newRow );
                }
                item = item.NextNode;
            }

            gridViewMoviments.RefreshData();
            changeButtonState();
        }
        /// <summary>
        /// Collects the rows first and removes them afterwards, so the selected handles are all
        /// read before the table changes.
        /// </summary>
        private void simpleButtonDeleteMoviment_Click( object sender, EventArgs e ) {
            ArrayList rows = new ArrayList();
            foreach( Int32 rowHandle in gridViewMoviments.GetSelectedRows() ) {
                DataRow row = gridViewMoviments.GetDataRow( rowHandle );
                if( row != null ) {
                    rows.Add( row );
                }
            }
            foreach( DataRow row in rows ) {
                // The detached copy keeps the row's values so Save can replay the deletion after
                // the original has been removed from the table.
                DataRow removed = moviments.NewRow();
                removed.ItemArray = row.ItemArray;
                removedMovs.Add( removed );
                moviments.Rows.Remove( row );
            }
            changeButtonState();
        }

        #endregion
    }
}
