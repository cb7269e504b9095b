/*
 * Lists the alerts in a grid with new, edit, delete and export actions. New and edit build a
 * DetailAlerts editor, fill it through AddAlertsDataToForm and hand it to the host window. The
 * list waits for that editor's Disposed event, then drops its tab page, reloads and shows itself
 * again. Loading happens in the constructor, while the host reference is set later and is needed
 * before opening a detail.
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
    /// Kept out of the designer toolbox. Hosting the control from code is unaffected.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowAlerts : XtraUserControl
    {
        private FormMain main;
        /// <summary>
        /// Table from the last LoadAlerts call; the grid is bound to it.
        /// </summary>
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

        /// <summary>
        /// The list of the alerts (the portal's ListAlerts): new, edit, delete and export; an alert
        /// is edited in DetailAlerts.
        /// </summary>
        public ShowAlerts()
        {
            // The grid is filled here, so the data layer must already be available when the
            // control is created.
            InitializeComponent();
            InitializeLanguageResource();
            LoadAlerts();
        }

        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Fills the grid with the alerts.
        /// </summary>
        public void LoadAlerts()
        {
            // Each call reads all alerts again and rebinds, replacing the previous table.
            DtAllAlerts = Parametro.appLogic.Logic.DbMethods.getAllAlerts();
            gridControlAlerts.DataSource = DtAllAlerts;
        }

        public void InitializeLanguageResource()
        {
            groupControlSearch.Text = Resx.Alerts;
            gridColumnName.Caption = Resx.Name;
            gridColumnActive.Caption = Resx.ActiveM;
            simpleButtonNew.Text = Resx.New;
            simpleButtonEdit.Text = Resx.Edit;
            simpleButtonDelete.Text = Resx.Delete;
            simpleButtonExport.Text = Resx.Export;
            simpleButtonCancel.Text = Resx.Close;
        }

        /// <summary>
        /// Opens an alert in DetailAlerts in a page of its own; once it closes (saved or not) its
        /// page goes and the list is read again.
        /// </summary>
        private void OpenDetail(string idAlerts)
        {
            DetailAlerts detail = new DetailAlerts();
            detail.setFormMainReference(main);
            // The editor is filled before it is shown; "-1" gives the defaults of a new alert.
            detail.AddAlertsDataToForm(idAlerts);
            detail.Text = Resx.Alerts;
            main.addXtraUserControl(detail);
            // Taken after the host adds the detail, so it is the tab page holding it; the handler
            // casts it to an XtraTabPage.
            Control page = detail.Parent;
            // Runs when DetailAlerts disposes itself after saving or closing. The guard skips the
            // cleanup when the page or this list is already going away.
            detail.Disposed += (s, e) =>
            {
                // When the main window closes, the pages go with it.
                if (page == null || page.IsDisposed || page.Disposing || IsDisposed || Disposing)
                {
                    return;
                }
                // Removing the page before disposing it keeps the tab control from holding a
                // disposed page; the list is then reloaded and shown through the host again.
                main.xtraTabControlMain.TabPages.Remove((DevExpress.XtraTab.XtraTabPage)page);
                page.Dispose();
                LoadAlerts();
                main.addXtraUserControl(this);
            };
        }

        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // "-1" tells DetailAlerts to start a new alert.
            OpenDetail("-1");
        }

        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            // Null when no row is focused. The id comes from the DataRow itself, so it does not
            // depend on the id column being shown.
            DataRow row = gridViewAlerts.GetFocusedDataRow();
            if (row == null)
            {
                XtraMessageBox.Show(Resx.YouMustChooseLineToEdit, Resx.Alerts, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OpenDetail(row["idAlerts"].ToString());
        }

        private void gridViewAlerts_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the edit handler, so a double-click with no focused row shows the same
            // warning.
            simpleButtonEdit_Click(sender, e);
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            DataRow row = gridViewAlerts.GetFocusedDataRow();
            if (row == null)
            {
                XtraMessageBox.Show(Resx.YouHaveToChooseALineToDelete, Resx.Alerts, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The alert is deleted only on Yes, and the grid is reloaded afterwards.
            if (XtraMessageBox.Show(Resx.AreYouSureYouWantToDeleteTheSelectedRecord, Resx.Alerts, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Parametro.appLogic.Logic.DbMethods.deleteAlerts(row["idAlerts"].ToString());
                LoadAlerts();
            }
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends; the default file name is the localized
            // title with an .xlsx extension.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = Resx.Alerts + ".xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridControlAlerts.ExportToXlsx(dialog.FileName);
                }
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // The button does nothing until the host reference is set.
            if (main != null)
            {
                main.removeXtraUserControl(this);
            }
        }

        /// <summary>
        /// Disposes the components container before the base disposal.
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
        /// Creates the grid, buttons and layout in code. Grid columns bind by FieldName to
        /// idAlerts, name and active, so these must match the columns that getAllAlerts returns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupControlSearch = new GroupControl();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            gridControlAlerts = new GridControl();
            gridViewAlerts = new GridView();
            gridColumnidAlerts = new GridColumn();
            gridColumnName = new GridColumn();
            gridColumnActive = new GridColumn();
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

            gridColumnidAlerts.FieldName = "idAlerts";
            gridColumnidAlerts.Caption = GeneralUtils.GetResourceByName("Id");
            gridColumnName.FieldName = "name";
            gridColumnName.Visible = true;
            gridColumnActive.FieldName = "active";
            gridColumnActive.Visible = true;
            gridControlAlerts.Name = "gridControlAlerts";
            gridControlAlerts.MainView = gridViewAlerts;
            gridViewAlerts.GridControl = gridControlAlerts;
            gridViewAlerts.Columns.AddRange(new GridColumn[] { gridColumnidAlerts, gridColumnName, gridColumnActive });
            gridViewAlerts.DoubleClick += gridViewAlerts_DoubleClick;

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
            layoutControlItem5.Control = gridControlAlerts;
            layoutControlItem5.TextVisible = false;
            layoutControlItem1.Control = simpleButtonCancel;
            layoutControlItem1.TextVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem4, layoutControlItem6, layoutControlItem7, layoutControlItem3, layoutControlItem5, emptySpaceItem1, layoutControlItem1 });
            layoutControl1.Controls.AddRange(new Control[] { simpleButtonNew, simpleButtonEdit, simpleButtonDelete, simpleButtonExport, gridControlAlerts, simpleButtonCancel });
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Dock = DockStyle.Fill;
            groupControlSearch.Name = "groupControlSearch";
            groupControlSearch.Dock = DockStyle.Fill;
            groupControlSearch.Controls.Add(layoutControl1);
            Controls.Add(groupControlSearch);
            Name = "ShowAlerts";
            Size = new System.Drawing.Size(900, 500);
            ResumeLayout(false);
        }
    }
}
