/*
 * Lists the alarms in a grid and routes the actions on them. New and edit open a DetailAlarm page
 * through the host window, while delete and export act on the grid directly. The grid is filled in
 * the constructor, so the data layer must be ready when the control is built. The host reference
 * arrives later through setFormMainReference and must be set before New or Edit is used. When a
 * detail is disposed, its Disposed handler removes that page, reloads the table and shows this
 * list again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using time.track.logic;
using time.track.logic.Resources.Localization;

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
        /// <summary>
        /// Table last read by LoadAlarms and bound to the grid; each reload replaces it.
        /// </summary>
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

        /// <summary>
        /// The list of the alarms (the portal's ListAlarm): new, edit, delete and export; an alarm
        /// is edited in DetailAlarm.
        /// </summary>
        public ShowAlarm()
        {
            // Data is loaded here, before setFormMainReference can run, so loading does not need
            // the host reference.
            InitializeComponent();
            InitializeLanguageResource();
            LoadAlarms();
        }

        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Fills the grid with the alarms, the inactive ones too.
        /// </summary>
        public void LoadAlarms()
        {
            // Rebinding replaces the data source, so edits and deletes made through this screen
            // show after a reload.
            DtAlarms = Parametro.appLogic.Logic.DbMethods.getAllAlarms(true);
            gridControlSearchAlarms.DataSource = DtAlarms;
        }

        public void InitializeLanguageResource()
        {
            groupControlSearch.Text = Resx.Buzzer;
            gridColumnName.Caption = Resx.Name;
            gridColumnDate.Caption = Resx.Date;
            gridColumnTime.Caption = Resx.Hour;
            gridColumnEnable.Caption = Resx.ActiveM;
            gridColumnRepeat.Caption = Resx.Repeat;
            gridColumnDaysToRepeat.Caption = Resx.DaysToRepeat;
            gridColumnSecondsToPlay.Caption = Resx.RingingTimeS;
            simpleButtonNew.Text = Resx.New;
            simpleButtonEdit.Text = Resx.Edit;
            simpleButtonDelete.Text = Resx.Delete;
            simpleButtonExport.Text = Resx.Export;
            simpleButtonCancel.Text = Resx.Close;
        }

        /// <summary>
        /// Opens an alarm in DetailAlarm in a page of its own; once it closes (saved or not) its
        /// page goes and the list is read again.
        /// </summary>
        private void OpenDetail(string oidAlarm)
        {
            // "-1" opens an empty alarm. The detail is filled before it is added to the host.
            DetailAlarm detail = new DetailAlarm();
            detail.setFormMainReference(main);
            detail.AddAlarmDataToForm(oidAlarm);
            detail.Text = Resx.Buzzer;
            main.addXtraUserControl(detail);
            // Read after addXtraUserControl, so it is the container the host placed the detail in;
            // the handler casts it to an XtraTabPage.
            Control page = detail.Parent;
            // The handler runs on every disposal of the detail. It first checks the captured page
            // and this list, so it touches neither once either is being torn down.
            detail.Disposed += (s, e) =>
            {
                // When the main window closes, the pages go with it.
                if (page == null || page.IsDisposed || page.Disposing || IsDisposed || Disposing)
                {
                    return;
                }
                // The page is removed from the tabs before it is disposed; then the list reloads
                // and is shown again through the host.
                main.xtraTabControlMain.TabPages.Remove((DevExpress.XtraTab.XtraTabPage)page);
                page.Dispose();
                LoadAlarms();
                main.addXtraUserControl(this);
            };
        }

        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // "-1" marks a new record for the detail screen.
            OpenDetail("-1");
        }

        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            // Null when no row is focused, as on an empty grid. The id is read from the DataRow,
            // so the id column need not be visible.
            DataRow row = gridViewAlarms.GetFocusedDataRow();
            if (row == null)
            {
                XtraMessageBox.Show(Resx.YouMustChooseLineToEdit, Resx.Buzzer, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OpenDetail(row["idAlarm"].ToString());
        }

        private void gridViewAlarms_DoubleClick(object sender, EventArgs e)
        {
            // A double-click takes the edit path, including its warning when no row is focused.
            simpleButtonEdit_Click(sender, e);
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            DataRow row = gridViewAlarms.GetFocusedDataRow();
            if (row == null)
            {
                XtraMessageBox.Show(Resx.YouHaveToChooseALineToDelete, Resx.Buzzer, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Deletes only after a Yes answer, then reloads so the removed row disappears from the
            // grid.
            if (XtraMessageBox.Show(Resx.AreYouSureYouWantToDeleteTheSelectedRecord, Resx.Buzzer, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Parametro.appLogic.Logic.DbMethods.deleteAlarm(row["idAlarm"].ToString());
                LoadAlarms();
            }
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not a file is chosen; the suggested
            // file name is the localized title.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = Resx.Buzzer + ".xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridControlSearchAlarms.ExportToXlsx(dialog.FileName);
                }
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Without a host reference the button does nothing.
            if (main != null)
            {
                main.removeXtraUserControl(this);
            }
        }

        /// <summary>
        /// Disposes the components container, then the base control with its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, buttons and layout in code. Columns bind by FieldName, so those names
        /// must match the columns that getAllAlarms returns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupControlSearch = new GroupControl();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            gridControlSearchAlarms = new GridControl();
            gridViewAlarms = new GridView();
            gridColumnidAlarm = new GridColumn();
            gridColumnName = new GridColumn();
            gridColumnDate = new GridColumn();
            gridColumnTime = new GridColumn();
            gridColumnEnable = new GridColumn();
            gridColumnRepeat = new GridColumn();
            gridColumnDaysToRepeat = new GridColumn();
            gridColumnSecondsToPlay = new GridColumn();
            repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            repositoryItemRadioGroup1 = new RepositoryItemRadioGroup();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            simpleButtonNew = new SimpleButton();
            simpleButtonEdit = new SimpleButton();
            simpleButtonDelete = new SimpleButton();
            simpleButtonExport = new SimpleButton();
            simpleButtonCancel = new SimpleButton();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            SuspendLayout();

            gridColumnidAlarm.FieldName = "idAlarm";
            gridColumnidAlarm.Caption = GeneralUtils.GetResourceByName("Id");
            gridColumnName.FieldName = "name";
            gridColumnName.Visible = true;
            gridColumnDate.FieldName = "date";
            gridColumnDate.Visible = true;
            gridColumnTime.FieldName = "time";
            gridColumnTime.Visible = true;
            gridColumnEnable.FieldName = "active";
            gridColumnEnable.Visible = true;
            gridColumnRepeat.FieldName = "repeat";
            gridColumnRepeat.Visible = true;
            gridColumnDaysToRepeat.FieldName = "daysToRepeat";
            gridColumnDaysToRepeat.Visible = true;
            gridColumnSecondsToPlay.FieldName = "secondsToPlay";
            gridColumnSecondsToPlay.Visible = true;
            gridControlSearchAlarms.Name = "gridControlSearchAlarms";
            gridControlSearchAlarms.MainView = gridViewAlarms;
            gridViewAlarms.GridControl = gridControlSearchAlarms;
            gridViewAlarms.Columns.AddRange(new GridColumn[] { gridColumnidAlarm, gridColumnName, gridColumnDate, gridColumnTime, gridColumnEnable, gridColumnRepeat, gridColumnDaysToRepeat, gridColumnSecondsToPlay });
            gridViewAlarms.DoubleClick += gridViewAlarms_DoubleClick;

            simpleButtonNew.Name = "simpleButtonNew";
            simpleButtonNew.Click += simpleButtonNew_Click;
            simpleButtonEdit.Name = "simpleButtonEdit";
            simpleButtonEdit.Click += simpleButtonEdit_Click;
            simpleButtonDelete.Name = "simpleButtonDelete";
            simpleButtonDelete.Click += simpleButtonDelete_Click;
            simpleButtonExport.Name = "simpleButtonExport";
            simpleButtonExport.Click += simpleButtonExport_Click;
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Click += simpleButtonCancel_Click;

            layoutControlItem4.Control = simpleButtonNew;
            layoutControlItem4.TextVisible = false;
            layoutControlItem6.Control = simpleButtonEdit;
            layoutControlItem6.TextVisible = false;
            layoutControlItem7.Control = simpleButtonDelete;
            layoutControlItem7.TextVisible = false;
            layoutControlItem3.Control = simpleButtonExport;
            layoutControlItem3.TextVisible = false;
            layoutControlItem5.Control = gridControlSearchAlarms;
            layoutControlItem5.TextVisible = false;
            layoutControlItem1.Control = simpleButtonCancel;
            layoutControlItem1.TextVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem4, layoutControlItem6, layoutControlItem7, layoutControlItem3, layoutControlItem5, emptySpaceItem1, layoutControlItem1 });
            layoutControl1.Controls.AddRange(new System.Windows.Forms.Control[] { simpleButtonNew, simpleButtonEdit, simpleButtonDelete, simpleButtonExport, gridControlSearchAlarms, simpleButtonCancel });
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Dock = DockStyle.Fill;
            groupControlSearch.Name = "groupControlSearch";
            groupControlSearch.Dock = DockStyle.Fill;
            groupControlSearch.Controls.Add(layoutControl1);
            Controls.Add(groupControlSearch);
            Name = "ShowAlarm";
            Size = new System.Drawing.Size(900, 500);
            ResumeLayout(false);
        }
    }
}
