/*
 * Manages social-security codes through one grid and an edit form that share the table allSS.
 * Clicking a grid row copies that row into the form and stores its id in idSelectedSS. Save then
 * inserts when idSelectedSS is empty, or updates that id, after checking allSS for another row
 * with the same code. Each successful save or delete reloads allSS from the database and rebinds
 * the grid, and Clean or a delete empties idSelectedSS to return the form to insert mode. Cancel
 * removes the screen through the FormMain reference given by setFormMainReference.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;

using time.track.logic;
using time.track.logic.Resources.Localization;

// Formulario que mostra a lista de SS

namespace time.track {
    /// <summary>
    /// Screen for adding, editing and deleting social-security codes with employer and employee
    /// rates. It is kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class ManageSS : XtraUserControl {
        /// <summary>
        /// main stays null until setFormMainReference is called, and Cancel does nothing while it
        /// is null.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Every reload in this class assigns allSS and the grid source together, so a row found in
        /// the grid can also be found here.
        /// </summary>
        DataTable allSS;
        /// <summary>
        /// An empty or null value means the form holds a new record, and the next save inserts.
        /// Otherwise this is the id, as text, of the row being edited.
        /// </summary>
        private string idSelectedSS;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditDescription;
        private DevExpress.XtraEditors.TextEdit textEditCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClean;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEditEnable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnidManageSS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompanyTax;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnable;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmployeeTax;
        private DevExpress.XtraEditors.TextEdit textEditCompanyTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEditEmployeeTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// This override reloads the data as well as repainting. allSS is kept as the same table
        /// the grid shows, because the duplicate check and the row lookup read from it.
        /// </summary>
        public override void Refresh() {
            DataTable dt = Parametro.appLogic.Logic.DbMethods.GetAllManageSS();
            allSS = dt;
            gridControl1.DataSource = dt;
        }

        // Construtor da classe
        public ManageSS() {
            InitializeComponent();
            // The constructor loads the table itself instead of calling Refresh, with the same
            // result for allSS and the grid.
            DataTable dt = Parametro.appLogic.Logic.DbMethods.GetAllManageSS();
            allSS = dt;            
            gridControl1.DataSource = dt;            
            layoutControlMain_Resize(null, null);
        }

        /// <summary>
        /// This is the only place main is set, so the host must call it after construction for
        /// Cancel to close the screen.
        /// </summary>
        public void setFormMainReference( FormMain fm ) {
            main = fm;
        }

        private void layoutControlMain_Resize(object sender, EventArgs e) {
            
        }

         //Guarsa as alterações efetuadas
        private void simpleButtonSave_Click(object sender, EventArgs e) {           
            // Only code and description are required. An empty rate converts to 0 when saved.
            bool hasErrors = false;
            // Clearing ErrorText first removes a warning from a field that has since been filled.
            // For example, a code left empty on one click and filled on the next carries no
            // warning on the second.
            textEditCode.ErrorText = "";
            textEditDescription.ErrorText = "";
            // A null EditValue and an empty string are both treated as empty.
            if ( textEditCode.EditValue == null || string.IsNullOrEmpty(textEditCode.EditValue.ToString()) ) {
                textEditCode.ErrorText = Languages.GetTag(4040, "Campo vazio");
                hasErrors = true;
            }
            if ( textEditDescription.EditValue == null || string.IsNullOrEmpty(textEditDescription.EditValue.ToString()) ) {
                textEditDescription.ErrorText = Languages.GetTag(4040, "Campo vazio");
                hasErrors = true;
            }

            // Both branches send the code through Convert.ToDecimal and back to text, so a code
            // typed as "007" is sent as "7". The rates are parsed in the current culture but
            // written with the invariant culture, so under a comma-decimal culture "1,5" is sent
            // as "1.5".
            if ( !hasErrors ) {
                // Adiciona a segurança social se for nova
                if ( string.IsNullOrEmpty(idSelectedSS) ) {
                    // The code goes through Convert.ToDecimal, so a code containing non-numeric
                    // text throws here. Enable is sent as 1 or 0.
                    bool valid = allSS.Select("code = " + Convert.ToDecimal(textEditCode.EditValue)).Length == 0 && Parametro.appLogic.Logic.DbMethods.AddManageSS(Convert.ToDecimal(textEditCode.EditValue).ToString(), textEditDescription.Text, Convert.ToDecimal(textEditCompanyTax.EditValue).ToString(CultureInfo.InvariantCulture), Convert.ToDecimal(textEditEmployeeTax.EditValue).ToString(CultureInfo.InvariantCulture), checkEditEnable.Checked) != null;
                    // Falha se a segurança social já existir
                    if ( valid ){
                        // AddManageSS runs only when the first half of the && finds no row with
                        // that code, and a null result from it also makes valid false. The reload
                        // puts the new code into allSS for later duplicate checks.
                        DataTable dt = Parametro.appLogic.Logic.DbMethods.GetAllManageSS();
                        allSS = dt;
                        gridControl1.DataSource = dt;
                        // Clearing the form also empties idSelectedSS, which returns the form to
                        // insert mode.
                        simpleButtonClean_Click(null, null);
                    }
                    else{
                        // This message appears both for a code already in allSS and for a null
                        // return from AddManageSS.
                        DevExpress.XtraEditors.XtraMessageBox.Show(Languages.GetTag(4041, "Segurança social já existente!"), Languages.GetTag(333, "Atenção"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Atualiza a segurança social
                else {
                     // The duplicate check runs against allSS in memory. Here valid becomes true
                     // when another row (a different id) already uses the same code, and that
                     // blocks the update. Codes are compared as strings, so "01" and "1" count as
                     // different.
                     bool valid = false;
                    foreach ( DataRow r in allSS.Rows ) {
                        // For example, take rows (id 3, code "10") and (id 5, code "20"). Editing
                        // id 5 to code "10" matches row 3 and blocks the update, while saving id 3
                        // with "10" skips its own row and goes ahead. The loop does not stop at
                        // the first match, but the outcome is the same.
                        if ( r["Code"].ToString() == textEditCode.Text && r["idManageSS"].ToString() != idSelectedSS ) {
                            valid = true;
                        }
                    }
                    if ( valid ) {
                        XtraMessageBox.Show(
                            Languages.GetTag(4004, "Segurança SociaL já existente!"),
                            Languages.GetTag(333, "Aviso"),
                            MessageBoxButtons.OK
                            );
                    }
                    else {
                       // idSelectedSS is parsed back to int to identify the row being updated.
                       Parametro.appLogic.Logic.DbMethods.UpdateManageSS(idSelectedSS, Convert.ToDecimal(textEditCode.EditValue).ToString(), textEditDescription.Text, Convert.ToDecimal(textEditCompanyTax.EditValue).ToString(CultureInfo.InvariantCulture), Convert.ToDecimal(textEditEmployeeTax.EditValue).ToString(CultureInfo.InvariantCulture), checkEditEnable.Checked);

                        // The update path also re-queries, so allSS holds the changed code before
                        // the next check, and clearing the form ends edit mode.
                        DataTable dt = Parametro.appLogic.Logic.DbMethods.GetAllManageSS();
                        allSS = dt;
                        gridControl1.DataSource = dt;
                        simpleButtonClean_Click(null, null);
                    }
                }
            }
        }

        // Limpa os campos do forumulario
        private void simpleButtonClean_Click(object sender, EventArgs e) {
            // Emptying the id is what switches the next save from update to insert.
            idSelectedSS = "";
            textEditCode.Text = "";
            textEditDescription.Text = "";
            textEditCompanyTax.Text = "";
            textEditEmployeeTax.Text = "";
            // Enable is reset to unchecked, so a new record starts disabled unless the box is
            // ticked.
            checkEditEnable.Checked = false;
        }

        //Ao carregar em cima da célula da grid
        private void gridControl1_Click(object sender, EventArgs e) {
            // The focused row is null when the grid has no rows, and then the form is left
            // unchanged.
            DataRow dr = gridView1.GetFocusedDataRow();
            if (dr != null) 
            {
                // The id comes from the clicked row; the other fields are then read from allSS by
                // that id.
                string id = dr["idManageSS"].ToString();
                // The filter is built from the id text, which works while ids are numeric.
                // DataRows[0] relies on the clicked row being in allSS, which holds because the
                // grid is bound to that same table.
                DataRow[] DataRows = allSS.Select("idManageSS = '" + id + "'");
                // ToString on a DBNull field gives an empty string, so a missing value shows as a
                // blank box.
                string code = DataRows[0]["Code"].ToString();
                string description = DataRows[0]["Description"].ToString();
                string companyTax = DataRows[0]["CompanyTax"].ToString();
                string employeeTax = DataRows[0]["EmployeeTax"].ToString();
                string enableValue = DataRows[0]["Enable"].ToString();

                // Enable is read back as text: the bit column reads "True" when enabled.
                bool enableChecked = enableValue == bool.TrueString ? true : false;

                idSelectedSS = id;
                textEditCode.Text = code;
                textEditDescription.Text = description;

                textEditCompanyTax.Text = companyTax;

                textEditEmployeeTax.Text = employeeTax;
                checkEditEnable.Checked = enableChecked;
            }
        }

        // Fecha o ecrã
        private void simpleButtonCancel_Click(object sender, EventArgs e) {
            if ( main != null )
                main.removeXtraUserControl(this);
        }

        //Eliminar SS
        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            // The delete acts on the focused grid row, not on idSelectedSS, so it can differ from
            // the record loaded in the form.
            DataRow dr = gridView1.GetFocusedDataRow();
            // With no focused row, for example when the grid is empty, nothing is asked or
            // deleted.
            if (dr == null)
                return;
            string id = dr["idManageSS"].ToString();

            DialogResult dialogResult = XtraMessageBox.Show(
                Languages.GetTag(2438, "Deseja apagar esta Segurança Social?"),
            Languages.GetTag(2415, "Confirmação"),
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question
            );

            // Any answer other than Yes leaves the data unchanged.
            if (dialogResult == DialogResult.Yes)
            {
                //se for usado em algum dado
                if ( !Parametro.appLogic.Logic.DbMethods.CanDeleteManageSS(id) )
                {
                    // A code still referenced elsewhere is kept, and only this message is shown.
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        Languages.GetTag(4299, "Segurança Social definida nos parâmetros.!"),
                        Languages.GetTag(333, "Atenção"),
                      MessageBoxButtons.OK,
                     MessageBoxIcon.Error
                    );
                }
                else
                {
                    // The table is reloaded after the delete, so allSS no longer holds the removed
                    // code, and the same code can then be added again.
                    Parametro.appLogic.Logic.DbMethods.DelManageSS(id);
                     DataTable dt = Parametro.appLogic.Logic.DbMethods.GetAllManageSS();
                    allSS = dt;
                    gridControl1.DataSource = dt;

                    // The form returns to insert mode so a later save cannot update the deleted
                    // id.
                    idSelectedSS = "";
                    // Setting EditValue to null rather than empty text means Convert.ToDecimal
                    // reads these rates as 0 on the next save.
                    textEditCode.EditValue = null;
                    textEditDescription.EditValue = null;
                    textEditCompanyTax.EditValue = null;
                    textEditEmployeeTax.EditValue = null;                
                }
            }
        }

        /// <summary>
        /// XtraLayoutLocalizer.Active is static, so a localizer set here is shared by all layout
        /// controls in the process. It is replaced only when it is not already a
        /// MyXtraLayoutLocalizer, so repeated calls keep one instance.
        /// </summary>
        public void InitializeLanguageResource() {
            if ( DevExpress.XtraLayout.Localization.XtraLayoutLocalizer.Active == null || !( DevExpress.XtraLayout.Localization.XtraLayoutLocalizer.Active is MyXtraLayoutLocalizer ) )
                DevExpress.XtraLayout.Localization.XtraLayoutLocalizer.Active = new MyXtraLayoutLocalizer();
        }

        /// <summary>
        /// Releases the components container when disposing is true; base.Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The id column is added to gridView1 but is the only one not set Visible. Its value stays
        /// in each DataRow, where the click and delete handlers read it. The two rate fields take
        /// their labels from the grid column captions, so the form and the grid show the same text.
        /// Every button and the grid get their Click handlers here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClean = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDescription = new DevExpress.XtraEditors.TextEdit();
            this.textEditCode = new DevExpress.XtraEditors.TextEdit();
            this.textEditCompanyTax = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmployeeTax = new DevExpress.XtraEditors.TextEdit();
            this.checkEditEnable = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnidManageSS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCompanyTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmployeeTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();

            this.gridColumnidManageSS.FieldName = "idManageSS";
            this.gridColumnidManageSS.Name = "gridColumnidManageSS";
            this.gridColumnCode.FieldName = "Code";
            this.gridColumnCode.Name = "gridColumnCode";
            this.gridColumnDescription.FieldName = "Description";
            this.gridColumnDescription.Name = "gridColumnDescription";
            this.gridColumnCompanyTax.FieldName = "CompanyTax";
            this.gridColumnCompanyTax.Name = "gridColumnCompanyTax";
            this.gridColumnEmployeeTax.FieldName = "EmployeeTax";
            this.gridColumnEmployeeTax.Name = "gridColumnEmployeeTax";
            this.gridColumnEnable.FieldName = "Enable";
            this.gridColumnEnable.Name = "gridColumnEnable";
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumnidManageSS,
                this.gridColumnCode,
                this.gridColumnDescription,
                this.gridColumnCompanyTax,
                this.gridColumnEmployeeTax,
                this.gridColumnEnable});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);

            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            this.simpleButtonClean.Name = "simpleButtonClean";
            this.simpleButtonClean.Click += new System.EventHandler(this.simpleButtonClean_Click);
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonDel.Click += new System.EventHandler(this.simpleButtonDel_Click);

            this.layoutControlMain.Controls.Add(this.textEditCode);
            this.layoutControlMain.Controls.Add(this.textEditDescription);
            this.layoutControlMain.Controls.Add(this.textEditCompanyTax);
            this.layoutControlMain.Controls.Add(this.textEditEmployeeTax);
            this.layoutControlMain.Controls.Add(this.checkEditEnable);
            this.layoutControlMain.Controls.Add(this.simpleButtonSave);
            this.layoutControlMain.Controls.Add(this.simpleButtonCancel);
            this.layoutControlMain.Controls.Add(this.simpleButtonClean);
            this.layoutControlMain.Controls.Add(this.simpleButtonDel);
            this.layoutControlMain.Controls.Add(this.gridControl1);
            this.textEditCode.Name = "textEditCode";
            this.textEditDescription.Name = "textEditDescription";
            this.textEditCompanyTax.Name = "textEditCompanyTax";
            this.textEditEmployeeTax.Name = "textEditEmployeeTax";
            this.checkEditEnable.Name = "checkEditEnable";
            this.checkEditEnable.Properties.Caption = Resx.Enable;
            this.gridControl1.Name = "gridControl1";
            this.gridColumnCode.Caption = Resx.Code;
            this.gridColumnDescription.Caption = Resx.Description;
            this.gridColumnCompanyTax.Caption = "Taxa entidade";
            this.gridColumnEmployeeTax.Caption = "Taxa colaborador";
            this.gridColumnEnable.Caption = Resx.Enable;
            this.gridColumnCode.Visible = true;
            this.gridColumnDescription.Visible = true;
            this.gridColumnCompanyTax.Visible = true;
            this.gridColumnEmployeeTax.Visible = true;
            this.gridColumnEnable.Visible = true;
            this.simpleButtonSave.Text = Resx.Save;
            this.simpleButtonCancel.Text = Resx.Cancel;
            this.simpleButtonClean.Text = Resx.Clean;
            this.simpleButtonDel.Text = Resx.Delete;
            this.groupControlMain.Text = Resx.SocialSecurity;
            this.layoutControlItem3.Control = this.textEditCode;
            this.layoutControlItem3.Text = Resx.Code;
            this.layoutControlItem4.Control = this.textEditDescription;
            this.layoutControlItem4.Text = Resx.Description;
            this.layoutControlItem10.Control = this.textEditCompanyTax;
            this.layoutControlItem10.Text = this.gridColumnCompanyTax.Caption;
            this.layoutControlItem6.Control = this.textEditEmployeeTax;
            this.layoutControlItem6.Text = this.gridColumnEmployeeTax.Caption;
            this.layoutControlItem9.Control = this.checkEditEnable;
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem1.Control = this.simpleButtonSave;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem8.Control = this.simpleButtonClean;
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem11.Control = this.simpleButtonDel;
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonCancel;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem5.Control = this.gridControl1;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem10,
                this.layoutControlItem6,
                this.layoutControlItem9,
                this.layoutControlItem1,
                this.layoutControlItem8,
                this.layoutControlItem11,
                this.layoutControlItem2,
                this.layoutControlItem5});
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Resize += new System.EventHandler(this.layoutControlMain_Resize);

            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this.groupControlMain);
            this.Name = "ManageSS";
        }

    }
}
