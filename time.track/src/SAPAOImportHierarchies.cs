/*
 * Reads a hierarchy file through the SAP logic, shows it in a grid and imports it. Refresh loads
 * the file named in the path box into result and binds it to the grid. The Refresh button then
 * passes result to the import, so result carries the data between the two steps.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using time.track.framework;
using DevExpress.Utils.Extensions;
using time.track.logic;
using log4net.Repository.Hierarchy;
using System.Security.Cryptography;
using System.Data;

namespace time.track
{
    /// <summary>
    /// Imports organisational hierarchies from the file named in the path box. Each grid row has
    /// the columns set up in InitializeComponent.
    /// </summary>
    [ToolboxItem(false)]
    public class SAPAOImportHierarchies : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by SetPatternFormReference, and null until then.
        /// </summary>
        private Integration_SAP patternForm = null;

        /// <summary>
        /// The last table read by Refresh. It is kept when a later Refresh finds a blank path.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Used both to read the file and to import its table.
        /// </summary>
        private readonly time.track.logic.SAP sap;


        //The main form of the program
        private readonly FormMain main;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCdHrq;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsHrq;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCdRsp1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCdRsp2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCdHrqPai;

        public SAPAOImportHierarchies(FormMain main)
        {
            this.main = main;
            this.sap = new time.track.logic.SAP(Parametro.appLogic.Logic);

            InitializeComponent();
            InitializeLanguageResource();
        }

        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;

        }

        /// <summary>
        /// Needs InitializeComponent to have run, because it creates the controls and sets the
        /// this.Name used as the translation key.
        /// </summary>
        public void InitializeLanguageResource()
        {
            main.Localize(this);
        }




        #region Helpers


        /// <summary>
        /// The base Refresh is never called, so calling Refresh here forces no repaint of the
        /// control.
        /// </summary>
        public override void Refresh()
        {
            // A blank path keeps the rows shown.
            if (string.IsNullOrWhiteSpace(getpath())) return;

            // The path is read a second time, untrimmed, and passed as typed.
            result = sap.importFileHierarchiesAO(getpath());
            // Replaces the grid's table. The grid shows the columns named CdHrq, DsHrq, CdRsp1,
            // CdRsp2 and CdHrqPai.
            gridControl1.DataSource = result;
        }


        // Events

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Reads the file in the path box and imports its hierarchies, as the employees screen
            // does.
            Refresh();
            // With a blank path, the earlier table, if there is one, is imported again. If nothing
            // has been read yet, result is null and nothing happens.
            if (result != null) sap.importDataTableHierarchiesAO(result);
        }

        private void widthEllipsisLabel2_Click(object sender, EventArgs e)
        {

        }

        private string getpath()
        {
            // Gives back the path text unchanged, empty if nothing was typed.
            return textEditFilePath.Text;
        }

        #endregion

        /// <summary>
        /// Only imageCollection1 is owned by components. Child controls go through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and binds five grid columns, at visible indexes 0 to 4, to the
        /// hierarchy field names. No captions are set for these columns here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonChooseLocation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFilePath = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnCdHrq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsHrq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCdRsp1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCdRsp2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCdHrqPai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonChooseLocation);
            this.layoutControl1.Controls.Add(this.textEditFilePath);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.simpleButtonExport);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // simpleButtonChooseLocation
            // 
            this.simpleButtonChooseLocation.Name = "simpleButtonChooseLocation";
            this.simpleButtonChooseLocation.Text = GeneralUtils.GetResourceByName("ChooseLocation");
            // 
            // textEditFilePath
            // 
            this.textEditFilePath.Name = "textEditFilePath";
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Text = GeneralUtils.GetResourceByName("Refresh");
            this.simpleButtonRefresh.Click += new System.EventHandler(this.simpleButtonRefresh_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Text = GeneralUtils.GetResourceByName("Close");
            // 
            // simpleButtonExport
            // 
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Text = GeneralUtils.GetResourceByName("Export");
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCdHrq,
            this.gridColumnDsHrq,
            this.gridColumnCdRsp1,
            this.gridColumnCdRsp2,
            this.gridColumnCdHrqPai});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // grid columns
            // 
            this.gridColumnCdHrq.Name = "gridColumnCdHrq";
            this.gridColumnCdHrq.FieldName = "CdHrq";
            this.gridColumnCdHrq.VisibleIndex = 0;
            this.gridColumnDsHrq.Name = "gridColumnDsHrq";
            this.gridColumnDsHrq.FieldName = "DsHrq";
            this.gridColumnDsHrq.VisibleIndex = 1;
            this.gridColumnCdRsp1.Name = "gridColumnCdRsp1";
            this.gridColumnCdRsp1.FieldName = "CdRsp1";
            this.gridColumnCdRsp1.VisibleIndex = 2;
            this.gridColumnCdRsp2.Name = "gridColumnCdRsp2";
            this.gridColumnCdRsp2.FieldName = "CdRsp2";
            this.gridColumnCdRsp2.VisibleIndex = 3;
            this.gridColumnCdHrqPai.Name = "gridColumnCdHrqPai";
            this.gridColumnCdHrqPai.FieldName = "CdHrqPai";
            this.gridColumnCdHrqPai.VisibleIndex = 4;
            // 
            // repository items
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Control = this.simpleButtonExport;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem8.Control = this.simpleButtonRefresh;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem9.Control = this.textEditFilePath;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem10.Control = this.simpleButtonChooseLocation;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            // 
            // SAPAOImportHierarchies
            // 
            this.Controls.Add(this.layoutControl1);
            this.Name = "SAPAOImportHierarchies";
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
