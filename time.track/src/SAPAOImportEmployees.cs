/*
 * Reads an employee file through the SAP logic, shows its rows in a grid and imports them. Refresh
 * loads the file named in the path box into result and binds it to the grid. The Refresh button
 * then passes that same table to the import, so result is the state that links the two steps.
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
    /// Imports employee records from the file named in the path box. The grid columns list the
    /// fields shown for each record.
    /// </summary>
    [ToolboxItem(false)]
    public class SAPAOImportEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the value given to SetPatternFormReference, and is null before that call.
        /// </summary>
        private Integration_SAP patternForm = null;

        /// <summary>
        /// The table read by the last Refresh that had a non-blank path. It stays in place until a
        /// later non-blank path replaces it.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// One instance both reads the file and imports the table.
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCodigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNmAbr;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCartao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCargo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsCargo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnArea;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsArea;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSubArea;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsSubArea;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGrupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsGrupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSubgrupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsSubgrupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCCst;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsCCst;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUnidOrg;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDsUnidOrg;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSexo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDependentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDiasFerias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDtIniAct;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDtFimAct;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDtNasc;

        /// <summary>
        /// sap is created before InitializeComponent here; InitializeLanguageResource still needs
        /// both main and the built controls.
        /// </summary>
        public SAPAOImportEmployees(FormMain main)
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
        /// Call after InitializeComponent. The controls and this.Name it sets are the lookup keys
        /// for each translated text.
        /// </summary>
        public void InitializeLanguageResource()
        {
            main.Localize(this);
        }




        #region Helpers


        /// <summary>
        /// Overrides Control.Refresh without calling the base, so Refresh on this control forces no
        /// repaint.
        /// </summary>
        public override void Refresh()
        {
            // A blank path keeps the rows shown.
            if (string.IsNullOrWhiteSpace(getpath())) return;

            // getpath is read a second time here, and the same untrimmed text that passed the
            // check goes to importFileEmployeesAO.
            result = sap.importFileEmployeesAO(getpath());
            // Binding replaces the grid's previous table. The grid shows values only from columns
            // whose names match the 25 field names set in InitializeComponent.
            gridControl1.DataSource = result;
        }

        // Events

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // The path text is passed as read, with no check that the file exists: the file's
            // employees are shown and imported.
            Refresh();
            // After a blank path, Refresh returns early and result still holds the table from an
            // earlier read, so that table is imported again. Before any read, result is null and
            // nothing is imported.
            if (result != null) sap.importDataTableEmployeesAO(result);

        }

        private void widthEllipsisLabel2_Click(object sender, EventArgs e)
        {

        }

        private string getpath()
        {
            // Returns the raw text, untrimmed, and empty when nothing was entered.
            return textEditFilePath.Text;
        }

        #endregion

        /// <summary>
        /// components holds imageCollection1. The controls in Controls are disposed by
        /// base.Dispose.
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
        /// Builds the controls and binds 25 grid columns, at visible indexes 0 to 24, to the field
        /// names from Codigo to DtNasc. No captions are set for these columns here.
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
            this.gridColumnCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNmAbr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCartao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCargo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsCargo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSubArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsSubArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSubgrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsSubgrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCCst = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsCCst = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUnidOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDsUnidOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSexo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDependentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDiasFerias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDtIniAct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDtFimAct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDtNasc = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridColumnCodigo,
            this.gridColumnNome,
            this.gridColumnNmAbr,
            this.gridColumnCartao,
            this.gridColumnCargo,
            this.gridColumnDsCargo,
            this.gridColumnArea,
            this.gridColumnDsArea,
            this.gridColumnSubArea,
            this.gridColumnDsSubArea,
            this.gridColumnGrupo,
            this.gridColumnDsGrupo,
            this.gridColumnSubgrupo,
            this.gridColumnDsSubgrupo,
            this.gridColumnCCst,
            this.gridColumnDsCCst,
            this.gridColumnUnidOrg,
            this.gridColumnDsUnidOrg,
            this.gridColumnSexo,
            this.gridColumnDependentes,
            this.gridColumnDiasFerias,
            this.gridColumnEmail,
            this.gridColumnDtIniAct,
            this.gridColumnDtFimAct,
            this.gridColumnDtNasc});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // grid columns
            // 
            this.gridColumnCodigo.Name = "gridColumnCodigo";
            this.gridColumnCodigo.FieldName = "Codigo";
            this.gridColumnCodigo.VisibleIndex = 0;
            this.gridColumnNome.Name = "gridColumnNome";
            this.gridColumnNome.FieldName = "Nome";
            this.gridColumnNome.VisibleIndex = 1;
            this.gridColumnNmAbr.Name = "gridColumnNmAbr";
            this.gridColumnNmAbr.FieldName = "NmAbr";
            this.gridColumnNmAbr.VisibleIndex = 2;
            this.gridColumnCartao.Name = "gridColumnCartao";
            this.gridColumnCartao.FieldName = "Cartao";
            this.gridColumnCartao.VisibleIndex = 3;
            this.gridColumnCargo.Name = "gridColumnCargo";
            this.gridColumnCargo.FieldName = "Cargo";
            this.gridColumnCargo.VisibleIndex = 4;
            this.gridColumnDsCargo.Name = "gridColumnDsCargo";
            this.gridColumnDsCargo.FieldName = "DsCargo";
            this.gridColumnDsCargo.VisibleIndex = 5;
            this.gridColumnArea.Name = "gridColumnArea";
            this.gridColumnArea.FieldName = "Area";
            this.gridColumnArea.VisibleIndex = 6;
            this.gridColumnDsArea.Name = "gridColumnDsArea";
            this.gridColumnDsArea.FieldName = "DsArea";
            this.gridColumnDsArea.VisibleIndex = 7;
            this.gridColumnSubArea.Name = "gridColumnSubArea";
            this.gridColumnSubArea.FieldName = "SubArea";
            this.gridColumnSubArea.VisibleIndex = 8;
            this.gridColumnDsSubArea.Name = "gridColumnDsSubArea";
            this.gridColumnDsSubArea.FieldName = "DsSubArea";
            this.gridColumnDsSubArea.VisibleIndex = 9;
            this.gridColumnGrupo.Name = "gridColumnGrupo";
            this.gridColumnGrupo.FieldName = "Grupo";
            this.gridColumnGrupo.VisibleIndex = 10;
            this.gridColumnDsGrupo.Name = "gridColumnDsGrupo";
            this.gridColumnDsGrupo.FieldName = "DsGrupo";
            this.gridColumnDsGrupo.VisibleIndex = 11;
            this.gridColumnSubgrupo.Name = "gridColumnSubgrupo";
            this.gridColumnSubgrupo.FieldName = "Subgrupo";
            this.gridColumnSubgrupo.VisibleIndex = 12;
            this.gridColumnDsSubgrupo.Name = "gridColumnDsSubgrupo";
            this.gridColumnDsSubgrupo.FieldName = "DsSubgrupo";
            this.gridColumnDsSubgrupo.VisibleIndex = 13;
            this.gridColumnCCst.Name = "gridColumnCCst";
            this.gridColumnCCst.FieldName = "CCst";
            this.gridColumnCCst.VisibleIndex = 14;
            this.gridColumnDsCCst.Name = "gridColumnDsCCst";
            this.gridColumnDsCCst.FieldName = "DsCCst";
            this.gridColumnDsCCst.VisibleIndex = 15;
            this.gridColumnUnidOrg.Name = "gridColumnUnidOrg";
            this.gridColumnUnidOrg.FieldName = "UnidOrg";
            this.gridColumnUnidOrg.VisibleIndex = 16;
            this.gridColumnDsUnidOrg.Name = "gridColumnDsUnidOrg";
            this.gridColumnDsUnidOrg.FieldName = "DsUnidOrg";
            this.gridColumnDsUnidOrg.VisibleIndex = 17;
            this.gridColumnSexo.Name = "gridColumnSexo";
            this.gridColumnSexo.FieldName = "Sexo";
            this.gridColumnSexo.VisibleIndex = 18;
            this.gridColumnDependentes.Name = "gridColumnDependentes";
            this.gridColumnDependentes.FieldName = "Dependentes";
            this.gridColumnDependentes.VisibleIndex = 19;
            this.gridColumnDiasFerias.Name = "gridColumnDiasFerias";
            this.gridColumnDiasFerias.FieldName = "DiasFerias";
            this.gridColumnDiasFerias.VisibleIndex = 20;
            this.gridColumnEmail.Name = "gridColumnEmail";
            this.gridColumnEmail.FieldName = "Email";
            this.gridColumnEmail.VisibleIndex = 21;
            this.gridColumnDtIniAct.Name = "gridColumnDtIniAct";
            this.gridColumnDtIniAct.FieldName = "DtIniAct";
            this.gridColumnDtIniAct.VisibleIndex = 22;
            this.gridColumnDtFimAct.Name = "gridColumnDtFimAct";
            this.gridColumnDtFimAct.FieldName = "DtFimAct";
            this.gridColumnDtFimAct.VisibleIndex = 23;
            this.gridColumnDtNasc.Name = "gridColumnDtNasc";
            this.gridColumnDtNasc.FieldName = "DtNasc";
            this.gridColumnDtNasc.VisibleIndex = 24;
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
            // SAPAOImportEmployees
            // 
            this.Controls.Add(this.layoutControl1);
            this.Name = "SAPAOImportEmployees";
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
