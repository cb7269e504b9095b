/*
 * Builds a screen that adds income-tax withholding entries and edits their rates in place. The
 * constructor installs the layout localizer, builds the controls, then fills five lookups and
 * binds one table, _dtManageIRS, to both grids. Save checks the five lookups and the number field
 * through dxErrorProvider1, inserts one entry from the selected ids, and then queries the table
 * again. Edits in gridView2 are written back one cell at a time, chosen by column Name. gridView1
 * shows the same rows with their describing columns, and a click on gridControl1 reloads the
 * shared table for both grids.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using time.track.utils;
using System.Data;
using time.track.logic;

namespace time.track {
    /// <summary>
    /// Settings screen for income-tax withholding entries. The five lookups plus the number field
    /// define a new entry, and edits in the second grid are written back one cell at a time.
    /// </summary>
    public class ManageIRS : XtraUserControl {
        /// <summary>
        /// _dtManageIRS is the one table behind both grids, so gridView1 and gridView2 show the
        /// same rows. refresh replaces it with a new table instead of changing it, and both grids
        /// are rebound each time.
        /// </summary>
        DataTable _dtManageIRS, _dtAccompanimentType,  _dtDelivery;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupConsultCriteries;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// dxErrorProvider1 is the only gate for Save: any warning set on a field leaves HasErrors
        /// true, and the insert is skipped.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// textEditDocNumber supplies the decimal passed to InsertManageIRS between the
        /// client-supplier id and the disabled-person id.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditDocNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditHolders;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditMaritalStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditClientSupplierTable;
        private DevExpress.XtraEditors.LookUpEdit lookUpZone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditDisabledPerson;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// This column must stay first in gridView2. InitializeComponent copies gridView2's columns
        /// into gridView1 starting at index 1, and that is what keeps the id out of the list grid.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnidManageIRS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIncomeValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaxDependent0;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaxDependent01;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaxDependent02;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaxDependent03;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaxDependent04;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaxDependent05;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaxAbove;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFixed;

        /// <summary>
        /// The localizer is installed before InitializeComponent builds the layout controls. Data
        /// loads last because it fills lookups that must already exist.
        /// </summary>
        public ManageIRS() {
            InitializeLanguageResource();
            InitializeComponent();

            LoadInitialData();
        }

        /// <summary>
        /// The active layout localizer is replaced only when it is missing or of another type, so
        /// repeated calls keep the same instance.
        /// </summary>
        public void InitializeLanguageResource() {
            // XtraLayoutLocalizer.Active is a static property, so the localizer installed here is
            // shared by every layout control created afterwards, not only by this screen.
            if ( DevExpress.XtraLayout.Localization.XtraLayoutLocalizer.Active == null || !( DevExpress.XtraLayout.Localization.XtraLayoutLocalizer.Active is MyXtraLayoutLocalizer ) )
                DevExpress.XtraLayout.Localization.XtraLayoutLocalizer.Active = new MyXtraLayoutLocalizer();
        }
        /// <summary>
        /// Members have explicit values, so reordering them does not change the numbers they map
        /// to.
        /// </summary>
        public enum Zone {
                Angola = 1,
                Portugal_Continental = 2,
                Portugal_Açores = 3,
                Portugal_Madeira = 4,
                Moçambique = 5
            }
        /// <summary>
        /// Holders and MaritalStatus both give Indiferente the value -1, which keeps it apart from
        /// their other values, which start at 1.
        /// </summary>
        public enum Holders {
            Indiferente = -1,
            Titular_1 = 1,
            Titular_2 = 2,
        }
        public enum MaritalStatus {
            Indiferente = -1,
            Solteiro = 1,
            Casado = 2,
            Divorciado = 3,
            Viuvo = 4,
            Uniao_Facto = 5
        }
        /// <summary>
        /// DisabledPerson alone starts at 0, so Não is 0 and Sim is 1.
        /// </summary>
        public enum DisabledPerson {
            Não = 0,
            Sim = 1
        }

        /// <summary>
        /// Each lookup is rebuilt the same way. ValueMember is the id later passed to
        /// InsertManageIRS, and DisplayMember is the text shown in the box.
        /// </summary>
        public void LoadInitialData() {
            _dtManageIRS = DataAccess.Instance.GetManageIRSList("");
            // Both grids take the same table, so a cell edited in gridView2 changes the same
            // DataRow that gridView1 lists.
            gridControl1.DataSource = _dtManageIRS;
            gridControl2.DataSource = _dtManageIRS;
           // Columns are cleared before adding, so calling this method again does not stack
           // duplicate columns.
           lookUpZone.Properties.Columns.Clear();
           // The field name "AreaDescription" must match a column of the table from GetIrsAreas.
           // The Columns indexer on the next line finds this column by the same string, so the two
           // must change together.
           lookUpZone.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AreaDescription", Languages.GetTag("tag1289", "Area")));
           lookUpZone.Properties.Columns["AreaDescription"].Width = 210;
            lookUpZone.Properties.DisplayMember = "AreaDescription";
            // The idIrsArea of the picked row becomes EditValue, and btSave_Click turns it into
            // the first InsertManageIRS argument with Convert.ToInt32.
            lookUpZone.Properties.ValueMember = "idIrsArea";
            lookUpZone.Properties.DataSource = DataAccess.Instance.GetIrsAreas();

            lookUpEditHolders.Properties.Columns.Clear();
            lookUpEditHolders.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HolderDescription", Languages.GetTag("tag2345", "Titular")));
            lookUpEditHolders.Properties.Columns["HolderDescription"].Width = 210;
            lookUpEditHolders.Properties.DisplayMember = "HolderDescription";
            lookUpEditHolders.Properties.ValueMember = "idIrsHolder";
            lookUpEditHolders.Properties.DataSource = DataAccess.Instance.GetIrsHolders();

            lookUpEditMaritalStatus.Properties.Columns.Clear();
            lookUpEditMaritalStatus.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MaritalStatusDescription", Languages.GetTag("tag2430", "Estado Civil")));
            lookUpEditMaritalStatus.Properties.Columns["MaritalStatusDescription"].Width = 210;
            lookUpEditMaritalStatus.Properties.DisplayMember = "MaritalStatusDescription";
            lookUpEditMaritalStatus.Properties.ValueMember = "idIrsMaritalStatus";
            lookUpEditMaritalStatus.Properties.DataSource = DataAccess.Instance.GetIrsMaritalStatus();

            lookUpEditClientSupplierTable.Properties.Columns.Clear();
            lookUpEditClientSupplierTable.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ClientSupplierTableDescription", Languages.GetTag("tag56", "Descrição")));            
            lookUpEditClientSupplierTable.Properties.Columns["ClientSupplierTableDescription"].Width = 210;
            lookUpEditClientSupplierTable.Properties.DisplayMember = "ClientSupplierTableDescription";
            lookUpEditClientSupplierTable.Properties.ValueMember = "idIrsClientSupplierTable";
            lookUpEditClientSupplierTable.Properties.DataSource = DataAccess.Instance.GetIrsClientSupplierTables();       
            
            lookUpEditDisabledPerson.Properties.Columns.Clear();
            lookUpEditDisabledPerson.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InvalidDescription", Languages.GetTag("tag2433", "Pessoa com Invalides")));
            lookUpEditDisabledPerson.Properties.Columns["InvalidDescription"].Width = 210;
            lookUpEditDisabledPerson.Properties.DisplayMember = "InvalidDescription";
            lookUpEditDisabledPerson.Properties.ValueMember = "idIrsInvalid";
            // The idIrsInvalid of the picked row becomes the last InsertManageIRS argument.
            lookUpEditDisabledPerson.Properties.DataSource = DataAccess.Instance.GetIrsInvalid();           
        }

        /// <summary>
        /// Every lookup is checked before deciding, so all empty fields are flagged in one pass.
        /// ClearErrors drops the warnings left from the previous click. The number field is only
        /// flagged when it holds text that is not a number; left empty it counts as 0.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            // EditValue is null until a row is picked, and an empty string also counts as unset.
            // On a fresh screen, the first click therefore flags all five lookups.
            if (lookUpZone.EditValue == null || string.IsNullOrEmpty(lookUpZone.EditValue.ToString()))
            {
                dxErrorProvider1.SetError(lookUpZone, Languages.GetTag(4040, "Campo vazio"), ErrorType.Warning);
            }
            if (lookUpEditHolders.EditValue == null || string.IsNullOrEmpty(lookUpEditHolders.EditValue.ToString()))
            {
                dxErrorProvider1.SetError(lookUpEditHolders, Languages.GetTag(4040, "Campo vazio"), ErrorType.Warning);
            }

            if (lookUpEditMaritalStatus.EditValue == null || string.IsNullOrEmpty(lookUpEditMaritalStatus.EditValue.ToString()))
            {
                dxErrorProvider1.SetError(lookUpEditMaritalStatus, Languages.GetTag(4040, "Campo vazio"), ErrorType.Warning);
            }

            if (lookUpEditClientSupplierTable.EditValue == null || string.IsNullOrEmpty(lookUpEditClientSupplierTable.EditValue.ToString()))
            {
                dxErrorProvider1.SetError(lookUpEditClientSupplierTable, Languages.GetTag(4040, "Campo vazio"), ErrorType.Warning);
            }

            if (lookUpEditDisabledPerson.EditValue == null || string.IsNullOrEmpty(lookUpEditDisabledPerson.EditValue.ToString()))
            {
                dxErrorProvider1.SetError(lookUpEditDisabledPerson, Languages.GetTag(4040, "Campo vazio"), ErrorType.Warning);
            }

            decimal docNumber;
            // decimal.TryParse uses the current culture. Traced: "abc" fails and is not empty, so
            // it is flagged; "" fails but is empty, so nothing is flagged and docNumber stays 0;
            // "12" passes and docNumber is 12.
            if (!decimal.TryParse(Convert.ToString(textEditDocNumber.EditValue), out docNumber) && !string.IsNullOrEmpty(Convert.ToString(textEditDocNumber.EditValue)))
            {
                // The invalid-number warning uses Resx.Invalid rather than the empty-field tag, so
                // the two cases show different text.
                dxErrorProvider1.SetError(textEditDocNumber, time.track.logic.Resources.Localization.Resx.Invalid, ErrorType.Warning);
            }

            // Lookup values come back as objects, so each goes through ToString before
            // Convert.ToInt32.
            if (!dxErrorProvider1.HasErrors)
            {
               // An empty number field (null or cleared) leaves docNumber at 0; text that is not a
               // number was flagged above.
               DataAccess.Instance.InsertManageIRS(
                Convert.ToInt32(lookUpZone.EditValue.ToString()),
                Convert.ToInt32(lookUpEditHolders.EditValue.ToString()),
                Convert.ToInt32(lookUpEditMaritalStatus.EditValue.ToString()),
                Convert.ToInt32(lookUpEditClientSupplierTable.EditValue.ToString()),
                docNumber,
                Convert.ToInt32(lookUpEditDisabledPerson.EditValue.ToString())
               );
                // The list is fetched again rather than appended to, so the new entry shows with
                // the values the database assigned.
                refresh();
            }
        }

        /// <summary>
        /// This replaces the bound table with a fresh query, using the same empty argument as the
        /// initial load.
        /// </summary>
        private void refresh()
        {
            _dtManageIRS = DataAccess.Instance.GetManageIRSList("");
            // Each grid keeps pointing at the previous table until it is given the new one, so
            // both assignments are needed.
            gridControl1.DataSource = _dtManageIRS;
            gridControl2.DataSource = _dtManageIRS;
        }


        /// <summary>
        /// Every click on the list grid re-queries it, so the list always reflects the database
        /// after a click.
        /// </summary>
        private void gridControl1_Click(object sender, EventArgs e)
        {
            // gridControl2 shares _dtManageIRS, so a click on the list grid also reloads the rows
            // shown in the editable grid.
            refresh();
        }

        /// <summary>
        /// This handler is attached to gridView2, so the row id is read from gridView2 at the
        /// edited row handle. The case is chosen by column Name, not FieldName, so renaming a
        /// column drops its update silently. Each change is saved immediately and there is no
        /// separate save step.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
             // gridView2.Columns["idManageIRS"] finds gridColumnidManageIRS by its field name. The
             // value is turned into text because each Update call below takes the id as a string.
             string idManageIRS = gridView2.GetRowCellValue(e.RowHandle, gridView2.Columns["idManageIRS"]).ToString();
                // Columns whose Name matches no case are ignored, which includes the id column
                // itself.
                switch (e.Column.Name)
                {
                    // nameof(gridColumnIncomeValue) is the text "gridColumnIncomeValue". That is
                    // the same string InitializeComponent gives this column's Name, which is what
                    // lets the case match.
                    case nameof(gridColumnIncomeValue):
                    DataAccess.Instance.UpdateIRSIncomeValue(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    case nameof(gridColumnTaxDependent0):
                    DataAccess.Instance.UpdateIRSTaxDependent0(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    // Column TaxDependent01 has FieldName taxDependent1 and calls
                    // UpdateIRSTaxDependent1. The leading zero in 01 to 05 exists only in the
                    // column identifiers.
                    case nameof(gridColumnTaxDependent01):
                    DataAccess.Instance.UpdateIRSTaxDependent1(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    case nameof(gridColumnTaxDependent02):
                    DataAccess.Instance.UpdateIRSTaxDependent2(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    case nameof(gridColumnTaxDependent03):
                    DataAccess.Instance.UpdateIRSTaxDependent3(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    case nameof(gridColumnTaxDependent04):
                    DataAccess.Instance.UpdateIRSTaxDependent4(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    case nameof(gridColumnTaxDependent05):
                    DataAccess.Instance.UpdateIRSTaxDependent5(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    case nameof(gridColumnTaxAbove):
                    DataAccess.Instance.UpdateIRSTaxAbove(idManageIRS, Convert.ToDouble(e.Value));
                        break;
                    case nameof(gridColumnFixed):
                    // The Fixed column is stored as an integer while the others are stored as
                    // double. Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5
                    // becomes 4.
                    DataAccess.Instance.UpdateIRSFixed(idManageIRS, Convert.ToInt32(e.Value));
                        break;                    
                }
        }

        /// <summary>
        /// The DXErrorProvider is created with this container, so it is disposed here together with
        /// the other components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            // base.Dispose runs on both paths; only the components container is skipped when
            // disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Name set on each gridView2 column is the string gridView1_CellValueChanged switches
        /// on. gridView1 gets five describing columns, then a copy of gridView2's columns from
        /// index 1, each by FieldName and Caption. That gives 5 + 9 = 14 columns, none of them the
        /// id. Reordering gridView2's columns therefore changes which one is left out of gridView1.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSave = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDocNumber = new DevExpress.XtraEditors.TextEdit();
            this.lookUpZone = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEditHolders = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEditMaritalStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEditClientSupplierTable = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEditDisabledPerson = new DevExpress.XtraEditors.LookUpEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnidManageIRS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIncomeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaxDependent0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaxDependent01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaxDependent02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaxDependent03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaxDependent04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaxDependent05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTaxAbove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFixed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupConsultCriteries = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);

            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);

            this.gridColumnidManageIRS.Name = "gridColumnidManageIRS";
            this.gridColumnidManageIRS.FieldName = "idManageIRS";
            this.gridColumnidManageIRS.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnIncomeValue.Name = "gridColumnIncomeValue";
            this.gridColumnIncomeValue.FieldName = "incomeValue";
            this.gridColumnIncomeValue.Caption = GeneralUtils.GetResourceByName("IncomeValue");
            this.gridColumnTaxDependent0.Name = "gridColumnTaxDependent0";
            this.gridColumnTaxDependent0.FieldName = "taxDependent0";
            this.gridColumnTaxDependent0.Caption = GeneralUtils.GetResourceByName("TaxDependent0");
            this.gridColumnTaxDependent01.Name = "gridColumnTaxDependent01";
            this.gridColumnTaxDependent01.FieldName = "taxDependent1";
            this.gridColumnTaxDependent01.Caption = GeneralUtils.GetResourceByName("TaxDependent1");
            this.gridColumnTaxDependent02.Name = "gridColumnTaxDependent02";
            this.gridColumnTaxDependent02.FieldName = "taxDependent2";
            this.gridColumnTaxDependent02.Caption = GeneralUtils.GetResourceByName("TaxDependent2");
            this.gridColumnTaxDependent03.Name = "gridColumnTaxDependent03";
            this.gridColumnTaxDependent03.FieldName = "taxDependent3";
            this.gridColumnTaxDependent03.Caption = GeneralUtils.GetResourceByName("TaxDependent3");
            this.gridColumnTaxDependent04.Name = "gridColumnTaxDependent04";
            this.gridColumnTaxDependent04.FieldName = "taxDependent4";
            this.gridColumnTaxDependent04.Caption = GeneralUtils.GetResourceByName("TaxDependent4");
            this.gridColumnTaxDependent05.Name = "gridColumnTaxDependent05";
            this.gridColumnTaxDependent05.FieldName = "taxDependent5";
            this.gridColumnTaxDependent05.Caption = GeneralUtils.GetResourceByName("TaxDependent5");
            this.gridColumnTaxAbove.Name = "gridColumnTaxAbove";
            this.gridColumnTaxAbove.FieldName = "taxAbove";
            this.gridColumnTaxAbove.Caption = GeneralUtils.GetResourceByName("TaxAbove");
            this.gridColumnFixed.Name = "gridColumnFixed";
            this.gridColumnFixed.FieldName = "fixed";
            this.gridColumnFixed.Caption = GeneralUtils.GetResourceByName("Fixed");
            this.gridControl2.MainView = this.gridView2;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumnidManageIRS,
                this.gridColumnIncomeValue,
                this.gridColumnTaxDependent0,
                this.gridColumnTaxDependent01,
                this.gridColumnTaxDependent02,
                this.gridColumnTaxDependent03,
                this.gridColumnTaxDependent04,
                this.gridColumnTaxDependent05,
                this.gridColumnTaxAbove,
                this.gridColumnFixed});
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // The list of the entries: what defines an entry, named as its lookups name it, and its values.
            this.gridView1.Columns.AddVisible("description", Languages.GetTag("tag56", "Descrição"));
            this.gridView1.Columns.AddVisible("zone", Languages.GetTag("tag1289", "Area"));
            this.gridView1.Columns.AddVisible("holders", Languages.GetTag("tag2345", "Titular"));
            this.gridView1.Columns.AddVisible("maritalStatus", Languages.GetTag("tag2430", "Estado Civil"));
            this.gridView1.Columns.AddVisible("disabledPerson", Languages.GetTag("tag2433", "Pessoa com Invalides"));
            for (int i = 1; i < this.gridView2.Columns.Count; i++)
                this.gridView1.Columns.AddVisible(this.gridView2.Columns[i].FieldName, this.gridView2.Columns[i].Caption);

            this.btSave.Name = "btSave";
            this.btSave.Text = GeneralUtils.GetResourceByName("Save");
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            this.panel1.Controls.Add(this.btSave);

            this.textEditDocNumber.Name = "textEditDocNumber";
            this.layoutControl1.Controls.Add(this.textEditDocNumber);
            this.lookUpZone.Name = "lookUpZone";
            this.layoutControl1.Controls.Add(this.lookUpZone);
            this.lookUpEditHolders.Name = "lookUpEditHolders";
            this.layoutControl1.Controls.Add(this.lookUpEditHolders);
            this.lookUpEditMaritalStatus.Name = "lookUpEditMaritalStatus";
            this.layoutControl1.Controls.Add(this.lookUpEditMaritalStatus);
            this.lookUpEditClientSupplierTable.Name = "lookUpEditClientSupplierTable";
            this.layoutControl1.Controls.Add(this.lookUpEditClientSupplierTable);
            this.lookUpEditDisabledPerson.Name = "lookUpEditDisabledPerson";
            this.layoutControl1.Controls.Add(this.lookUpEditDisabledPerson);
            this.layoutControl1.Controls.Add(this.panel1);
            this.gridControl1.Name = "gridControl1";
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.gridControl2.Name = "gridControl2";
            this.layoutControl1.Controls.Add(this.gridControl2);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this.groupControl1);
            this.Name = "ManageIRS";
        }

    }
}
